/*
 * Base for view models that raises PropertyChanged from strongly typed property expressions and
 * holds the validation mask, comment and required flag shared by questions. GetDictionaryId turns
 * a model value into the integer id used to pick combo box options.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using Quavivex.DataModel.Dictionaries;

namespace Quavivex.UI.ViewModels
{
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        #region INotifyPropertyChanged members

        public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
        /// Raises the PropertyChanged event if needed.
        /// </summary>
        /// <typeparam name="T">The type of the property that has a new value</typeparam>
        /// <param name="expression">A Lambda expression representing the property that has a new value.</param>
        protected void NotifyPropertyChanged<T>(Expression<Func<T>> expression)
        {
            // The lambda body must be a direct member access such as () => Value; any other shape
            // fails the cast with an InvalidCastException.
            var propertyName = ((MemberExpression)expression.Body).Member.Name;
            NotifyPropertyChanged(propertyName);
        }

        /// <summary>
        /// Raises the PropertyChanged event if needed.
        /// </summary>
        /// <param name="propertyName">The name of the property that has a new value</param>
        private void NotifyPropertyChanged(string propertyName)
        {
            // Copying the handler first means a subscriber removed between the check and the call
            // cannot leave a null delegate to invoke.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Properties

        public Regex ValidationMaskRegex
        {
            get { return _validationMaskRegex; }
            set
            {
                // These setters notify even when the value is unchanged.
                _validationMaskRegex = value;
                NotifyPropertyChanged(() => ValidationMaskRegex);
            }
        }

        public string ValidationComment
        {
            get { return _validationComment; }
            set
            {
                _validationComment = value;
                NotifyPropertyChanged(() => ValidationComment);
            }
        }

        public bool IsRequired
        {
            get { return _isRequired; }
            set
            {
                _isRequired = value;
                NotifyPropertyChanged(() => IsRequired);
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns null for null, unsupported types and dictionary items whose Id is 0.
        /// </summary>
        public int? GetDictionaryId(object dictionaryItem)
        {
            if (dictionaryItem == null) return null;

            // For example, a bool model value of true selects the option whose Id is 1.
            if (dictionaryItem is bool) return ((bool)dictionaryItem) ? 1 : 0;

            if (dictionaryItem is int) return (int)dictionaryItem;

            if (dictionaryItem is DataModelDictionaryBase && ((DataModelDictionaryBase)dictionaryItem).Id != 0)
            {
                return ((DataModelDictionaryBase)dictionaryItem).Id;
            }

            return null;
        }

        #endregion

        #region Fields
        private Regex _validationMaskRegex;
        private string _validationComment;
        private bool _isRequired;
        #endregion
    }
}
