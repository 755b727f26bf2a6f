/*
 * Question kind with no fields of its own, identified only by its CallbackButton type tag.
 */
namespace Quavivex.DataModel.Report.ReportDefinition
{
    public class CallbackButtonQuestion : QuestionBase
    {
        public override QuestionType QuestionType
        {
            get
            {
                return QuestionType.CallbackButton;
            }
        }
    }
}
