using System;

namespace Quavivex.DataModelOld
{
    /// <summary>
    /// Form PF Structured Data Item: - 30.Question Comments (Item Details): QuestionNumber
    /// </summary>
    [Serializable]
    public class QuestionComment
    {
        /// <summary>
        /// Item details of 30.Question Comments
        /// </summary>
        private string _questionNumber;

        /// <summary>
        /// Item details of  30.Question Comments
        /// </summary>
        private string _comment;

        /// <summary>
        /// Form PF Structured Data Item: - 30.Question Comments (Item Details): QuestionNumber
        /// </summary>
        public string QuestionNumber { get => _questionNumber; set => _questionNumber = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 30.Question Comments (Item Details): Comment
        /// </summary>
        public string Comment { get => _comment; set => _comment = value; }
    }
}
