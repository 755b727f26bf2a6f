using System;
using System.Collections.Generic;
using Quavivex.DataMappers.ViewModelMappers;
using Quavivex.UI.Enums;

namespace Quavivex.UI.ViewModels
{
    /// <summary>
    /// Abstract class that provides basic properties and methods of QuestionViewModel.
    /// Contains view model properties values that are common for all kinds of questions.
    /// </summary>
    internal abstract class NodeViewModel : ViewModelBase
    {
        /// <summary>
        /// Unique question identifier, created during tree building.
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// Question number in the form defined by Excel template, used for sorting during tree building.
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// Text part of question view model that corresponds to Excel template.
        /// </summary>
        public string Description
        {
            get { return _description; }
            set
            {
                if (value == _description) return;
                _description = value;
                NotifyPropertyChanged(() => Description);
            }
        }

        /// <summary>
        /// Indicates wether question has a description.
        /// </summary>
        public bool HasDescription { get { return !String.IsNullOrEmpty(_description); } }

        /// <summary>
        /// Indicates wether question was edited by user.
        /// </summary>
        public bool WasEdited
        {
            get { return _wasEdited; }
            set
            {
                _wasEdited = value;
                NotifyPropertyChanged(() => WasEdited);
                // QuestionStatus depends on WasEdited, so bindings to it are refreshed as well.
                NotifyPropertyChanged(() => QuestionStatus);
            }
        }
        /// <summary>
        /// Indicates question status (Incomplete, Not started, Completed).
        /// </summary>
        public QuestionStatus QuestionStatus
        {
            get
            {
                // An unedited question counts as not started even if its value would pass
                // validation.
                if (!WasEdited) return QuestionStatus.NotComleted;

                // Validation here runs with allowEmpty false, so required empty answers mark an
                // edited question Incomplete.
                var error = IsValid(false);

                return String.IsNullOrEmpty(error) ? QuestionStatus.Valid : QuestionStatus.NotValid;
            }
        }

        /// <summary>
        /// Indicates wether question number is valid (excludes headers that don't have number).
        /// </summary>
        public bool HasQuestionNumber { get { return QuestionNumber.HasValue; } }

        /// <summary>
        /// Reference to parent section.
        /// </summary>
        public SectionViewModel ParentSection { get; set; }

        /// <summary>
        /// Indicates wether order of the questions stored in subtree does matter.
        /// </summary>
        public bool OrderDoesMatter { get; set; }

        /// <summary>
        /// Question number in the form defined by Excel template, used for sorting during tree building.
        /// </summary>
        public int? QuestionNumber { get; set; }

        /// <summary>
        /// View model header that is used for displaying of the question identifier in UI and for searching.
        /// </summary>
        public QuestionHeaderViewModel QuestionHeader { get; set; }

        /// <summary>
        /// Short string that describes question value, generates on demand basing on view model properties.
        /// </summary>
        public abstract string Tooltip { get; }

        /// <summary>
        /// Indicates if question has errors.
        /// </summary>
        /// <param name="allowEmpty">If true empty values may be considered valid, this could be done for empty questions if it is not required to complete them.</param>
        /// <returns>Empty string or null if question has no errors, otherwise string with error message.</returns>
        public abstract string IsValid(bool allowEmpty);

        /// <summary>
        /// Code for question-specific validation. Recived from report schema.
        /// </summary>
        public string Validator { get; set; }

        /// <summary>
        /// Indicates if report question is visible for user, controls question status on form filing UI.
        /// </summary>
        public bool IsVisible
        {
            get { return _isVisible; }
            set
            {
                _isVisible = value;
                NotifyPropertyChanged(() => IsVisible);
            }
        }

        /// <summary>
        /// Reference to mapper that is used for mapping between view model and data models.
        /// </summary>
        public IPropertyMapper Mapper { get; set; }

        /// <summary>
        /// Saves view model properties values to the corresponding properties of target object.
        /// </summary>
        /// <param name="model">Current model, needed for method recursive invocation, initially should be rootModel.</param>
        /// <param name="rootModel">Object that should store mapped data (object of corresponding data model type).</param>
        public abstract void SaveToModel(object model, object rootModel);

        /// <summary>
        /// Loads view model properties values from from source object properties.
        /// </summary>
        /// <param name="model">Current model, needed for method recursive invocation, initially should be rootModel.</param>
        /// <param name="rootModel">Object that contains data for loading (object of corresponding data model type).</param>
        public abstract void LoadFromModel(object model, object rootModel);

        /// <summary>
        /// Callback property, assigned during view model creation.
        /// Initializes design-time data values somehow related to external data (e.g. data model dictionaries). Must be set from the first to the last item in recursive reports assignment chain.
        /// </summary>
        public Func<object,object> ViewModelCallback{ get; set; }

        /// <summary>
        /// Changes property for savimg or loading in
        /// </summary>
        /// <param name="modelRoot">Root model to move to necessary property</param>
        /// <returns>Object (model) to move in</returns>
        protected object MoveToModelProperty(object modelRoot)
        {
            // Collects ancestor sections from nearest to root so they can be replayed from the
            // root downwards.
            var stackOfProperties = new Stack<SectionViewModel>();

            var prop = ParentSection;
            while (prop != null)
            {
                stackOfProperties.Push(prop);
                prop = prop.ParentSection;
            }

            object model = modelRoot;
            // Each section's mapper steps one level deeper into the model; ancestors must all have
            // a Mapper, and with no parent the root itself is returned.
            while (stackOfProperties.Count != 0)
            {
                var currentProp = stackOfProperties.Pop();
                model = currentProp.Mapper.MapModelToViewModel(model, modelRoot);
            }
            return model;
        }

        #region Private members

        private string _description;
        private bool _wasEdited;
        private bool _isVisible;

        #endregion
    }
}
