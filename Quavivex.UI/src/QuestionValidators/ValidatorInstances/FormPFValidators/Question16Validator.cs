/*
 * Checks that the first fourteen rows in column zero of the section's first fixed table all parse
 * as numbers and add up to 100 within a tolerance, returning an error message or null.
 */
using System;
using System.Linq;
using Quavivex.UI.ViewModels;

namespace Quavivex.UI.QuestionValidators.ValidatorInstances.FormPFValidators
{
    internal class Question16Validator : IQuestionValidator
    {
        public string ValidateQuestion(NodeViewModel question, ReportViewModel report)
        {
            var section = question as SectionViewModel;
            var table = (FixedTableQuestionViewModel)section.ChildItems.First();
            double sum = 0;
            for (int i = 0; i < 14; i++)
            {
                double val;
                if (!Double.TryParse(table.TableCells[i][0].Value, out val))
                    return "Incorrect value";
                sum += val;
            }

            // The sum must be within 0.8 of 100; for example 99.5 passes and 99 fails.
            return Math.Abs(100 - sum) >= 0.8 ? "Sum should be up to 100%." : null;
        }
    }
}
