/*
 * Maps a ReportingPeriodType to its integer Id for a binding, and maps an Id back through
 * AllReportingPeriods. A null source gives 0. A null target value gives
 * DependencyProperty.UnsetValue, so WPF does not update the source.
 */
namespace Quavivex.UI.Converters
{
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using DataModel.Dictionaries;
    using System.Linq;
    using System.Windows;
    
    public class ReportingPeriodTypeCoverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if(value != null)
            {
                ReportingPeriodType reportingPeriod = (ReportingPeriodType)value;
                return (reportingPeriod.Id);
            }
            return 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            ReportingPeriodType result;
            if (value != null) {
                // A non-int value throws on unboxing. An Id that is not in the list gives null.
                int intValue = (int)value;
                result = ReportingPeriodType.AllReportingPeriods.Where(x => x.Id == intValue).FirstOrDefault() ?? ReportingPeriodType.AllReportingPeriods.Where(x => x.Id == intValue).FirstOrDefault();
                return result;
            }
            return DependencyProperty.UnsetValue;
        }
    }
}
