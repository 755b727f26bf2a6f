/*
 * Maps true to Visible and false to Collapsed through the BooleanConverter base, so a hidden
 * element takes no layout space.
 */
namespace Quavivex.UI.Converters
{
    using System.Windows;

    internal class VisibilityConverter : BooleanConverter<Visibility>
    {
        public VisibilityConverter()
        {
            TrueValue = Visibility.Visible;
            FalseValue = Visibility.Collapsed;
        }
    }
}
