/*
 * Accepts every section: it returns null without reading the question or the report.
 */
using Quavivex.UI.ViewModels;

namespace Quavivex.UI.QuestionValidators.ValidatorInstances.FormPFValidators
{
    internal class Section5Validator : IQuestionValidator
    {
        public string ValidateQuestion(NodeViewModel question, ReportViewModel report)
        {
            return null;
        }
    }
}
