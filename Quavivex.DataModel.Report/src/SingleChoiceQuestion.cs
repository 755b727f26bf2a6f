/*
 * Question whose answers are SingleChoiceOption entries; the same option type is also held by
 * table cells that offer choices.
 */
using System.Collections.Generic;

namespace Quavivex.DataModel.Report.ReportDefinition
{
	public class SingleChoiceQuestion : QuestionBase
	{

        public ICollection<SingleChoiceOption> SingleChoiceOptions { get; set; }

        public override QuestionType QuestionType
        {
            get
            {
                return QuestionType.SingleChoice;
            }
        }
	}
}
