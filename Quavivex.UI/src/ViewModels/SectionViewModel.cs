/*
 * A node in the report tree that groups questions and nested sections, exposing both as one
 * ChildItems array sorted by Order. Its bindable properties raise change notification, most of
 * them only on a real change. Loading and saving go through Mapper to reach the section's part of
 * the model, then hand that part to every child, so BuildChildItems must have run and Mapper must
 * be set before either is called. IsValid gathers child messages, lets hidden child sections pass
 * when empty, and adds the result of the section's own validator.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using Quavivex.DataMappers;
using Quavivex.UI.MVVM;
using Quavivex.UI.QuestionValidators;

namespace Quavivex.UI.ViewModels
{
    internal class SectionViewModel : NodeViewModel
    {
        private string _name;
        private int? _fundTypeId;
        private bool? _isLargeFundAdvisorSection;
        private bool? _isQualifyingFundSection;
        private string _sectionGroupName;
        private string _validationMessage;
        private bool? _isFundContainerSection;
        private string _fundInternalId;
        private Visibility _callbackVisibility;

        /// <summary>
        /// Assigning this field directly skips the change notification raised by the Questions
        /// setter.
        /// </summary>
        protected System.Collections.ObjectModel.ObservableCollection<QuestionViewModel> QuestionsField;

        protected System.Collections.ObjectModel.ObservableCollection<SectionViewModel> SubSectionsField;

        public string Name
        {
            get { return _name; }
            set
            {
                if (value == _name)
                {
                    return;
                }
                _name = value;
                NotifyPropertyChanged(() => Name);
            }
        }

        public int? FundTypeId
        {
            get { return _fundTypeId; }
            set
            {
                if (value == _fundTypeId)
                {
                    return;
                }
                _fundTypeId = value;
                NotifyPropertyChanged(() => FundTypeId);
            }
        }

        public bool? IsLargeFundAdvisorSection
        {
            get { return _isLargeFundAdvisorSection; }
            set
            {
                if (value == _isLargeFundAdvisorSection)
                {
                    return;
                }
                _isLargeFundAdvisorSection = value;
                NotifyPropertyChanged(() => IsLargeFundAdvisorSection);
            }
        }

        public bool? IsQualifyingFundSection
        {
            get { return _isQualifyingFundSection; }
            set
            {
                if (value == _isQualifyingFundSection)
                {
                    return;
                }
                _isQualifyingFundSection = value;
                NotifyPropertyChanged(() => IsQualifyingFundSection);
            }
        }

        public string SectionGroupName
        {
            get { return _sectionGroupName; }
            set
            {
                if (String.Equals(value, _sectionGroupName))
                {
                    return;
                }
                _sectionGroupName = value;
                NotifyPropertyChanged(() => SectionGroupName);
            }
        }

        /// <summary>
        /// Unlike most setters here, this one notifies on every assignment, including an unchanged
        /// value.
        /// </summary>
        public string ValidationMessage
        {
            get { return _validationMessage; }
            set
            {
                _validationMessage = value;
                NotifyPropertyChanged(() => ValidationMessage);
            }
        }

        public bool? IsFundContainerSection
        {
            get { return _isFundContainerSection; }
            set
            {
                if (value == _isFundContainerSection)
                {
                    return;
                }
                _isFundContainerSection = value;
                NotifyPropertyChanged(() => IsFundContainerSection);
            }
        }

        public string FundInternalId
        {
            get { return _fundInternalId; }
            set
            {
                if (value == _fundInternalId)
                {
                    return;
                }
                _fundInternalId = value;
                NotifyPropertyChanged(() => FundInternalId);
            }
        }

        /// <summary>
        /// Also notifies on every assignment, even when the value is unchanged.
        /// </summary>
        public Visibility CallbackVisibility
        {
            get { return _callbackVisibility; }
            set
            {
                _callbackVisibility = value;
                NotifyPropertyChanged(() => CallbackVisibility);
            }
        }

        public object ReportDataModel { get; set; }

        public System.Collections.ObjectModel.ObservableCollection<QuestionViewModel> Questions
        {
            get { return QuestionsField; }
            set
            {
                // Compared by reference, so assigning a different collection with the same items
                // still notifies.
                if (ReferenceEquals(value, QuestionsField))
                {
                    return;
                }
                QuestionsField = value;
                NotifyPropertyChanged(() => Questions);
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<SectionViewModel> SubSections
        {
            get { return SubSectionsField; }
            set
            {
                if (ReferenceEquals(value, SubSectionsField))
                {
                    return;
                }
                SubSectionsField = value;
                NotifyPropertyChanged(() => SubSections);
            }
        }

        /// <summary>
        /// Derived from ChildItems, so its change is announced from the ChildItems setter.
        /// </summary>
        public bool HasVisibleChildren
        {
            get { return ChildItems != null && ChildItems.Any(x => x.IsVisible); }
        }

        private NodeViewModel[] _childItems;

        public NodeViewModel[] ChildItems
        {
            get { return _childItems; }
            set
            {
                // Arrays are compared by reference, so every rebuild that produces a new array
                // notifies, even with identical contents.
                if (_childItems == value)
                {
                    return;
                }

                _childItems = value;
                NotifyPropertyChanged(() => ChildItems);
                NotifyPropertyChanged(() => HasVisibleChildren);
            }
        }

        /// <summary>
        /// Prefixes the name with the question number when one is set; for example, number 3 and
        /// name "Assets" give "3. Assets".
        /// </summary>
        public override string Tooltip
        {
            get
            {
                return QuestionNumber == null ? Name : String.Format("{0}. {1}", QuestionNumber.Value, Name);
            }
        }

        /// <summary>
        /// Merges sub-sections and questions into ChildItems sorted by Order, treating a null
        /// collection as empty. OrderBy is stable, so when Order values are equal a sub-section
        /// stays ahead of a question. ChildItems is a snapshot array and must be rebuilt after
        /// SubSections or Questions change.
        /// </summary>
        public void BuildChildItems()
        {
            var subSections = SubSections ?? Enumerable.Empty<SectionViewModel>();
            var questions = Questions ?? Enumerable.Empty<QuestionViewModel>();

            ChildItems = subSections.Cast<NodeViewModel>().Concat(questions)
                .OrderBy(item => item.Order)
                .ToArray();

            // Raised even though the SubSections instance is unchanged.
            NotifyPropertyChanged(() => SubSections);
        }

        public override void SaveToModel(object model, object rootModel)
        {
            if (ReferenceEquals(model, rootModel))
            {
                model = MoveToModelProperty(model);
            }
            model = Mapper.MapModelToViewModel(
                model, 
                rootModel, 
                null, 
                null, 
                true, 
                null, 
                null, 
                null, 
                null, 
                null, 
                null);
            // Children are saved in Order sequence, with sub-sections and questions interleaved.
            foreach (var childViewModel in ChildItems)
            {
                childViewModel.SaveToModel(model, rootModel);
            }
        }

        /// <summary>
        /// Mirrors SaveToModel: it resolves the section's sub-model the same way, then lets each
        /// child read from it.
        /// </summary>
        public override void LoadFromModel(object model, object rootModel)
        {
            if (ReferenceEquals(model, rootModel))
            {
                model = MoveToModelProperty(model);
            }
            model = Mapper.MapModelToViewModel(
                model, 
                rootModel, 
                null, 
                null, 
                true, 
                null, 
                null, 
                null, 
                null, 
                null, 
                null);
            foreach (var childViewModel in ChildItems)
            {
                childViewModel.LoadFromModel(model, rootModel);
            }
        }

        public DelegateCommand<object> SelectionChangedCallback { get; private set; }

        /// <summary>
        /// The selection command is created once per instance and is always executable.
        /// </summary>
        public SectionViewModel()
        {
            SelectionChangedCallback = new DelegateCommand<object>(Execute, CanExecute);
        }

        #region SelectionChanged Event

        private void Execute(Object input)
        {
        }

        private bool CanExecute(Object input)
        {
            return true;
        }
        #endregion

        /// <summary>
        /// Hidden child sections are validated with allowEmpty set, so their empty content raises
        /// no error; questions get the caller's flag unchanged.
        /// </summary>
        public override string IsValid(bool allowEmpty)
        {
            var validationResults = ChildItems == null ? new System.Collections.Generic.List<string>() :
                    ChildItems
                        .Select(i => i is SectionViewModel ? i.IsValid(allowEmpty || !i.IsVisible) : i.IsValid(allowEmpty))
                        .Where(validationString => !String.IsNullOrEmpty(validationString))
                        .ToList();
            // The section's own validator runs only for a strict check. Its result is stored in
            // ValidationMessage even when empty, which clears an earlier message.
            if (!allowEmpty)
            {
                var validator = QuestionValidators.QuestionValidators.Instance.GetValidator(this);
                if (validator != null)
                {
                    string validationResult = validator.ValidateQuestion(this, null);

                    ValidationMessage = validationResult;
                    if (!String.IsNullOrEmpty(validationResult))
                    {
                        validationResults.Add(validationResult);
                    }
                }
            }
            // Non-empty messages are joined with newlines; for example, a child's "A" and the
            // validator's "B" give "A\nB", and no messages give String.Empty.
            return validationResults.Count <= 0
                ? String.Empty
                : validationResults.Aggregate((x, y) => x + "\n" + y);
        }
    }
}
