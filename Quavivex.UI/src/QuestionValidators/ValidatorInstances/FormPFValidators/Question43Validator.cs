/*
 * Checks groups of four percentage rows that must each sum to 100 within 0.8, in each of the first
 * three columns. In each column, rows 1 to 4 of the first table and rows 4 to 7, 12 to 15 and 20
 * to 23 of the second table form the groups. A group whose four cells are all unparsable is
 * skipped, and the first failing group decides the message.
 */
namespace Quavivex.UI.QuestionValidators.ValidatorInstances.FormPFValidators
{
    using UI.ViewModels;
    using System;
    using System.Linq;

    internal class Question43Validator : IQuestionValidator
    {
        public string ValidateQuestion(NodeViewModel question, ReportViewModel report)
        {
            SectionViewModel section = question as SectionViewModel;
            FixedTableQuestionViewModel table1 = (FixedTableQuestionViewModel)section.ChildItems.First();
            // The column index m is the outer loop, so all four groups of column 0 are checked
            // before column 1. Indices are zero-based, so row 0 of the first table is never read.
            for (int m = 0; m < 3; ++m)
            {
                double sumOfTable1LiquidityULO = 0;
                int numberOfEmptyInputTable1LiquidityULO = 0;
                // e.g. in column 0, the cells 40, 30, 20 and an empty one sum to 90, which is off
                // by 10, so the unsecured message is returned.
                for (int i = 1; i < 5; ++i)
                {
                    double value;
                    if (!Double.TryParse(table1.TableCells[i][m].Value, out value))
                    {
                        ++numberOfEmptyInputTable1LiquidityULO;
                    }
                    sumOfTable1LiquidityULO += value;
                }
                if (0.8 <= Math.Abs(100 - sumOfTable1LiquidityULO) && 4 != numberOfEmptyInputTable1LiquidityULO)
                {
                    return "Unsecured borrowings sum should be up to 100%.";
                }
                // Fetched again for every column. The second table needs at least 24 rows and 3
                // columns, or indexing throws.
                FixedTableQuestionViewModel table2 = (FixedTableQuestionViewModel)section.ChildItems[1];
                numberOfEmptyInputTable1LiquidityULO = 0;
                sumOfTable1LiquidityULO = 0;
                for (int i = 4; i < 8; ++i)
                {
                    double value;
                    if (!Double.TryParse(table2.TableCells[i][m].Value, out value))
                    {
                        ++numberOfEmptyInputTable1LiquidityULO;
                    }
                    sumOfTable1LiquidityULO += value;
                }
                if (0.8 <= Math.Abs(100 - sumOfTable1LiquidityULO) && 4 != numberOfEmptyInputTable1LiquidityULO)
                {
                    return "Secured borrowings sum should be up to 100%.";
                }
                // Sum and counter are reset before each group, so no group carries over into the
                // next.
                numberOfEmptyInputTable1LiquidityULO = 0;
                sumOfTable1LiquidityULO = 0;
                for (int i = 12; i < 16; ++i)
                {
                    double value;
                    if (!Double.TryParse(table2.TableCells[i][m].Value, out value))
                    {
                        ++numberOfEmptyInputTable1LiquidityULO;
                    }
                    sumOfTable1LiquidityULO += value;
                }
                if (0.8 <= Math.Abs(100 - sumOfTable1LiquidityULO) && 4 != numberOfEmptyInputTable1LiquidityULO)
                {
                    return "Secured borrowings sum should be up to 100%.";
                }
                numberOfEmptyInputTable1LiquidityULO = 0;
                sumOfTable1LiquidityULO = 0;
                for (int i = 20; i < 24; ++i)
                {
                    double value;
                    if (!Double.TryParse(table2.TableCells[i][m].Value, out value))
                    {
                        ++numberOfEmptyInputTable1LiquidityULO;
                    }
                    sumOfTable1LiquidityULO += value;
                }
                if (0.8 <= Math.Abs(100 - sumOfTable1LiquidityULO) && 4 != numberOfEmptyInputTable1LiquidityULO)
                {
                    return "Secured borrowings sum should be up to 100%.";
                }
            }
            return null;
        }
    }
}
