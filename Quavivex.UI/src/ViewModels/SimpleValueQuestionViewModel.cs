/*
 * View model for a question made of several free-text options: it pushes its enabled state down to
 * each option, collects their validation messages, and loads or saves each option against the
 * model item at the option's index. When CallbackVisibility is Collapsed, validation is skipped
 * and saving is skipped, but loading still runs. It also exposes IDataErrorInfo so a binding on
 * "Value" shows the first option whose text fails its mask.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using Quavivex.DataModel.Report.ReportDefinition;
using Quavivex.DataMappers;

namespace Quavivex.UI.ViewModels
{
    internal class SimpleValueQuestionViewModel : QuestionViewModel, IDataErrorInfo
    {
        public IList<SimpleValueOptionViewModel> SimpleValueOptions { get; set; }

        /// <summary>
        /// Starts false; the setter copies every new value onto each option, so options follow the
        /// question.
        /// </summary>
        private bool _enabledByCallback = false;
        public bool EnabledByCallback
        {
            get
            {
                return _enabledByCallback;
            }
            set
            {
                _enabledByCallback = value;
                NotifyPropertyChanged(() => EnabledByCallback);

                // The null and count check lets the flag be set before SimpleValueOptions is
                // filled.
                if (SimpleValueOptions != null && SimpleValueOptions.Count > 0)
                {
                    foreach (SimpleValueOptionViewModel simpleOption in SimpleValueOptions)
                    {
                        simpleOption.EnabledByCallback = value;
                    }
                }
            }
        }

        /// <summary>
        /// Starts Visible; when it is set to Collapsed, the question is treated as hidden by
        /// IsValid and SaveToModel.
        /// </summary>
        private Visibility _callbackVisibility = Visibility.Visible;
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
        /// With allowEmpty, or while the question is hidden, the question always passes. Otherwise
        /// each option's IsValid is asked, nulls are dropped, and any messages are joined with
        /// newlines, so messages "A" and "B" give "A\nB"; no messages gives an empty string.
        /// </summary>
        public override string IsValid(bool allowEmpty)
        {
            if (allowEmpty || CallbackVisibility == Visibility.Collapsed)
            {
                return string.Empty;
            }

            var errors = SimpleValueOptions
                                    .Select(o => o.IsValid())
                                    .Where(x => x != null).ToList();

            if (errors.Count > 0)
            {
                return errors.Aggregate((a, b) => a + "\n" + b);
            }

            return string.Empty;
        }

        /// <summary>
        /// A hidden question writes nothing, so values typed before it was collapsed stay out of
        /// the model.
        /// </summary>
        public override void SaveToModel(object model, object rootModel)
        {
            if (CallbackVisibility != Visibility.Collapsed)
            {
                // When given the root itself, the question first moves to its own property of the
                // model so the per-index mapping below starts from the right object.
                if (model == rootModel)
                {
                    model = MoveToModelProperty(model);
                }

                for (int i = 0; i < SimpleValueOptions.Count; i++)
                {
                    SimpleValueOptionViewModel option = SimpleValueOptions[i];
                    // Index i pairs option i with the i-th model item, so the option list order
                    // must match the model's item order.
                    object itemModel = Mapper.MapModelToViewModel(model, rootModel, i, null, true);
                    option.SaveToModel(itemModel, rootModel);
                }
            }
        }

        /// <summary>
        /// Unlike SaveToModel, this loads regardless of CallbackVisibility.
        /// </summary>
        public override void LoadFromModel(object model, object rootModel)
        {
            if (model == rootModel)
            {
                model = MoveToModelProperty(model);
            }
            for (int i = 0; i < SimpleValueOptions.Count; i++)
            {
                SimpleValueOptionViewModel option = SimpleValueOptions[i];
                object itemModel = Mapper.MapModelToViewModel(model, rootModel, i, null, true);
                option.LoadFromModel(itemModel, rootModel);
            }
        }



        #endregion

        #region IDataErrorInfo

        /// <summary>
        /// Only "Value" is checked: the result is the ValidationComment of the first option with
        /// non-empty text, a mask, and no match; options that are empty or have no mask are
        /// skipped, and other names give null.
        /// </summary>
        public string this[string propertyName]
        {
            get 
            {
                if (propertyName == "Value")
                {
                    return SimpleValueOptions.Where(option => !string.IsNullOrEmpty(option.Value) && 
                        option.ValidationMaskRegex != null && !option.ValidationMaskRegex.IsMatch(option.Value)).Select(option => option.ValidationComment).FirstOrDefault();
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
