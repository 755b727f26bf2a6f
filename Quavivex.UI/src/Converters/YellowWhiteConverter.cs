/*
 * Returns a white brush for true and, for false, a brush parsed from the hex color string.
 */
using System.Windows.Media;
namespace Quavivex.UI.Converters
{
    class YellowWhiteConverter : BooleanConverter<SolidColorBrush>
    {
        public YellowWhiteConverter()
        {
            TrueValue = Brushes.White;
            FalseValue = (SolidColorBrush)new BrushConverter().ConvertFrom("#FEECCF");
        }
    }
}
