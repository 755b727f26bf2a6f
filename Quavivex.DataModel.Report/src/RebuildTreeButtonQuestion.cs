/*
 * Question kind with no extra fields, identified solely by its RebuildTreeButton type tag.
 */
namespace Quavivex.DataModel.Report.ReportDefinition
{
    public class RebuildTreeButtonQuestion : QuestionBase
    {
        public override QuestionType QuestionType
        {
            get
            {
                return QuestionType.RebuildTreeButton;
            }
        }
    }
}
