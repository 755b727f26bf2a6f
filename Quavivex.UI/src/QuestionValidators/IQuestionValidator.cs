/*
 * Validator contract: checks one question node against its report and returns a string result.
 */
using Quavivex.UI.ViewModels;

namespace Quavivex.UI.QuestionValidators
{
    internal interface IQuestionValidator
    {
        string ValidateQuestion(NodeViewModel question, ReportViewModel report);
    }
}
