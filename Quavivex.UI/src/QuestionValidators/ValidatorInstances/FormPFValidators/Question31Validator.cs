/*
 * Checks the currency choice. The section's first child is a combo box and the second a field for
 * a name typed by hand. A listed choice must be made, and the value "999" also needs a typed name.
 */
namespace Quavivex.UI.QuestionValidators.ValidatorInstances.FormPFValidators
{
    using UI.ViewModels;

    internal class Question31Validator : IQuestionValidator
    {
        public string ValidateQuestion(NodeViewModel question, ReportViewModel report)
        {
            SectionViewModel section = question as SectionViewModel;
            ComboBoxQuestionViewModel comboBoxQuestion = (ComboBoxQuestionViewModel)section.ChildItems[0];
            SimpleValueQuestionViewModel simpleQuestion = (SimpleValueQuestionViewModel)section.ChildItems[1];

            // Checks run from broadest to narrowest. Nothing chosen and nothing typed gets the
            // combined message, while nothing chosen with a typed name gets the second message.
            if (comboBoxQuestion.CheckedIndexValue == null && string.IsNullOrEmpty(simpleQuestion.SimpleValueOptions[0].Value))
            {
                return "Please select currency from list or select \"other\" and enter currency name manually.";
            }

            if (comboBoxQuestion.CheckedIndexValue == null)
            {
                return "Please select currency or \"other\".";
            }

            // A typed name together with any other choice is accepted.
            if ("999" == comboBoxQuestion.CheckedIndexValue && string.IsNullOrEmpty(simpleQuestion.SimpleValueOptions[0].Value))
            {
                return "Please enter currency name manually.";
            }
            return null;
        }
    }
}
