using System;

namespace Quavivex.DataModelOld
{
    /// <summary>
    /// Form PF Structured Data Item: - 31.Reporting Assumptions (Item Details): QuestionNumber
    /// </summary>
    [Serializable]
    public class ReportingAssumption
    {
        /// <summary>
        /// Item details of 31.Reporting Assumptions
        /// </summary>
        private int _questionNumber;

        /// <summary>
        /// Item details of 31.Reporting Assumptions
        /// </summary>
        private string _description;

        /// <summary>
        /// Form PF Structured Data Item: - 31.Reporting Assumptions (Item Details): QuestionNumber
        /// </summary>
        public int QuestionNumber { get => _questionNumber; set => _questionNumber = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 31.Reporting Assumptions (Item Details): Description
        /// </summary>
        public string Description { get => _description; set => _description = value; }
    }
}
