/*
 * Checks the fund master list section, whose first child must be an extensible table. Its first
 * ColumnHeaders.Count items are skipped as the header row, and then each fund row must have
 * non-empty first three cells. The first missing cell decides the message, and success returns an
 * empty string.
 */
namespace Quavivex.UI.QuestionValidators.ValidatorInstances.FormPFValidators
{
    using UI.ViewModels;

    internal class PrivateFundMasterListValidator : IQuestionValidator
    {
        public string ValidateQuestion(NodeViewModel question, ReportViewModel report)
        {
            SectionViewModel section = (SectionViewModel)question;
            ExtensibleTableQuestionViewModel model = (ExtensibleTableQuestionViewModel)section.ChildItems[0];
            if (model.TableColumns.Length > 0)
            {
                int headersCount = model.ColumnHeaders.Count;
                // An item count equal to the header count means no fund row has been added yet.
                if (model.Items.Count == headersCount)
                    return "Please fill at least fund.";

                // Rows are taken as wide as the header count, e.g. 4 headers and 12 items give (12
                // - 4) / 4 = 2 fund rows, starting at items 4 and 8. Integer division leaves a
                // trailing partial row unchecked.
                for (int i = 0; i < (model.Items.Count - headersCount) / headersCount; i++)
                {
                      if(string.IsNullOrEmpty(((TableCellViewModel)model.Items[headersCount + headersCount * i]).Value))
                          return "Fund name is mandatory!";
                      if(string.IsNullOrEmpty(((TableCellViewModel)model.Items[headersCount + headersCount * i + 1]).Value))
                          return "Fund type is mandatory!";
                      if (string.IsNullOrEmpty(((TableCellViewModel)model.Items[headersCount + headersCount * i + 2]).Value))
                          return "Fund identification number is mandatory!";
                }
            }
            return string.Empty;
        }
    }
}
