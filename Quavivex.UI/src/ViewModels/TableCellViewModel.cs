/*
 * View model for one cell of a table question: it holds the cell's text, its position, and a
 * property mapper that reads and writes the cell's model value by row and column. Setting Value
 * notifies bindings and runs callbacks so the parent section can react. A date cell reports an
 * empty or minimum date as null, and a load with no stored value yields "NA" or an empty string.
 * For choice cells, the stored value is turned into a dictionary id kept as invariant text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows;
using Quavivex.DataMappers;
using System.Globalization;
using ViewModelMappers = Quavivex.DataMappers.ViewModelMappers;

namespace Quavivex.UI.ViewModels
{
    internal class TableCellViewModel : ViewModelBase, ITableItem, IDataErrorInfo
    {
        public int Row { get; set; }

        public int Column { get; set; }

        public Quavivex.DataMappers.ViewModelMappers.IPropertyMapper Mapper { get; set; }

        public bool IsCheckBox { get; set; }

        public bool IsRadioButton { get; set; }

        public bool IsDate { get; set; }

        public bool IsHeader { get; set; }

        public bool NAAllowed { get; set; }

        /// <summary>
        /// A per-cell callback, separate from the question's callback; both receive the question's
        /// ParentSection.
        /// </summary>
        public Func<object, object> ViewModelCallback { get; set; }

        #region ITableItem

        /// <summary>
        /// Starts true, so a cell is enabled until a callback turns it off.
        /// </summary>
        private bool _enabledByCallBack = true;
        public bool EnabledByCallBack
        {
            get { return _enabledByCallBack; }
            set { _enabledByCallBack = value; NotifyPropertyChanged(() => EnabledByCallBack); }
        }

        private IEnumerable<SingleChoiceOptionViewModel> _singleChoiceOptions;
        /// <summary>
        /// When this is set, LoadFromModel treats the cell as a choice cell and stores an id
        /// instead of the raw value.
        /// </summary>
        public IEnumerable<SingleChoiceOptionViewModel> SingleChoiceOptions
        {
            get { return _singleChoiceOptions; }
            set { _singleChoiceOptions = value; NotifyPropertyChanged(()=>SingleChoiceOptions);}
        }

        private string _value;
        public string Value
        {
            get
            {
                // For date cells, an empty text or one that parses to DateTime.MinValue reads back
                // as null, so an unset date shows as blank; _value itself is not changed.
                if (IsDate)
                {
                    DateTime valueAsDate;
                    if (string.IsNullOrEmpty(_value) ||
                        (DateTime.TryParse(_value, out valueAsDate) && DateTime.MinValue.Equals(valueAsDate)))
                    {
                        return null;
                    }
                }
                return _value;
            }
            set
            {
                 _value = value;

                NotifyPropertyChanged(() => Value);
                // The question-level callback runs only for cells in column 1, while the cell's
                // own callback runs for any column; when both are set, a column 1 edit runs both.
                if (Question != null && Question.ViewModelCallback != null&&Column==1) Question.ViewModelCallback(Question.ParentSection);
                if (Question != null && ViewModelCallback != null) ViewModelCallback(Question.ParentSection);
            }
        }

        public QuestionViewModel Question
        {
            get; set; 
        }

        /// <summary>
        /// Writes Value as text, so a date cell whose stored text is the minimum date saves null
        /// here.
        /// </summary>
        public void SaveToModel(object model, object rootModel)
        {
            Mapper.MapViewModelToModel(model, rootModel, Value, Row, Column);
        }

        public void LoadFromModel(object model, object rootModel)
        {
            // Model values are found by this cell's Row and Column, so these must match the
            // mapper's layout.
            object value = Mapper.MapModelToViewModel(model, rootModel, Row, Column, true);

            if (value == null)
            {
                // A missing value becomes "NA" when the cell allows it, so such a cell loads as
                // not applicable rather than blank.
                Value = NAAllowed ? "NA" : String.Empty;
                return;
            }

            if (SingleChoiceOptions != null)
            {
                int? id = GetDictionaryId(value);
                // A choice cell whose value yields no id is cleared instead of showing raw text.
                if (!id.HasValue)
                {
                    Value = string.Empty;
                    return;
                }
             

                Value = id.Value.ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                // Decimals use invariant formatting, so 1.5 loads as "1.5" whatever the machine
                // culture; other values use their own ToString.
                Value = value is decimal
                         ? ((decimal)value).ToString(CultureInfo.InvariantCulture)
                         : value.ToString();
            }
        }

        #endregion

        #region IDataErrorInfo

        public string this[string propertyName]
        {
            get
            {
                // Only non-empty text that fails the mask gives an error, so an empty cell never
                // shows ValidationComment.
                if (propertyName == "Value" && !string.IsNullOrEmpty(Value) && ValidationMaskRegex != null && !ValidationMaskRegex.IsMatch(Value))
                {
                    return ValidationComment;
                }
                return null;
            }
        }

        private string _error;
        public string Error
        {
            get
            {
                return _error;
            }
            set
            {
                _error = value;
                NotifyPropertyChanged(() => Error);
            }
        }

        #endregion
    }
}
