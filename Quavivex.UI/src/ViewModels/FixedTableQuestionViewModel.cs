/*
 * Shows a fixed grid question: the row headers and column headers are given, and TableCells holds
 * one cell for each row and column pair. BuildItemsList flattens these into Items as the column
 * headers, then for each row its header and its cells, and stamps every cell with a one-based Row
 * and Column. Loading and saving walk TableCells and match each row index to the row header whose
 * Order, minus the smallest row Order, equals it. Each column index is matched to the column
 * header whose Order equals it. The mapper is then given those headers' dictionary ids and types
 * to find the model item for each cell.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Linq.Expressions;
using Quavivex.DataMappers.ViewModelMappers;
using Quavivex.UI.Enums;

namespace Quavivex.UI.ViewModels
{
	internal class FixedTableQuestionViewModel : TableQuestionViewModel
	{
        public IList<TableHeaderViewModel> RowHeaders { get; set; }
		/// <summary>
		/// Indexed [row][col]; BuildItemsList expects RowHeaders.Count rows of ColumnHeaders.Count
		/// cells each.
		/// </summary>
		public TableCellViewModel[][] TableCells { get; set; }

		public int TotalRowCount { get { return 1 + RowHeaders.Count; } }
		public int TotalColumnCount { get { return 1 + ColumnHeaders.Count; } }

		public ITableItem[] Items { get; private set; }
			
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

		public void BuildItemsList()
		{
			// Holds the headers plus the cells: for 2 columns and 3 rows the length is 2 + 3 + 6 =
			// 11.
			Items = new ITableItem[ColumnHeaders.Count + RowHeaders.Count + ColumnHeaders.Count * RowHeaders.Count];

			int itemIndex = 0;

			for (int i = 0; i < ColumnHeaders.Count; ++i)
			{
				Items[itemIndex] = ColumnHeaders[i];
				++itemIndex;
			}

			// Ends on the item count, not on a row count; each pass writes one row header followed
			// by that row's cells.
			for (int row = 0; itemIndex < Items.Length; row++)
			{
				Items[itemIndex++] = RowHeaders[row];

				for (int col = 0; col < ColumnHeaders.Count; ++col)
				{
					Items[itemIndex] = TableCells[row][col];
					// Overwrites the cell's position with one-based values, which the
					// required-cell messages then report.
					TableCells[row][col].Row = 1 + row;
					TableCells[row][col].Column = 1 + col;
					++itemIndex;
				}
			}
		}

		public override string IsValid(bool allowEmpty)
		{
			if (allowEmpty || CallbackVisibility == Visibility.Collapsed) return String.Empty;

			var emptyCells = TableCells.SelectMany(x => x).Where(y => y.IsRequired && string.IsNullOrEmpty(y.Value)).ToList();
			string emptyCellsMessage = emptyCells.Count > 0 ? emptyCells.Select(v => string.Format("Value of the cell ({0},{1}) is required!", v.Row, v.Column)).Aggregate((a, b) => a + "\n" + b) : String.Empty;
            var invalidCells = TableCells.SelectMany(x => x).Where(y => (y.ValidationMaskRegex != null && !string.IsNullOrEmpty(y.Value) && !y.ValidationMaskRegex.IsMatch(y.Value)) || (y.ValidationMaskRegex != null && string.IsNullOrEmpty(y.Value) && y.IsRequired)).ToList();
            string invalidCellsMessage = invalidCells.Count > 0 ? invalidCells.Select(v => v.ValidationComment).Aggregate((a, b) => a + "\n" + b) : String.Empty;

			return emptyCellsMessage + invalidCellsMessage;
		}

		public override void SaveToModel(object model, object rootModel)
		{
			// Saving is skipped while the table is collapsed; LoadFromModel has no such check.
			if (CallbackVisibility == Visibility.Collapsed) return;


			if (model == rootModel) model = MoveToModelProperty(model);
			// Row Orders are shifted to start at zero, so Orders 5, 6 and 7 map to indices 0, 1
			// and 2; First throws if no header matches an index.
			var modifier = RowHeaders.Min(x => x.Order);
			for (var i = 0; i < TableCells.Length; ++i)
			{
				var modelRow = RowHeaders.First(x => x.Order - modifier == i);
			    // The full Order is used only for a row that has a dictionary element when
			    // OrderDoesMatter is set.
			    var modelRowOrder = modelRow.DictionaryElement != null && OrderDoesMatter
			                            ? modelRow.Order
			                            : modelRow.Order - modifier; // as OrderDoesMatter=false - no point in saving a proper order value, use whatever is there already
				for (var j = 0; j < TableCells[i].Length; ++j)
				{
					// Column Orders are compared to j unshifted, so they must already start at
					// zero.
					var modelColumn = ColumnHeaders.First(x => x.Order == j);
					// Passes the row order, the row's dictionary id or i, the row and column
					// dictionary ids and types, and i + 1 as the one-based row number.
					var materialRowItem = Mapper.MapModelToViewModel(
                                                        model,
                                                        rootModel,
                                                        modelRowOrder, // as OrderDoesMatter=false - no point in saving a proper order value, use whatever is there already
                                                        modelRow.DictionaryElement != null ? modelRow.DictionaryElement.Id : i,
														true,
											 			modelRow.DictionaryElement != null ? (int?)modelRow.DictionaryElement.Id : null,
											 			modelRow.DictionaryElement != null ? modelRow.DictionaryElement.Type : null,			
														i + 1, 
                                                        modelColumn.DictionaryElement != null ? (int?)modelColumn.DictionaryElement.Id : null, 
                                                        modelColumn.DictionaryElement != null ? modelColumn.DictionaryElement.Type : null ,
                                                        modelRow.DictionaryElement != null ? modelRow.DictionaryElement.IsTrueIdentifyFieldName : null );
					var cell = TableCells[i][j];
                    cell.SaveToModel(materialRowItem, rootModel);
                }
			}
		}

		public override void LoadFromModel(object model, object rootModel)
		{
			if (model == rootModel) model = MoveToModelProperty(model);
			// Uses the same row and column matching as SaveToModel, so a cell saved at one
			// position loads back from the same model item.
			var modifier = RowHeaders.Min(x => x.Order);
			for (var i = 0; i < TableCells.Length; ++i)
			{
                var modelRow = RowHeaders.First(x => x.Order - modifier == i);
			    var modelRowOrder = modelRow.DictionaryElement != null && OrderDoesMatter
			                            ? modelRow.Order
			                            : modelRow.Order - modifier; // as OrderDoesMatter=false - no point in loading a proper order value, use whatever is there already
				for (var j = 0; j < TableCells[i].Length; ++j)
				{
					var modelColumn = ColumnHeaders.First(x => x.Order == j);
                    var materialRowItem = Mapper.MapModelToViewModel(model, rootModel, 
			                                             modelRowOrder, // as OrderDoesMatter=false - no point in loading a proper order value, use whatever is there already
			                                             modelRow.DictionaryElement != null ? modelRow.DictionaryElement.Id : i,
														 true,
											 			 modelRow.DictionaryElement != null ? (int?)modelRow.DictionaryElement.Id : null,
											 			 modelRow.DictionaryElement != null ? modelRow.DictionaryElement.Type : null,			
														 i + 1, 
														 modelColumn.DictionaryElement != null ? (int?)modelColumn.DictionaryElement.Id : null,
                                                         modelColumn.DictionaryElement != null ? modelColumn.DictionaryElement.Type : null,
                                                         modelRow.DictionaryElement != null ? modelRow.DictionaryElement.IsTrueIdentifyFieldName : null);
					var cell = TableCells[i][j];
                    cell.LoadFromModel(materialRowItem, rootModel);
				}
			}
		}
	}
}
