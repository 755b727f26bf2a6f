/*
 * Shows a decimal answer, stored as invariant-culture text, as currency in the binding culture,
 * and turns edited text back into invariant text. Null, empty or non-numeric text passes through
 * unchanged both ways, so unparsable input stays as typed.
 */
namespace Quavivex.UI.Converters
{
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using System.Windows;
    
    internal class DecimalAnswerValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string text = value as string;
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            decimal number;
            // The stored text is read with the invariant culture and currency style; e.g. "1234.5"
            // shown in en-US becomes "$1,234.50".
            if (!decimal.TryParse(text, NumberStyles.Currency, CultureInfo.InvariantCulture, out number))
            {
                return text;
            }

            return number.ToString("C", culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string text = value as string;
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            decimal number;
            // This is the inverse of Convert and reads with the display culture: "$1,234.50" in
            // en-US parses to 1234.50 and is stored as "1234.50".
            if (!decimal.TryParse(text, NumberStyles.Currency, culture, out number))
            {
                return text;
            }

            return number.ToString(CultureInfo.InvariantCulture);
        }
    }
}
