using System;
using System.Linq;
using Quavivex.DataModel.Report.ReportDefinition;
using Quavivex.UI.MVVM;

namespace Quavivex.UI.ViewModels
{
    /// <summary>
    /// Abstract class that provides basic properties of QuestionViewModel.
    /// Contains view model properties values that are common for abstract and direct question view models, but not common 
    /// to all question view models.
    /// </summary>
    internal abstract class QuestionViewModel : NodeViewModel
    {
        /// <summary>
        /// Text part of question view model that corresponds to Excel template.
        /// </summary>
        public string Text
        {
            get { return _text; }
            set
            {
                if (value == _text) return;
                _text = value;
                NotifyPropertyChanged(() => Text);
            }
        }

        public override string Tooltip
        {
            get { return QuestionNumber == null ? Text : string.Format("{0}. {1}", QuestionNumber.Value, Text); }
        }

        /// <summary>
        /// Indicates wether guidelines are available for this question.
        /// </summary>
        public bool GuidelinesAvailable { get { return !String.IsNullOrEmpty(_guidelinesText); } }

        /// <summary>
        /// Html code or path to xaml resource which contains guidelines text for question.
        /// </summary>
        public string GuidelinesText
        {
            get { return _guidelinesText; }
            set
            {
                if (value == _guidelinesText) return;
                // Each line is trimmed and rejoined with "\n", so indentation from the template is
                // dropped; "\r\n" endings lose the "\r" through Trim.
                _guidelinesText = value == null ? null : String.Join("\n", value.Split(new[] { "\n" }, StringSplitOptions.None).Select(s => s.Trim()).ToArray());
                NotifyPropertyChanged(() => GuidelinesText);
            }
        }
        
        /// <summary>
        /// Type of the question (text box, check box, table etc).
        /// </summary>
        public QuestionType Type { get; set; }

        #region Private members

        private string _text;
        private string _guidelinesText;

        #endregion
    }
}
