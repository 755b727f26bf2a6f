/*
 * Checks two tables of the section in turn. The first column of the first table's first 8 rows
 * must sum to 100 within 0.8, and then so must the first column of the second table's first 6
 * rows. Unlike the other sum checks, an empty or unparsable cell fails at once with an
 * incorrect-value message.
 */
namespace Quavivex.UI.QuestionValidators.ValidatorInstances.FormPFValidators
{
    using System;
    using System.Linq;
    using UI.ViewModels;

    class Question28Validator : IQuestionValidator
    {
        public string ValidateQuestion(NodeViewModel question, ReportViewModel report)
        {
            SectionViewModel section = question as SectionViewModel;
            FixedTableQuestionViewModel model = (FixedTableQuestionViewModel)section.ChildItems.First();
            double sum = 0;
            for (int i = 0; i < 8; ++i)
            {
                double value;
                if (!Double.TryParse(model.TableCells[i][0].Value, out value))
                {
                    return "Incorrect value";
                }
                sum += value;
            }
            // e.g. cells summing to 99.5 differ by 0.5 and pass, while a sum of 99 is off by 1 and
            // fails.
            if (0.8 <= Math.Abs(100 - sum))
            {
                return "Sum should be up to 100%.";
            }

            // Reached only when the first table passes, so at most one message is returned.
            FixedTableQuestionViewModel seconModel = (FixedTableQuestionViewModel)section.ChildItems[1];
            sum = 0;
            for (int i = 0; i < 6; ++i)
            {
                double value;
                if (!Double.TryParse(seconModel.TableCells[i][0].Value, out value))
                {
                    return "Incorrect value";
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
