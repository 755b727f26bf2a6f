/*
 * Checks that the first column of the section's first table, which must have exactly seven rows,
 * sums to 100 within 0.8. Empty, unparsable and zero cells all count as empty. When all seven are
 * empty the section passes, so an untouched table and a table of zeros give no message.
 */
namespace Quavivex.UI.QuestionValidators.ValidatorInstances.FormPFValidators
{
    using System;
    using UI.ViewModels;

    internal class Question32Validator : IQuestionValidator
    {
        public string ValidateQuestion(NodeViewModel question, ReportViewModel report)
        {
            SectionViewModel section = question as SectionViewModel;
            FixedTableQuestionViewModel model = (FixedTableQuestionViewModel)section.ChildItems[0];
            // A table with any other row count is not checked.
            if (7 != model.TableCells.Length) return null;
            double sum = 0;
            int numberOfEmptyInput = 0;
            for (int i = 0; i < 7; ++i)
            {
                double value;
                if (!Double.TryParse(model.TableCells[i][0].Value, out value))
                {
                    ++numberOfEmptyInput;
                }
                // An unparsable cell is also parsed as 0, but it is counted only once. An explicit zero
                // counts once.
                else if (value.Equals(0))
                {
                    ++numberOfEmptyInput;
                }
                sum += value;
            }
            // e.g. 50, 50 and five zeros sum to 100 and pass. Seven zeros count as seven empty
            // cells and pass. A single 50 with six empty cells fails.
            if (0.8 <= Math.Abs(100 - sum) && 7 != numberOfEmptyInput)
            {
                return "Sum should be up to 100%.";
            }
            else
            {
                return null;
            }
        }
    }
}
