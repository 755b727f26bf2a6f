/*
 * Question made of several inputs, each a SimpleValueOption that points back to it and carries its
 * own validation rules.
 */
using System.Collections.Generic;

namespace Quavivex.DataModel.Report.ReportDefinition
{
    public class SimpleValueQuestion : QuestionBase
    {
        public ICollection<SimpleValueOption> SimpleValueOptions { get; set; }

        public override QuestionType QuestionType
        {
            get
            {
                return QuestionType.SimpleValue;
            }
        }
    }
}
