/*
 * Computes a left margin for a TreeViewItem from its nesting depth: the count of TreeViewItem
 * ancestors in the visual tree, times IdentationStepSize set on the converter.
 */
namespace Quavivex.UI.Converters
{
    using System;
    using System.Windows.Controls;
    using System.Windows.Data;
    using Extensions;
    using System.Windows;

    public class TreeViewItemIdentationConverter : IValueConverter
    {
        public double IdentationStepSize
        {
            get;
            set;
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            TreeViewItem item = value as TreeViewItem;
            int identationStep = 0;

            // Each pass climbs to the next TreeViewItem above, e.g. an item two levels below a
            // root item has two such ancestors, and with a step of 19 it gets a left margin of 38.
            while ((item = item.FindClosestVisualAncestor<TreeViewItem>()) != null)
            {
                identationStep++;
            }

            return new Thickness(identationStep * IdentationStepSize, 0, 0, 0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
