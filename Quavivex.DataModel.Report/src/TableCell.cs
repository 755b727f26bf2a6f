/*
 * One cell of a table question, placed by nullable Row and Column and flagged as radio button,
 * checkbox, date or header; it inherits mapper and validation rules.
 */
using System.Collections.Generic;

namespace Quavivex.DataModel.Report.ReportDefinition
{
    public class TableCell : SimpleValue
	{
        public FixedTableQuestion Question { get; set; }

		public int? Row{ get; set;}

		public int? Column{ get; set;}

        public ICollection<SingleChoiceOption> SingleChoiceOptions { get; set; }

        public bool IsRadioButton { get; set; }

        public bool IsCheckBox { get; set; }

        public bool IsDate { get; set; }

		public bool IsHeader{ get; set;}

		public bool NAAllowed{ get; set;}

		public string ViewModelCallBackName{ get; set;}
	}
}
