/*
 * Holds one editable string value of a simple-value question and converts it to and from the model
 * through Mapper. Setting Value notifies bindings, then runs the parent question's callback with
 * the parent's section. Validation comes in two forms. IsValid checks the required flag and the
 * mask, while the IDataErrorInfo indexer checks only the mask, and only for a non-empty Value.
 */
using System;
using System.ComponentModel;
using Quavivex.DataMappers.ViewModelMappers;

namespace Quavivex.UI.ViewModels
{
    internal class SimpleValueOptionViewModel : ViewModelBase, IDataErrorInfo
    {

        public SimpleValueQuestionViewModel ParentQuestion { get; set; }

        private string _value;

        #region ViewModel Public Members

        public IPropertyMapper Mapper { get; set; }

        public int Order { get; set; }

        public string Caption { get; set; }

        public int Id { get; set; }

        public bool NAAllowed { get; set; }

        private bool _enabledByCallback;

        public bool EnabledByCallback
        {
            get { return _enabledByCallback; }
            set
            {
                _enabledByCallback = value;
                NotifyPropertyChanged(() => EnabledByCallback);
            }
        }

        /// <summary>
        /// Passes the string Value to the mapper unchanged.
        /// </summary>
        public void SaveToModel(object model, object rootModel)
        {
            Mapper.MapViewModelToModel(model, rootModel, Value, null, null, null);
        }

        public void LoadFromModel(object model, object rootModel)
        {
            var modelPropertyValue = Mapper.MapModelToViewModel(model, rootModel, null, null, true, null, null, null, null, null, null);
            // Decimals are formatted with the invariant culture, so 1.5 becomes "1.5" under any UI
            // culture; a null model value becomes "NA" when NAAllowed is set, else an empty
            // string.
            Value = (modelPropertyValue != null
                ? modelPropertyValue is decimal ? ((decimal)modelPropertyValue).ToString(System.Globalization.CultureInfo.InvariantCulture) : modelPropertyValue.ToString()
                : (NAAllowed ? "NA" : string.Empty));
        }

        #endregion

        public string IsValid()
        {
            // Required means neither empty nor "0". Because && binds tighter than ||, each test is
            // paired with IsRequired, and the null check runs before Value.Equals.
            if (IsRequired && string.IsNullOrEmpty(Value) || IsRequired && Value.Equals("0"))
            {
                return string.Format("Field {0} is required!", Caption);
            }
            // Empty values and a missing mask pass; otherwise a value that fails the mask returns
            // ValidationComment.
            if (!string.IsNullOrEmpty(Value) || !IsRequired || ValidationMaskRegex == null)
            {
                if (string.IsNullOrEmpty(Value) ||
                    ValidationMaskRegex == null ||
                    ValidationMaskRegex.IsMatch(Value))
                {
                    return null;
                }
            }
            return ValidationComment;
        }

        #region IDataErrorInfo Members

        public string Value
        {
            get { return _value; }
            set
            {
                _value = value;
                NotifyPropertyChanged(() => Value);

                // The callback runs on every assignment, including the one in LoadFromModel and
                // ones that leave the value unchanged.
                if (ParentQuestion != null && ParentQuestion.ViewModelCallback != null)
                {
                    ParentQuestion.ViewModelCallback(ParentQuestion.ParentSection);
                }
            }
        }

        #region IDataErrorInfo Members

        /// <summary>
        /// Only the Value property is checked, and an empty Value is never reported here, so
        /// required-field errors come only from IsValid.
        /// </summary>
        public string this[string propertyName]
        {
            get
            {
                if (propertyName == "Value")
                {
                    if (!string.IsNullOrEmpty(Value))
                    {
                        return ((ValidationMaskRegex != null) && !ValidationMaskRegex.IsMatch(Value)) ? ValidationComment : null;
                    }
                }

                return null;
            }
        }

        private string _error;

        /// <summary>
        /// Stored as set; it is not computed from the indexer's results.
        /// </summary>
        public string Error
        {
            get { return _error; }
            set
            {
                _error = value;
                NotifyPropertyChanged(() => Error);
            }
        }
        #endregion

        #endregion
    }
}
