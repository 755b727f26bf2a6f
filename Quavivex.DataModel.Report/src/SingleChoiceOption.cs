/*
 * One selectable answer of a single choice question, ranked by Order.
 */
namespace Quavivex.DataModel.Report.ReportDefinition
{
	public class SingleChoiceOption
	{
		public int Id{ get; set;}

		public SingleChoiceQuestion Question{ get; set;}

		public int Order{ get; set;}

		public string Value{ get; set;}

	}
}
