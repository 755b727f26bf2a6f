/*
 * Places children row by row but shifted one cell, leaving (0,0) empty: with ColumnCount 3, child
 * 0 goes to row 0, column 1, and child 2 to row 1, column 0.
 */
using System;

namespace Quavivex.UI.Views
{
    internal class FixedTableQuestion : TableQuestion
    {
        protected override void OnLayoutUpdated(object sender, EventArgs eventArgs)
        {
            var childrenCount = Children.Count;
            var columnCount = ColumnCount;

            for (var childIndex = 0; childIndex < childrenCount; ++childIndex)
            {
                var child = Children[childIndex];
                SetRow(child, (1 + childIndex) / columnCount);
                SetColumn(child, (1 + childIndex) % columnCount);
            }
        }
    }
}
