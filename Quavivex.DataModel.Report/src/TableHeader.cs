/*
 * One row or column label of a table question, ranked by Order and optionally bound to a
 * dictionary element.
 */
namespace Quavivex.DataModel.Report.ReportDefinition
{
	public class TableHeader
	{
        public FixedTableQuestion Question { get; set; }

		public TableHeaderType HeaderType{ get; set;}

		public int Order{ get; set;}

		public string Value{ get; set;}

		public bool IsRequired{ get; set;}

		public bool IsBold{ get; set;}

        public TableHeaderDictionary DictionaryElement { get; set; }
	}
}
