/*
 * Maps string keys to static callbacks that update a questionnaire section after its answers
 * change. Most callbacks read a single-choice answer's CheckedIndexValue and show or collapse
 * sibling questions through CallbackVisibility. Others enable, disable or mark table cells as
 * headers. Callers fetch a delegate with GetCallback, using a key registered in the constructor,
 * and pass it a SectionViewModel, or a ReportViewModel for RebuildSectionsTree. Each callback
 * finds its targets by fixed positions in ChildItems, so the section's layout must match those
 * indexes, and every callback returns null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Quavivex.DataModel.Dictionaries;
using Quavivex.UI.ViewModels;

namespace Quavivex.UI.Callbacks
{
    public sealed class ViewModelCallbacks : CallbackBase
    {
        private static ViewModelCallbacks _instance;

        /// <summary>
        /// When no instance has been set, each get builds a new object and dictionary without
        /// storing it in _instance; only the setter makes later gets return the same object.
        /// </summary>
        public static ViewModelCallbacks Instance
        {
            get { return _instance ?? new ViewModelCallbacks(); }
            set { _instance = value; }
        }
        private ViewModelCallbacks()
        {
            // Lookups use the dictionary's default, case-sensitive string comparison, so a
            // caller's name must match a key exactly; a duplicate key here would make the
            // initializer throw ArgumentException on construction.
            _callbacks = new Dictionary<string, System.Func<object, object>>
                             {
                                 { "PrivateMasterListFundType", PrivateMasterListFundType },
                                 { "Question7", Question7 },
                                 { "Question13", Question13 },
                                 { "Question20", Question20 },
                                 { "Question26_30", Question26_30 },
                                 { "Question49", Question49 },
                                 { "Question40_0", Question40_0 },
                                 { "Question40_4", Question40_4 },
                                 { "Question40_7", Question40_7 },
                                 { "Question54", Question54 },
                                 { "Question58", Question58 },
                                 { "Question59", Question59 },
                                 { "Question66", Question66 },
                                 { "Question75", Question75 },
                                 { "Question76", Question76 },
                                 { "Question65", Question65 },
                                 { "RebuildSectionsTree", RebuildSectionsTree },
                             };
        }
        /// <summary>
        /// Expects ChildItems[0] to be an ExtensibleTableQuestionViewModel; these casts are not
        /// checked, so a non-section argument or another child type ends in a
        /// NullReferenceException.
        /// </summary>
        private static object PrivateMasterListFundType(object sectionViewModelObject)
        {
            var parent = sectionViewModelObject as SectionViewModel;
            var exTable = parent.ChildItems[0] as ExtensibleTableQuestionViewModel;
            if (exTable.Items != null && exTable.Items.Count > 0)
            {
                // Row 0 is not visited and rows run up to TotalRowCount - 1; a row missing either
                // its column 1 or its column 5 cell is left unchanged.
                for (int row = 1; row < exTable.TotalRowCount; row++)
                {
                    // Where is re-evaluated over all Items for this row, and each FirstOrDefault
                    // call enumerates that filter again.
                    var filteredItems = exTable.Items.Where(x => x.Row == row);
                    var cellAssetFlag = filteredItems.FirstOrDefault(x => x.Column == 1) as TableCellViewModel;
                    var cellDidYouCalculateStatisticalYield = filteredItems.FirstOrDefault(x => x.Column == 5) as TableCellViewModel;
                    if (cellAssetFlag != null && cellDidYouCalculateStatisticalYield != null)
                    {
                        // Only a flag that parses to 1 enables column 5; an empty or whitespace
                        // flag, or any other integer such as "0", resets the cell to "False" and
                        // disables it, while non-numeric text makes int.Parse throw
                        // FormatException.
                        if (!string.IsNullOrWhiteSpace(cellAssetFlag.Value) && int.Parse(cellAssetFlag.Value) == 1)
                        {
                            cellDidYouCalculateStatisticalYield.EnabledByCallBack = true;
                        }
                        else
                        {
                            cellDidYouCalculateStatisticalYield.Value = "False";
                            cellDidYouCalculateStatisticalYield.EnabledByCallBack = false;
                        }
                    }
                }
            }
            return null;
        }
		// Hide TA list, if 'Question 7 = No'
        private static object Question7(object sectionViewModelObject)
        {
            // A null or non-section argument is ignored, but the casts of ChildItems[0] and [1]
            // are unchecked, so the section must hold a single-choice question followed by an
            // extensible table.
            var parent = sectionViewModelObject as SectionViewModel;
            if (parent != null)
            {
                var question = parent.ChildItems[0] as SingleChoiceQuestionViewModel;
                var exTable = parent.ChildItems[1] as ExtensibleTableQuestionViewModel;
                // Index 0 shows the table and every other index, for example 1, collapses it.
                exTable.CallbackVisibility = (question.CheckedIndexValue == 0) ? Visibility.Visible : Visibility.Collapsed;
            }
            return null;
        }
        
		// Hide text box, if 'Question 13 = No'
		private static object Question13(object sectionViewModelObject)
        {
            var parent = sectionViewModelObject as SectionViewModel;
            if (parent != null)
            {
                var question = parent.ChildItems[0] as SingleChoiceQuestionViewModel;
                var simpleValue = parent.ChildItems[1] as SimpleValueQuestionViewModel;
                // Same rule as Question7: only CheckedIndexValue 0 leaves the text box visible,
                // and the first two children must be these two types.
                simpleValue.CallbackVisibility = (question.CheckedIndexValue == 0) ? Visibility.Visible : Visibility.Collapsed;
            }
            return null;
        }
        
        private static object Question20(object sectionViewModelObject)
        {
            var parent = sectionViewModelObject as SectionViewModel;
            if (parent == null)
                return null;
            // Expects the fixed table as the first child; a missing section or a different child
            // type ends the callback with no change.
            var fixedTable = parent.ChildItems[0] as FixedTableQuestionViewModel;
            if (fixedTable == null)
                return null;

            // Check the down node (actualy skip 'other' one)
            for (int i = 0; i < fixedTable.TotalRowCount - 1; i++)
            {
                // Check attached dictionary element for 'other' one
                if (!fixedTable.RowHeaders[i].DictionaryElement.FieldName.Equals(Strategy.Other.Name))
                {
                    // Rows whose field name differs from Strategy.Other.Name get their column 2
                    // cell disabled and drawn as a header; matching rows keep column 2 as it was,
                    // and the last row is never visited because of the loop bound.
                    fixedTable.TableCells[i][2].EnabledByCallBack = false;
                    fixedTable.TableCells[i][2].IsHeader = true;
                }
            }
            return null;
        }

        private static object Question26_30(object sectionViewModelObject)
        {
            var parent = sectionViewModelObject as SectionViewModel;
            if (parent == null)
                return null;
            // The table is taken as the last child rather than by a fixed index, so the number of
            // questions before it does not matter.
            var fixedTable = parent.ChildItems.Last() as FixedTableQuestionViewModel;
            if (fixedTable == null)
                return null;

            // Check the down node (actualy skip 'other' one)
            for (int i = 0; i < fixedTable.TotalRowCount - 1; i++)
            {
                // DictionaryElement is tested first so the || short-circuits before
                // IsTrueIdentifyFieldName is read; rows with no element or no such field get
                // column 6 disabled and shown as a header, and the last row is skipped by the loop
                // bound.
                if (fixedTable.RowHeaders[i].DictionaryElement == null
                    || fixedTable.RowHeaders[i].DictionaryElement.IsTrueIdentifyFieldName == null)
                {
                    fixedTable.TableCells[i][6].EnabledByCallBack = false;
                    fixedTable.TableCells[i][6].IsHeader = true;
                }
            }
			return null;
        }
        
		// Hide 'Question 49' list, if question is 'No'
        private static object Question49(object sectionViewModelObject)
        {
            var parent = sectionViewModelObject as SectionViewModel;
            if (parent != null)
            {
                var question = parent.ChildItems[0] as SingleChoiceQuestionViewModel;
                var exTable = parent.ChildItems[1] as FixedTableQuestionViewModel;
                // Only CheckedIndexValue 0 shows the fixed table at ChildItems[1]; the casts are
                // unchecked.
                exTable.CallbackVisibility = (question.CheckedIndexValue == 0)
                                                 ? Visibility.Visible
                                                 : Visibility.Collapsed;
            }
            return null;
        }
        
		// Shows or hides Question 49.1, 49.2, 49.3
        private static object Question40_0(object sectionViewModelObject)
        {
            var parent = sectionViewModelObject as SectionViewModel;
            if (parent != null)
            {
                var question = parent.ChildItems[0] as SingleChoiceQuestionViewModel;
                // One value drives every later child: index 0 shows them all and any other index
                // hides them all.
                var visibility = (question.CheckedIndexValue == 0) ? Visibility.Visible : Visibility.Collapsed;
                for (int i = 1; i < parent.ChildItems.Length; i++)
                {
                    // Each of the three known types is cast to set CallbackVisibility; a child of
                    // any other type keeps its current visibility.
                    if (parent.ChildItems[i] is SimpleValueQuestionViewModel)
                        (parent.ChildItems[i] as SimpleValueQuestionViewModel).CallbackVisibility = visibility;
                    else if (parent.ChildItems[i] is SingleChoiceQuestionViewModel)
                        (parent.ChildItems[i] as SingleChoiceQuestionViewModel).CallbackVisibility = visibility;
                    else if (parent.ChildItems[i] is FixedTableQuestionViewModel)
                        (parent.ChildItems[i] as FixedTableQuestionViewModel).CallbackVisibility = visibility;
                }
            }
            return null;
        }
        
		// Shows or hides Question 49.5
        private static object Question40_4(object sectionViewModelObject)
        {
            var parent = sectionViewModelObject as SectionViewModel;
            if (parent != null)
            {
                // The controlling question sits at ChildItems[3], so the section needs at least
                // six children for the reads below.
                var question = parent.ChildItems[3] as SingleChoiceQuestionViewModel;
                // 40.5.1
                var simpleValue1 = parent.ChildItems[4] as SimpleValueQuestionViewModel;
                // CheckedIndexValue 2 shows child 4 and 1 shows child 5, so at most one is
                // visible; 0 or any other value hides both.
                simpleValue1.CallbackVisibility = (question.CheckedIndexValue == 2) ? Visibility.Visible : Visibility.Collapsed;
                // 40.6
                var simpleValue2 = parent.ChildItems[5] as SimpleValueQuestionViewModel;
                simpleValue2.CallbackVisibility = (question.CheckedIndexValue == 1) ? Visibility.Visible : Visibility.Collapsed;
            }
            return null;
        }
        
		// Shows or hides Question 49.7
        private static object Question40_7(object sectionViewModelObject)
        {
            var parent = sectionViewModelObject as SectionViewModel;
            if (parent != null)
            {
                // Reads the question at ChildItems[6]; only CheckedIndexValue 3 shows the text box
                // at ChildItems[7], while for example 2 collapses it.
                var question = parent.ChildItems[6] as SingleChoiceQuestionViewModel;
                var simpleValue = parent.ChildItems[7] as SimpleValueQuestionViewModel;
                simpleValue.CallbackVisibility = (question.CheckedIndexValue == 3) ? Visibility.Visible : Visibility.Collapsed;
            }
            return null;
        }
        
		// Question 54 - (b) is asked only after 'No' to (a)
        private static object Question54(object sectionViewModelObject)
        {
            var parent = sectionViewModelObject as SectionViewModel;
            if (parent != null)
            {
                var question = parent.ChildItems[0] as SingleChoiceQuestionViewModel;
                var exTable = parent.ChildItems[1] as FixedTableQuestionViewModel;

                // Unlike its neighbours this test uses CheckedIndexValue 1, so the table shows
                // only when the second option is chosen.
                exTable.CallbackVisibility = (question.CheckedIndexValue == 1)
                                                 ? Visibility.Visible
                                                 : Visibility.Collapsed;
            }
            return null;
        }
        
		// Question 58 - should be hidden, if 'No'
        private static object Question58(object sectionViewModelObject)
        {
            var parent = sectionViewModelObject as SectionViewModel;
            if (parent != null)
            {
                var question = parent.ChildItems[0] as SingleChoiceQuestionViewModel;
                var exTable1 = parent.ChildItems[1] as FixedTableQuestionViewModel;
                // Both tables use the same test, so they are always shown or hidden together.
                exTable1.CallbackVisibility = (question.CheckedIndexValue == 0)
                                                 ? Visibility.Visible
                                                 : Visibility.Collapsed;
                var exTable2 = parent.ChildItems[2] as FixedTableQuestionViewModel;
                exTable2.CallbackVisibility = (question.CheckedIndexValue == 0)
                                                 ? Visibility.Visible
                                                 : Visibility.Collapsed;
            }
            return null;
        }
        
		// Question 59 - should be hidden, if 'No'
        private static object Question59(object sectionViewModelObject)
        {
            var parent = sectionViewModelObject as SectionViewModel;
            if (parent != null)
            {
                var question = parent.ChildItems[0] as SingleChoiceQuestionViewModel;
                var simpleValue = parent.ChildItems[1] as SimpleValueQuestionViewModel;
                // Only CheckedIndexValue 0 shows the text box at ChildItems[1].
                simpleValue.CallbackVisibility = (question.CheckedIndexValue == 0)
                                                 ? Visibility.Visible
                                                 : Visibility.Collapsed;
            }
            return null;
        }
        
        // Question 75
        private static object Question75(object sectionViewModelObject)
        {
            var parent = sectionViewModelObject as SectionViewModel;
            if (parent != null)
            {
                var question = parent.ChildItems[0] as SingleChoiceQuestionViewModel;
                var exTable = parent.ChildItems[1] as ExtensibleTableQuestionViewModel;

                // Index 0 shows the extensible table at ChildItems[1]; any other index collapses
                // it.
                exTable.CallbackVisibility = (question.CheckedIndexValue == 0)
                                                 ? Visibility.Visible
                                                 : Visibility.Collapsed;
            }
            return null;
        }
        
        // Question 76
        private static object Question76(object sectionViewModelObject)
        {
            var parent = sectionViewModelObject as SectionViewModel;
            if (parent != null)
            {
                var question = parent.ChildItems[0] as SingleChoiceQuestionViewModel;
                var exTable = parent.ChildItems[1] as ExtensibleTableQuestionViewModel;

                // Same rule as Question75, applied to this section's extensible table.
                exTable.CallbackVisibility = (question.CheckedIndexValue == 0)
                                                 ? Visibility.Visible
                                                 : Visibility.Collapsed;
            }
            return null;
        }
        
        // Question 66 - should be hidden, if 'No'
        private static object Question66(object sectionViewModelObject)
        {
            var parent = sectionViewModelObject as SectionViewModel;
            if (parent != null)
            {
                var question = parent.ChildItems[0] as SingleChoiceQuestionViewModel;
                var simpleValue = parent.ChildItems[1] as SimpleValueQuestionViewModel;
                // Only CheckedIndexValue 0 shows the text box at ChildItems[1]; the casts are
                // unchecked.
                simpleValue.CallbackVisibility = (question.CheckedIndexValue == 0)
                                                 ? Visibility.Visible
                                                 : Visibility.Collapsed;
            }
            return null;
        }

        // Question 65
        private static object Question65(object sectionViewModelObject)
        {
            return null;
        }
		
        /// <summary>
        /// Rebuilds the tree when the report view model moves to or from the question, since only
        /// then is the callback given the report rather than a section.
        /// </summary>
        private static object RebuildSectionsTree(object reportViewModelObject)
        {
            // A section or null fails the as-cast, so nothing is rebuilt for any argument other
            // than a ReportViewModel.
            var reportViewModel = reportViewModelObject as ReportViewModel;
            if (reportViewModel != null)
            {
                reportViewModel.RebuildTree();
            }
            return null;
        }
    }
}
