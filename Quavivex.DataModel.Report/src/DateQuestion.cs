/*
 * Question kind carrying no extra data, distinguished only by reporting the Date type tag.
 */
namespace Quavivex.DataModel.Report.ReportDefinition
{
	public class DateQuestion : QuestionBase
	{
        public override QuestionType QuestionType
        {
            get
            {
                return QuestionType.Date;
            }
        }
	}
}
