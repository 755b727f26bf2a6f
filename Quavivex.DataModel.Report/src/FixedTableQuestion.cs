/*
 * Table questions described by headers and cells; the extensible variant adds row bounds and
 * inherits both collections.
 */
using System.Collections.Generic;

namespace Quavivex.DataModel.Report.ReportDefinition
{
	public class FixedTableQuestion : QuestionBase
	{

		public ICollection<TableHeader> TableHeaders{ get; set;}

        public ICollection<TableCell> TableCells { get; set; }

        public override QuestionType QuestionType
        {
            get
            {
                return QuestionType.FixedTable;
            }
        }
	}

    /// <summary>
    /// Since this derives from FixedTableQuestion, type checks against the fixed kind also match
    /// it; QuestionType tells them apart.
    /// </summary>
    public class ExtensibleTableQuestion : FixedTableQuestion
    {
        public int MinRows { get; set; }
        public int? MaxRows { get; set; }

        public override QuestionType QuestionType
        {
            get
            {
                return QuestionType.ExtensibleTable;
            }
        }
    }
}
