/*
 * View model for a row or column header of a table question. It maps its HeaderType and Order to
 * the same row and column numbers the table's cells use, so headers and cells can share one grid
 * layout. FontWeight notifies bindings; the other properties are plain. DictionaryItemViewModel is
 * a plain holder for a dictionary entry's id, type, and field names.
 */
using System.Linq.Expressions;
using System.Windows;
using Quavivex.DataModel.Report.ReportDefinition;

namespace Quavivex.UI.ViewModels
{
    internal class TableHeaderViewModel : ViewModelBase, ITableItem
    {
        private FontWeight _fontWeight;

        public TableQuestionViewModel Question { get;  set; }

        public TableHeaderType HeaderType{ get; set; }

        public int Order { get; set; }

        public string Value { get; set; }

        public DictionaryItemViewModel DictionaryElement { get; set; }

        public FontWeight FontWeight
        {
            set
            {
                _fontWeight = value;
                NotifyPropertyChanged(() => FontWeight);
            }
            get
            {
                return _fontWeight;
            }
        }

        /// <summary>
        /// Only row headers have a row; every other header returns -1, which is outside the cell
        /// rows.
        /// </summary>
        public int Row
        {
            get
            {
                if (HeaderType != TableHeaderType.Row)
                {
                    return -1;
                }
                return Order; 
            }
        }

        /// <summary>
        /// Reads Question.Type on every call, so Question must be set before the layout asks for a
        /// column.
        /// </summary>
        public int Column
        {
            get
            {
                // A fixed table keeps column 0 for its row headers, as its cells do.
                if (QuestionType.FixedTable == Question.Type)
                {
                    if (HeaderType != TableHeaderType.Column)
                    {
                        return 0;
                    }

                    // Order 0 gives column 1, order 2 gives column 3, which leaves column 0 for
                    // the row headers.
                    return 1 + Order;
                }
                
                if (QuestionType.ExtensibleTable == Question.Type)
                {
                    if (HeaderType != TableHeaderType.Column)
                    {
                        return 0;
                    }
                
                    // An extensible table has no row headers, so column headers are not shifted;
                    // Order 2 stays column 2.
                    return Order;
                }
                // Any other question type puts every header in column 0.
                return 0;
            }
        }
    }


    internal class DictionaryItemViewModel
    {
        public int Id { get; set; }
        public string Type { get; set; }
        public string FieldName { get; set; }
        public string IsTrueIdentifyFieldName { get; set; }
    }
}
