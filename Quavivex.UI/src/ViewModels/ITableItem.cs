/*
 * Gives the row and column position of an item placed in a table.
 */
namespace Quavivex.UI.ViewModels
{
    interface ITableItem
    {
        int Row { get; }
        int Column { get; }
    }
}
