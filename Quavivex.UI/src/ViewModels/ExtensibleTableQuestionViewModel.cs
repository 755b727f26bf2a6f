/*
 * Keeps a table question whose data rows can grow and shrink: one header row of column headers,
 * then RowCount rows of cells whose settings are copied from the matching TableColumns template.
 * BuildItemsList must run first, because it creates Items and the private cell list that the
 * commands and the load and save methods index into. Items holds the headers followed by the cells
 * in row-major order, while _tableCells holds only the cells, so cell (row, col) sits at row *
 * ColumnCount + col. Rows are added or removed only at the end, within MinRows and MaxRows.
 * Loading resizes the table to the model's array length before copying values in.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Linq.Expressions;
using Quavivex.UI.MVVM;
using Quavivex.DataMappers.ViewModelMappers;

namespace Quavivex.UI.ViewModels
{
	internal class ExtensibleTableQuestionViewModel : TableQuestionViewModel
	{
		/// <summary>
		/// Template cells indexed by column position; it needs at least ColumnHeaders.Count entries
		/// because rows are built by indexing it with every column index.
		/// </summary>
		public TableCellViewModel[] TableColumns { get; set; }
		public int MinRows { get; set; }
        public int? MaxRows { get; set; }
		/// <summary>
		/// Data cells only, without headers, in row-major order; it stays null until BuildItemsList
		/// runs.
		/// </summary>
		List<TableCellViewModel> _tableCells;

		int _rowCount;
		/// <summary>
		/// Counts data rows only; the setter also notifies TotalRowCount, which is derived from it,
		/// and Items, and skips all notifications when the value is unchanged.
		/// </summary>
		public int RowCount
		{
			get { return _rowCount; }
			set
			{
				if (_rowCount == value) return;

				_rowCount = value;
				NotifyPropertyChanged(() => RowCount);
				NotifyPropertyChanged(() => TotalRowCount);
				NotifyPropertyChanged(() => Items);
			}
		}

		Visibility _callbackVisibility;
		public Visibility CallbackVisibility
		{
			get { return _callbackVisibility; }
			set
			{
				_callbackVisibility = value;
				NotifyPropertyChanged(()=>CallbackVisibility);
			}
		}

		public int ColumnCount { get { return ColumnHeaders.Count; } }
		/// <summary>
		/// Adds the header row, so RowCount 3 gives 4.
		/// </summary>
		public int TotalRowCount { get { return RowCount + 1; } }
		public ObservableCollection<ITableItem> Items { get; private set; }

		public DelegateCommand<object> AddRowCommand { get; private set; }
		public DelegateCommand<object> RemoveRowCommand { get; private set; }

		/// <summary>
		/// Items and _tableCells are not created here, so BuildItemsList has to run before either
		/// command executes.
		/// </summary>
		public ExtensibleTableQuestionViewModel()
		{
			AddRowCommand = new DelegateCommand<object>(AddRowExecuted, CanAddRow);
			RemoveRowCommand = new DelegateCommand<object>(RemoveRowExecuted, CanRemoveRow);
		}

		void AddRowExecuted(object unused)
		{
			// Repeats the can-execute check so that a direct call cannot go past the row limit.
			if (!CanAddRow(unused)) return;

			for (var i = 0; i < ColumnHeaders.Count; ++i)
			{
				// Row 0 is the header row, so with RowCount 2 the new cells get Row 3 and
				// zero-based columns 0 to n-1.
				var row = new TableCellViewModel
				{
					Row = 1 + RowCount,
					Column = i,
					Mapper = TableColumns[i].Mapper,
					IsCheckBox = TableColumns[i].IsCheckBox,
					IsDate = TableColumns[i].IsDate,
					NAAllowed = TableColumns[i].NAAllowed,
					EnabledByCallBack = TableColumns[i].EnabledByCallBack,               
                    SingleChoiceOptions = TableColumns[i].SingleChoiceOptions,
					ValidationMaskRegex = TableColumns[i].ValidationMaskRegex,
					IsRequired = TableColumns[i].IsRequired,
					ValidationComment = TableColumns[i].ValidationComment,
					IsRadioButton = TableColumns[i].IsRadioButton,
					Question = this,
					ViewModelCallback = TableColumns[i].ViewModelCallback
				};

				_tableCells.Add(row);
				Items.Add(row);
			}

			// The increment comes after the cells are built, so the Row above used the old count;
			// RemoveRow is re-queried because the count may now be above MinRows.
			RowCount += 1;
			RemoveRowCommand.RaiseCanExecuteChanged();
		}

		bool CanAddRow(object unused)
		{
            // An unset MaxRows allows up to 128 rows.
            int maxRows = MaxRows ?? 128;
            return RowCount < maxRows;
		}

		void RemoveRowExecuted(object unused)
		{
			if (!CanRemoveRow(unused)) return;

			// Dropping ColumnHeaders.Count items from the end of each list removes exactly the
			// last row, because the cells are row-major and the headers sit at the front of Items.
			for (var i = 0; i < ColumnHeaders.Count; ++i)
			{
				Items.RemoveAt(Items.Count - 1);
				_tableCells.RemoveAt(_tableCells.Count-1);
			}
			RowCount -= 1;
			AddRowCommand.RaiseCanExecuteChanged();
		}

		bool CanRemoveRow(object unused)
		{
			return RowCount > MinRows;
		}

		public void BuildItemsList()
		{
			// RowCount is set first so that TotalRowCount includes the header. For example,
			// MinRows 2 with 3 columns gives totalCount 9: 3 headers plus 6 cells.
			RowCount = MinRows;

			var totalCount = TotalRowCount * ColumnCount;

			Items = new ObservableCollection<ITableItem>();
			_tableCells = new List<TableCellViewModel>(totalCount);
			var currentIndex = 0;

			for (var x = 0; x < ColumnHeaders.Count; ++x)
			{
				Items.Add(ColumnHeaders[x]);
				++currentIndex;
			}
			
			int row = 0;
			// Each pass fills one whole row. With MinRows 0, totalCount equals the header count
			// and no cells are created.
			while (currentIndex < totalCount)
			{
				for (int i = 0; i < ColumnHeaders.Count; ++i)
				{
                    var currentRow = new TableCellViewModel
                    {
                        Row = 1 + row,
                        Column = i,
                        Mapper = TableColumns[i].Mapper,
                        IsCheckBox = TableColumns[i].IsCheckBox,
                        IsDate = TableColumns[i].IsDate,
						IsRequired = TableColumns[i].IsRequired,
                        NAAllowed = TableColumns[i].NAAllowed,                        
                        EnabledByCallBack = TableColumns[i].EnabledByCallBack,
                        SingleChoiceOptions = TableColumns[i].SingleChoiceOptions,
						ValidationMaskRegex = TableColumns[i].ValidationMaskRegex,
						ValidationComment = TableColumns[i].ValidationComment,
						IsRadioButton = TableColumns[i].IsRadioButton,
						Question = this,
						ViewModelCallback = TableColumns[i].ViewModelCallback
					};

					_tableCells.Add(currentRow);
					Items.Add(currentRow);
					++currentIndex;
				}
				++row;
			}
		}

		/// <summary>
		/// Returns an empty string when there is nothing to report. Required empty cells are named
		/// by (Row, Column); mask failures are reported by their ValidationComment. A required
		/// empty cell that has a mask appears in both parts.
		/// </summary>
		public override string IsValid(bool allowEmpty)
		{
			if (allowEmpty || CallbackVisibility == Visibility.Collapsed) return String.Empty;

			var emptyCells = _tableCells.Where(y => y.IsRequired && string.IsNullOrEmpty(y.Value)).ToList();
			string emptyCellsMessage = emptyCells.Count > 0 ? emptyCells.Select(v => string.Format("Value of the cell ({0},{1}) is required!", v.Row, v.Column)).Aggregate((a, b) => a + "\n" + b) : String.Empty; 
			var invalidCells = _tableCells.Where(y => (y.ValidationMaskRegex != null && !string.IsNullOrEmpty(y.Value) && !y.ValidationMaskRegex.IsMatch(y.Value)) || (y.ValidationMaskRegex != null && string.IsNullOrEmpty(y.Value)  &&y.IsRequired)).ToList();
			string invalidCellsMessage = invalidCells.Count > 0 ? invalidCells.Select(v => v.ValidationComment).Aggregate((a, b) => a + "\n" + b) : String.Empty;

			return emptyCellsMessage + invalidCellsMessage;
		}
		
		public override void SaveToModel(object model, object rootModel)
		{
			if (model == rootModel) model = MoveToModelProperty(model);

			// Mapper must be an ArrayPropertyMapper here, or the cast throws.
			var arrayPropertyMapper = (ArrayPropertyMapper)Mapper;
			arrayPropertyMapper.TrimModelCount(model, rootModel, RowCount);
    
            for (var row = 0; row < RowCount; ++row)
            {
                for (var col = 0; col < ColumnCount; ++col)
                {
                    // Row and column are zero-based, and row + 1 passes the one-based row number.
                    var currentModel = Mapper.MapModelToViewModel(model, rootModel, row, col, true, null, null, row + 1, null, null, null);
                    _tableCells[row * ColumnCount + col].SaveToModel(currentModel, rootModel);
                }
            }

			// A closing call at position (0,0) passes RowCount > 0 as the flag, so an empty table
			// passes false.
			Mapper.MapModelToViewModel(model, rootModel, 0, 0, RowCount > 0, null, null, null, null, null, null);
		}

		public override void LoadFromModel(object model, object rootModel)
		{
			if (model == rootModel) model = MoveToModelProperty(model);
			var arrayPropertyMapper = (ArrayPropertyMapper)Mapper;

			// The unnumbered loops that follow resize through the commands, so MinRows and MaxRows
			// still apply.
			int modelRowCount = arrayPropertyMapper.GetModelLength(model, rootModel);

			while (RowCount > modelRowCount && RemoveRowCommand.CanExecute(null)) RemoveRowCommand.Execute(null);
			while (RowCount < modelRowCount && AddRowCommand.CanExecute(null)) AddRowCommand.Execute(null);

			// The row count can stop at a limit, so only the overlap is loaded. For example, a
			// 200-row model with MaxRows unset loads 128 rows, and a 0-row model with MinRows 1
			// leaves that row's cells untouched.
			var physicalRowCount = Math.Min(RowCount, modelRowCount);

			for (var row = 0; row < physicalRowCount; ++row)
			{
				for (var col = 0; col < ColumnCount; ++col)
				{
					var currentModel = Mapper.MapModelToViewModel(model, rootModel, row, col, physicalRowCount > 0, null, null, row + 1, null, null, null);
					_tableCells[row * ColumnCount + col].LoadFromModel(currentModel, rootModel);
				}
			}
		}
	}
}
