/*
 * Table layout held in public list fields: cells, headers and row limits.
 */
using System.Collections.Generic;

namespace Quavivex.DAO.EntitiesXml
{
    public class XmlTable
    {
        public List<TableCell> Cells;
        public List<TableHeader> Headers;
        public List<TableRowLimit> RowLimits;
    }
}
