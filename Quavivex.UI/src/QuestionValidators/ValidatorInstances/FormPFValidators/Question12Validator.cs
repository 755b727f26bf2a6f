/*
 * Checks that the four percentages in the first column of the section's second child table add up
 * to 100 within 0.8. A table without exactly four rows passes, and so does one with all four cells
 * unparsable.
 */
namespace Quavivex.UI.QuestionValidators.ValidatorInstances.FormPFValidators
{
    using UI.ViewModels;
    using System;

    internal class Question12Validator : IQuestionValidator
    {
        public string ValidateQuestion(NodeViewModel question, ReportViewModel report)
        {
            SectionViewModel section = question as SectionViewModel;
            FixedTableQuestionViewModel model = (FixedTableQuestionViewModel)section.ChildItems[1];
            if (4 != model.TableCells.Length) return null;
            double sum = 0;
            int numberOfEmptyInput = 0;
            for (int i = 0; i < 4; ++i)
            {
                double value;
                // A failed TryParse sets value to 0, so an empty cell adds nothing, and parsing
                // uses the current culture. e.g. 30, 30, 39.5 and an empty cell sum to 99.5, which
                // is within 0.8 and passes.
                if (!Double.TryParse(model.TableCells[i][0].Value, out value))
                {
                    ++numberOfEmptyInput;
                }
                sum += value;
            }
            if (0.8 <= Math.Abs(100 - sum) && 4 != numberOfEmptyInput)
            {
                return "Sum of borrowing percentages should sum up to 100%.";
            }
            else
            {
                return null;
            }
        }
    }
}
