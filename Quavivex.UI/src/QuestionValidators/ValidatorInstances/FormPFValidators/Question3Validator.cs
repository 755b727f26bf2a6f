/*
 * Passes when at least one row of the fixed table has its first two cells both filled with
 * something other than "0"; otherwise it asks for one filled row. It is registered as a question
 * validator, so the node itself is the table.
 */
namespace Quavivex.UI.QuestionValidators.ValidatorInstances.FormPFValidators
{
    using System.Linq;
    using UI.ViewModels;

    internal class Question3Validator : IQuestionValidator
    {
        public string ValidateQuestion(NodeViewModel question, ReportViewModel report)
        {
            var fundQ3 = question as FixedTableQuestionViewModel;
            var tableQ3 = fundQ3.TableCells;

            var f = from t in tableQ3
                    where
                    !string.IsNullOrEmpty(t[0].Value) && !string.IsNullOrEmpty(t[1].Value)
                        && !t[0].Value.Equals("0") && !t[1].Value.Equals("0")
                    select t;

            if (f.Any())
            {
                return null;
            }
            else
            {
                return "Please fill in at least one row.";
            }
        }
    }
}
