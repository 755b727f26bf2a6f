/*
 * Returns null for any node, so it never produces a validation message.
 */
namespace Quavivex.UI.QuestionValidators.ValidatorInstances.FormPFValidators
{
    using UI.ViewModels;

    internal class Question26And30Validator : IQuestionValidator
    {
        public string ValidateQuestion(NodeViewModel question, ReportViewModel report)
        {
            return null;
        }
    }
}
