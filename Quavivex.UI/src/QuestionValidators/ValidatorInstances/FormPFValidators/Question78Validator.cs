/*
 * Checks two fixed tables in the section: column zero of the first table's first eight rows, then
 * of the second table's first six rows, must each parse and sum to within 0.8 of 100.
 */
using System;
using System.Linq;
using Quavivex.UI.ViewModels;

namespace Quavivex.UI.QuestionValidators.ValidatorInstances.FormPFValidators
{
    internal class Question78Validator : IQuestionValidator
    {
        public string ValidateQuestion(NodeViewModel question, ReportViewModel report)
        {
            var section = question as SectionViewModel;
            var table = (FixedTableQuestionViewModel)section.ChildItems.First();
            double sum = 0;
            for (int i = 0; i < 8; i++)
            {
                double val;
                if (!Double.TryParse(table.TableCells[i][0].Value, out val))
                    return "Incorrect value";
                sum += val;
            }
            // Returns on the first failure, so the second table is only checked once the first one
            // passes.
            if (Math.Abs(100 - sum) >= 0.8)
                return "Sum should be up to 100%.";

            table = (FixedTableQuestionViewModel)section.ChildItems[1];
            // Reset so the second table's total excludes the first.
            sum = 0;
            for (int i = 0; i < 6; i++)
            {
                double val;
                if (!Double.TryParse(table.TableCells[i][0].Value, out val))
                    return "Incorrect value";
                sum += val;
            }

            return Math.Abs(100 - sum) >= 0.8 ? "Sum should be up to 100%." : null;
        }
    }
}
