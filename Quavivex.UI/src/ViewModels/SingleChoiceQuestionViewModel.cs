/*
 * View model for a question answered by picking one option, tracked as an index into
 * SingleChoiceOptions. Changing the index notifies bindings and runs ViewModelCallback for the
 * parent section. Loading maps the model's stored id back to an index, and saving maps the index
 * back to the option's Id. A null index or an index of -1 means nothing is chosen.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using Quavivex.DataModel.Report.ReportDefinition;
using Quavivex.DataMappers;

namespace Quavivex.UI.ViewModels
{
    internal class SingleChoiceQuestionViewModel : QuestionViewModel
    {
        public IList<SingleChoiceOptionViewModel> SingleChoiceOptions { get; set; }

        private int? _checkedIndexValue;
        public int? CheckedIndexValue
        {
            get
            {
                return _checkedIndexValue;
            }
            set
            {
                // Returning on an equal value keeps the callback from running again when bindings
                // write back the same index.
                if(_checkedIndexValue==value) return;
                _checkedIndexValue = value;
                NotifyPropertyChanged(() => CheckedIndexValue);
                // The callback receives ParentSection, so a section can recompute dependent
                // questions after each change of choice.
                if (ViewModelCallback != null)
                {
                    ViewModelCallback(ParentSection);
                }
            }
        }

        private string _radioGroupName;
        /// <summary>
        /// Built once from Text on first read and cached, so every radio button of this question
        /// shares one group name; a later change to Text does not rename the group.
        /// </summary>
        public string RadioGroupName
        {
            get
            {
                if (_radioGroupName != null)
                {
                    return _radioGroupName;
                }

                _radioGroupName = string.Format("RadioGroup{0}", Text);
                return _radioGroupName;
            }
        }

        private Visibility _callbackVisibility;
        public Visibility CallbackVisibility
        {
            get
            {
                return _callbackVisibility;
            }
            set
            {
                _callbackVisibility = value;
                NotifyPropertyChanged(() => CallbackVisibility);
            }
        }

        #region QuestionViewModel

        /// <summary>
        /// Returns an empty string when empties are allowed, a message when a required question has
        /// no choice (null or -1), and null otherwise.
        /// </summary>
        public override string IsValid(bool allowEmpty)
        {
            if (allowEmpty)
                return string.Empty;

            if (IsRequired && (!_checkedIndexValue.HasValue || _checkedIndexValue.Value == -1))
            {
                return string.Format("Question {0} is required!", Text);
            }

            return null;
        }



        public override void SaveToModel(object model, object rootModel)
        {
            if(model==rootModel)
            {
                model = MoveToModelProperty(model); 
            }

            // The chosen option's Id is written, not its index. With no choice, null is written,
            // which clears the stored value.
            Mapper.MapViewModelToModel(model, rootModel, CheckedIndexValue != null && CheckedIndexValue != -1 ? SingleChoiceOptions[CheckedIndexValue.Value].Id : (int?) null);
        }

        public override void LoadFromModel(object model, object rootModel)
        {
            if (model == rootModel)
            {
                model = MoveToModelProperty(model); 
            }

            // The mapped value is reduced to a dictionary id; a found id is looked up among the
            // options by Id.
            object viewModel = Mapper.MapModelToViewModel(model, rootModel);

            int? id=GetDictionaryId(viewModel);

            if(id != null)
            {
                var fromFill = SingleChoiceOptions.FirstOrDefault(x => x.Id == id);

                // If no option has that id, IndexOf(null) gives -1, which the rest of this class
                // reads as no choice.
                CheckedIndexValue = SingleChoiceOptions.IndexOf(fromFill);
            }
            else
            {
                // With no stored id, the option whose text is "NA" is preselected if it exists;
                // otherwise the question is left without a choice.
                var fromFill = SingleChoiceOptions.FirstOrDefault(x => (x != null && x.Value == "NA"));

                CheckedIndexValue = fromFill != null ? SingleChoiceOptions.IndexOf(fromFill) : (int?)null;
            }
        }

        #endregion
    }
}
