/*
 * Maps a FilingType object to its integer Id for a binding, and maps an Id back by searching the
 * AIFMD filing types first and then the Form PF ones.
 */
namespace Quavivex.UI.Converters
{
    using System;
    using DataModel.Dictionaries;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Data;
    
    public class FilingTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
             // Null gives 0. A non-null value that is not a FilingType throws
             // InvalidCastException.
             FilingType filingType = (FilingType)value;
                return (filingType.Id);
            }
            return 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
          
        
            // Unboxing throws when the value is null or not an int. An Id found in neither list
            // gives null.
            int intValue =(int) value;
            FilingType result = FilingType.AIFMDFilingTypes.Where(x => x.Id == intValue).FirstOrDefault() ?? FilingType.FormPFFilingTypes.Where(x => x.Id == intValue).FirstOrDefault();
            return result;
            
            
        }
    }
}
