using System;
using System.Linq;
using System.Windows.Data;
using Quavivex.DataModel.Dictionaries;

namespace Quavivex.UI.Converters
{
    /// <summary>
    /// Converter class for converting Element to ElementID and  for converting  ElementID to Element
    /// </summary>
    public class ReportingMemberStatesCoverter : IValueConverter
    {
        /// <summary>
        /// Converts Element  to ElementID
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            // A null country gives 0 as the id.
            if (value != null)
            {
                var item = (Country)value;
                return item.Id;
            }

            return 0;

        }

        /// <summary>
        /// Converts ElementID to Element 
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value must be a boxed int, or the cast throws; an id with no match returns null.
            var target = (int)value;

            // Both lookups use the same condition, so the second adds no fallback.
            var result = Country.AIFMDAllCountries.FirstOrDefault(x => x.Id == target) ??
                        Country.AIFMDAllCountries.FirstOrDefault(x => x.Id == target);

            return result;
        }
    }
}
