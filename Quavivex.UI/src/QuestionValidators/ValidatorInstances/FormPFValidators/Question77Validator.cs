/*
 * Sums the second column of every data row in the section's first extensible table and requires
 * the total to be within 0.8 of 100; a table holding only header items is rejected.
 */
using System;
using Quavivex.UI.ViewModels;

namespace Quavivex.UI.QuestionValidators.ValidatorInstances.FormPFValidators
{
    internal class Question77Validator : IQuestionValidator
    {
        public string ValidateQuestion(NodeViewModel question, ReportViewModel report)
        {
            var section = question as SectionViewModel;
            var table = (ExtensibleTableQuestionViewModel)section.ChildItems[0];
            var count = table.ColumnHeaders.Count;
            if (table.Items.Count == count)
                return "Please fill at least fund.";

            double sum = 0;
            for (int i = 0; i < (table.Items.Count - count)/count; i++)
            {
                double val;
                // With 3 columns and 9 items, two rows are read, at indices 4 and 7.
                if (!Double.TryParse(((TableCellViewModel)table.Items[count + count*i + 1]).Value, out val))
                    return "Incorrect value";
                sum += val;
            }

            return Math.Abs(100 - sum) >= 0.8 ? "Sum should be up to 100%." : null;
        }
    }
}
