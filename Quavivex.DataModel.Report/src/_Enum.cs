/*
 * Type tags for questions and header orientation; values number from zero in declaration order.
 */
namespace Quavivex.DataModel.Report.ReportDefinition
{
	public enum QuestionType
	{
		SingleChoice,
		SimpleValue,
		FixedTable,
        ExtensibleTable,
        ComboBox,
        Date,
	    RebuildTreeButton,
        CallbackButton
	}

	public enum TableHeaderType
	{
		Row,
		Column
	}
}
