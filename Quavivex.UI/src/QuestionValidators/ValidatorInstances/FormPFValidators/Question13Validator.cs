/*
 * When the section's first question, a single choice, has CheckedIndexValue 0, the first option of
 * its second question must hold a value.
 */
namespace Quavivex.UI.QuestionValidators.ValidatorInstances.FormPFValidators
{
    using UI.ViewModels;

    internal class Question13Validator : IQuestionValidator
    {
        public string ValidateQuestion(NodeViewModel question, ReportViewModel report)
        {
            SectionViewModel section = question as SectionViewModel;
            SingleChoiceQuestionViewModel choiseQuestion = (SingleChoiceQuestionViewModel)section.Questions[0];
            SimpleValueQuestionViewModel valueQuestion = (SimpleValueQuestionViewModel)section.Questions[1];

            if (choiseQuestion.CheckedIndexValue == 0)
            {
                // Count is tested first, so an empty option list gives the message instead of an
                // index error.
                if (valueQuestion.SimpleValueOptions.Count == 0 || string.IsNullOrEmpty(valueQuestion.SimpleValueOptions[0].Value))
                {
                    return "Provide aggregate value of all derivatives positions of the reporting fund.";
                }
            }

            return null;
        }
    }
}
