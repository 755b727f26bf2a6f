/*
 * Drop-down question whose entries are ComboBoxOption objects; each option also points back to
 * this question through its Question property.
 */
using System.Collections.Generic;

namespace Quavivex.DataModel.Report.ReportDefinition
{
    public class ComboBoxQuestion : QuestionBase
    {
        public ICollection<ComboBoxOption> ComboBoxOptions { get; set; }

        public override QuestionType QuestionType
        {
            get
            {
                return QuestionType.ComboBox;
            }
        }
    }
}
