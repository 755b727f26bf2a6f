/*
 * Common state of every question in a section tree; each subclass overrides QuestionType with a
 * constant so callers can branch on that tag.
 */
using Quavivex.DataMappers.ViewModelMappers;

namespace Quavivex.DataModel.Report.ReportDefinition
{
    public abstract class QuestionBase
    {
        public abstract QuestionType QuestionType { get; }

        public long Id { get; set; }

        public Section Section { get; set; }

        public IPropertyMapper Mapper { get; set; }

        public string ViewModelCallBackName { get; set; }

        public int Order { get; set; }

        /// <summary>
        /// Nullable, unlike Order, so a question can be positioned yet unnumbered.
        /// </summary>
        public int? QuestionNumber { get; set; }

        public string Text { get; set; }

        public string Description { get; set; }

        public string Validator { get; set; }

        public bool IsRequired { get; set; }

        public string Guidelines { get; set; }

        public bool OrderDoesMetter { get; set; }  
    }



}
