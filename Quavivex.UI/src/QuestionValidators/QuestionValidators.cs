/*
 * Singleton registry that finds the custom validator for a report tree node by the key in its
 * Validator property. Questions and sections are looked up in separate tables, so the same key can
 * select different validators for each. Every validator object is created once, in the single
 * shared instance. A node without a key, or with an unknown key, gets null.
 */
namespace Quavivex.UI.QuestionValidators
{
    using System;
    using System.Collections.Generic;
    using UI.ViewModels;
    using ValidatorInstances.FormPFValidators;

    internal class QuestionValidators
    {
        #region Public Static Fields

        /// <summary>
        /// Built by the static constructor before first use, so every caller shares one set of
        /// validator objects.
        /// </summary>
        public static readonly QuestionValidators Instance;

        #endregion Public Static Fields

        #region Private Fields

        /// <summary>
        /// Keyed by the Validator string of question view models.
        /// </summary>
        private readonly Dictionary<string, IQuestionValidator> _questionValidators;
        /// <summary>
        /// Keyed by the Validator string of section view models.
        /// </summary>
        private readonly Dictionary<string, IQuestionValidator> _sectionValidators;

        #endregion Private Fields

        #region Static Constructor

        static QuestionValidators()
        {
            Instance = new QuestionValidators();
        }

        #endregion Static Constructor

        #region Constructor

        private QuestionValidators()
        {
            this._questionValidators = new Dictionary<string, IQuestionValidator>();
            this._sectionValidators = new Dictionary<string, IQuestionValidator>();

            //Form PF
            this._sectionValidators.Add("PrivateFundMasterList", new PrivateFundMasterListValidator());
            // Keys are the definitions' Validator strings and are matched exactly; some are
            // numbers and some are names. A duplicate key within one table makes Add throw, which
            // would fail type initialization.
            this._questionValidators.Add("1", new Question3Validator());
            this._questionValidators.Add("6", new Question47Validator());
            this._sectionValidators.Add("2", new Question12Validator());
            
            this._sectionValidators.Add("7", new Question7Validator());
            this._sectionValidators.Add("5", new Question16Validator());
            this._sectionValidators.Add("8", new Question13Validator());
            this._sectionValidators.Add("3", new Question20Validator());
            this._sectionValidators.Add("Question28", new Question28Validator());
            this._sectionValidators.Add("Question32", new Question32Validator());
            this._sectionValidators.Add("Question43", new Question43Validator());
            this._sectionValidators.Add("Question50", new Question50Validator());
            this._sectionValidators.Add("Question78", new Question78Validator());
            this._sectionValidators.Add("Question77", new Question77Validator());
            this._sectionValidators.Add("4", new Question31Validator());
        }

        #endregion Constructor

        #region Private Methods

        private IQuestionValidator GetQuestionValidator(string questionId)
        {
            if (!this._questionValidators.ContainsKey(questionId))
            {
                return null;
            }

            return this._questionValidators[questionId];
        }

        private IQuestionValidator GetSectionValidator(string sectionId)
        {
            if (!this._sectionValidators.ContainsKey(sectionId))
            {
                return null;
            }

            return this._sectionValidators[sectionId];
        }

        #endregion Private Methods

        #region Public Methods

        public IQuestionValidator GetValidator(NodeViewModel q)
        {
            // Question view models use the question table and section view models use the section
            // table. A key registered only in the other table gives null.
            if (q is QuestionViewModel)
            {
                if (q.Validator != null)
                {
                    return this.GetQuestionValidator(q.Validator);
                }
                else
                {
                    return null;
                }
            }
            else if (q is SectionViewModel)
            {
                if (q.Validator != null)
                {
                    return this.GetSectionValidator(q.Validator);
                }
                else
                {
                    return null;
                }
            }
            else
            {
                // Any other NodeViewModel subtype throws instead of returning null.
                throw new ArgumentException("Unknown item type.", "q");
            }
        }

        #endregion Public Methods
    }
}
