/*
 * Casts the section's first two questions to a single-choice question and an extensible table,
 * then returns null, so it reports no error when the casts succeed.
 */
using Quavivex.UI.ViewModels;

namespace Quavivex.UI.QuestionValidators.ValidatorInstances.FormPFValidators
{
    internal class Question7Validator : IQuestionValidator
    {
        public string ValidateQuestion(NodeViewModel question, ReportViewModel report)
        {
            var section = question as SectionViewModel;
            var reportingPeriod = (SingleChoiceQuestionViewModel)section.Questions[0];
            var counts = (ExtensibleTableQuestionViewModel)section.Questions[1];
            return null;
        }
    }
}
