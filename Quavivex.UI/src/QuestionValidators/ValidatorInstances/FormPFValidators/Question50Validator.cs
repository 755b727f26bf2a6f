/*
 * Checks that the first column of the section's first table sums to 100 within 0.8, when the table
 * has exactly seven rows. Any empty or unparsable cell returns an invalid-value message first.
 */
namespace Quavivex.UI.QuestionValidators.ValidatorInstances.FormPFValidators
{
    using UI.ViewModels;
    using System;

    internal class Question50Validator : IQuestionValidator
    {
        public string ValidateQuestion(NodeViewModel question, ReportViewModel report)
        {
            SectionViewModel section = question as SectionViewModel;
            FixedTableQuestionViewModel model = (FixedTableQuestionViewModel)section.ChildItems[0];
            if (7 != model.TableCells.Length) return null;
            double sum = 0;
            for (int i = 0; i < 7; ++i)
            {
                double value;
                // e.g. seven cells of 14.3 sum to 100.1, which is off by 0.1 and passes.
                if (!Double.TryParse(model.TableCells[i][0].Value, out value))
                {
                    return "Invalid value";
                }
                sum += value;
            }
            if (0.8 <= Math.Abs(100 - sum))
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
