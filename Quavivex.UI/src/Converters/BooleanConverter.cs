using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;

namespace Quavivex.UI.Converters
{
    /// <summary>
    /// Turns true into TrueValue and anything else into FalseValue; ConvertBack gives true only
    /// for TrueValue.
    /// </summary>
    public class BooleanConverter<T> : IValueConverter
    {
        public T TrueValue { get; set; }

        public T FalseValue { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool && (bool)value ? TrueValue : FalseValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is T && EqualityComparer<T>.Default.Equals((T)value, TrueValue);
        }
    }
}
