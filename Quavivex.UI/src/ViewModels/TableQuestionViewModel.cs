using System.Collections.Generic;

namespace Quavivex.UI.ViewModels
{
    /// <summary>
    /// Base class for fixed and extensible table questions.
    /// Store methods for data validation, saving and loading that are common for both table question types.
    /// </summary>
    internal abstract class TableQuestionViewModel : QuestionViewModel
    {
        /// <summary>
        /// Collection with headers of table columns.
        /// </summary>
        public IList<TableHeaderViewModel> ColumnHeaders { get; set; }
    }
}
