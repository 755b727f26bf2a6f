/*
 * Holds one question's header texts for display; the two Has flags let a view show the item name
 * and question number only when they are present.
 */
namespace Quavivex.UI.ViewModels
{
	internal class QuestionHeaderViewModel : ViewModelBase
	{
		public string SectionName { get; set; }
		public string ItemName { get; set; }
		public bool HasItemName { get { return !string.IsNullOrEmpty(ItemName); } }
		public int? QuestionNumber { get; set; }
		public bool HasQuestionNumber { get { return QuestionNumber != null; } }
		public string QuestionName { get; set; }
		public string SectionDescription { get; set; }
		public string QuestionDescription { get; set; }
		public string ItemDescription { get; set; }
	}
}
