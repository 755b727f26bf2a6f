/*
 * Combo box question whose selection is stored as an option's StringId in CheckedIndexValue;
 * saving writes that string parsed as an integer to the model, and loading turns the model value
 * into a dictionary id and selects the option with that Id. Changing the selection and reading
 * EnabledByCallback both run ViewModelCallback with the parent section.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quavivex.UI.ViewModels
{
    internal class ComboBoxQuestionViewModel : QuestionViewModel
    {
        public IList<ComboBoxOptionViewModel> ComboBoxOptions { get; set; }

        private string _checkedIndexValue;
        public string CheckedIndexValue
        {
            get { return _checkedIndexValue; }
            set
            {
                if (_checkedIndexValue == value) return;
                _checkedIndexValue = value;
                NotifyPropertyChanged(() => CheckedIndexValue);

                // Runs only after the new value is stored and announced, so the callback sees the
                // current selection.
                if (ViewModelCallback != null)
                    ViewModelCallback(ParentSection);
            }
        }

        private bool _enabledByCallback;
        public bool EnabledByCallback
        {
            get
            {
                // The callback runs on every read, before the field is returned, so it can refresh
                // _enabledByCallback first.
                if (ViewModelCallback != null)
                    ViewModelCallback(ParentSection);

                return _enabledByCallback;
            }
            set
            {
                _enabledByCallback = value;
                NotifyPropertyChanged(() => EnabledByCallback);
            }
        }

        public override string IsValid(bool allowEmpty)
        {
            // An empty string counts as valid for QuestionStatus.
            if (allowEmpty) return string.Empty;

            if (String.IsNullOrEmpty(CheckedIndexValue) && IsRequired)
                return String.Format("Question {0} is required!", Text);

            return null;
        }

        public override void SaveToModel(object model, object rootModel)
        {
            if (model == rootModel)
                model = MoveToModelProperty(model);

            int id;
            // An empty or non-numeric selection leaves id at 0, which is then saved.
            int.TryParse(CheckedIndexValue, out id);

            Mapper.MapViewModelToModel(model, rootModel, id);
        }

        public override void LoadFromModel(object model, object rootModel)
        {
            if (model == rootModel)
                model = MoveToModelProperty(model);

            var mappedModel = Mapper.MapModelToViewModel(model, rootModel);

            var id = GetDictionaryId(mappedModel);

            if (id != null)
            {
                // Matches on Id, while the selection keeps the option's StringId.
                var option = ComboBoxOptions.FirstOrDefault(x => x.Id == id.Value);
                CheckedIndexValue = option.StringId;
            }
            else
                CheckedIndexValue = String.Empty;
        }
    }

    internal class ComboBoxOptionViewModel : ViewModelBase
    {
        public int Order { get; set; }
        public string Value { get; set; }
        public int Id { get; set; }

        /// <summary>
        /// Identifier of combo box option that starts not from 0;
        /// </summary>
        public string StringId { get; set; }
    }      
}
