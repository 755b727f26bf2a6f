using System;
using System.Linq;
using System.Windows.Data;
using Quavivex.DataModel.Dictionaries;

namespace Quavivex.UI.Converters
{
    /// <summary>
    /// Converter class for converting Element to Element name and  for converting  Element name to Element 
    /// </summary>
    public class ReportingPeriodTypeNameCoverter : IValueConverter
    {
        /// <summary>
        /// Converts Element  to Element name
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            if (value != null)
            {
                var item = (ReportingPeriodType)value;
                return item.Name;
            }

            return null;

        }

        /// <summary>
        /// Converts Element name to Element 
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Casting throws when the value is not a string; a name with no match returns null.
            var target = (string)value;

            // Both lookups use the same condition, so the second one never finds anything the
            // first missed.
            var result = ReportingPeriodType.AllReportingPeriods.FirstOrDefault(x => x.Name == target) ??
                        ReportingPeriodType.AllReportingPeriods.FirstOrDefault(x => x.Name == target);

            return result;
        }
    }
}
