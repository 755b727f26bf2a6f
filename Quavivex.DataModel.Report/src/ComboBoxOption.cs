/*
 * One combo box entry, linked back to its question and ranked by Order.
 */
namespace Quavivex.DataModel.Report.ReportDefinition
{
    public class ComboBoxOption
	{
		public int Id{ get; set;}

		public ComboBoxQuestion Question{ get; set;}

		public int Order{ get; set;}

		public string Value{ get; set;}
	}
}
