/*
 * Says whether a TableHeader labels a row or a column.
 */
namespace Quavivex.DAO.EntitiesXml
{
    public enum TableHeaderType
    {
        Row,
        Column
    }
}
