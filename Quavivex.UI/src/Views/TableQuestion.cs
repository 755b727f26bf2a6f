/*
 * A Grid base for question tables whose RowCount and ColumnCount properties grow or shrink
 * auto-sized row and column definitions, while subclasses place children into cells each time
 * layout updates. The change callbacks cast to Grid, remove surplus definitions from the front and
 * add new ones at the end.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Quavivex.UI.Extensions;
using Quavivex.UI.ViewModels;

namespace Quavivex.UI.Views
{
    internal abstract class TableQuestion : Grid
    {
        /// <summary>
        /// The default is 0 and callbacks fire only on change, so a table has no row definitions
        /// until RowCount is set.
        /// </summary>
        public static readonly DependencyProperty RowCountProperty = DependencyProperty.Register(
            "RowCount",
            typeof(int),
            typeof(TableQuestion),
            new FrameworkPropertyMetadata
            {
                PropertyChangedCallback = RowCountChanged,
            });

        private static void RowCountChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            var grid = (Grid)dependencyObject;
            var rowCount = (int)e.NewValue;
            // Example: going from 2 to 5 adds three Auto rows, and going from 5 to 2 removes the
            // first three.
            while (grid.RowDefinitions.Count > rowCount)
                grid.RowDefinitions.RemoveAt(0);
            while (grid.RowDefinitions.Count < rowCount)
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        }

        public int RowCount
        {
            get { return (int)GetValue(RowCountProperty); }
            set { SetValue(RowCountProperty, value); }
        }

        public static readonly DependencyProperty ColumnCountProperty = DependencyProperty.Register(
            "ColumnCount",
            typeof(int),
            typeof(TableQuestion),
            new FrameworkPropertyMetadata
            {
                PropertyChangedCallback = ColumnCountChanged,
            });

        private static void ColumnCountChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            var grid = (Grid)dependencyObject;
            var columnCount = (int)e.NewValue;
            while (grid.ColumnDefinitions.Count > columnCount)
                grid.ColumnDefinitions.RemoveAt(0);
            while (grid.ColumnDefinitions.Count < columnCount)
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        }

        public int ColumnCount
        {
            get { return (int)GetValue(ColumnCountProperty); }
            set { SetValue(ColumnCountProperty, value); }
        }

        protected TableQuestion()
        {
            // Subscribed in the constructor so every subclass repositions children on each layout
            // pass; assigning the same Row and Column again leaves the properties unchanged.
            LayoutUpdated += OnLayoutUpdated;
        }

        protected abstract void OnLayoutUpdated(object sender, EventArgs eventArgs);
    }
}
