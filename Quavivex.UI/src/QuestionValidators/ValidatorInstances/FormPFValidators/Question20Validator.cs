/*
 * Checks that the second column of the section's first table sums to 100 within 0.8 over 21 rows.
 * Unparsable cells count as 0, and a table with all 21 unparsable passes.
 */
namespace Quavivex.UI.QuestionValidators.ValidatorInstances.FormPFValidators
{
    using System;
    using System.Linq;
    using ViewModels;

    internal class Question20Validator : IQuestionValidator
    {
        public string ValidateQuestion(NodeViewModel question, ReportViewModel report)
        {
            SectionViewModel section = question as SectionViewModel;
            FixedTableQuestionViewModel model = (FixedTableQuestionViewModel)section.ChildItems.First();
            double sum = 0;
            int numberOfEmptyInput = 0;
            // The row count is fixed, so the table needs at least 21 rows of two cells, or
            // indexing throws. e.g. 20 empty cells and one cell of 100 sum exactly to 100.
            for (int i = 0; i < 21; ++i)
            {
                double value;
                if (!Double.TryParse(model.TableCells[i][1].Value, out value))
                {
                    ++numberOfEmptyInput;
                }
                sum += value;
            }
            if (0.8 <= Math.Abs(100 - sum) && 21 != numberOfEmptyInput)
            {
                return "Sum of capital percentages should sum up to 100%.";
            }
            else
            {
                return null;
            }
        }
    }
}
