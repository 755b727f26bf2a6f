/*
 * Places children row by row from cell (0,0) on each layout pass: with ColumnCount 3, child 4
 * lands at row 4/3=1, column 4%3=1.
 */
using System;

namespace Quavivex.UI.Views
{
    internal class ExtensibleTableQuestion : TableQuestion
    {
        protected override void OnLayoutUpdated(object sender, EventArgs eventArgs)
        {
            var childrenCount = Children.Count;
            var columnCount = ColumnCount;

            for (var childIndex = 0; childIndex < childrenCount; ++childIndex)
            {
                var child = Children[childIndex];
                SetRow(child, childIndex / columnCount);
                SetColumn(child, childIndex % columnCount);
            }
        }
    }
}
