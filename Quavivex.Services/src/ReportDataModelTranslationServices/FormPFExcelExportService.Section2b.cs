/*
 * Writes the Section 2b sheet of a Form PF Excel export for a hedge fund. It adds header rows and
 * the Item A rows, then calls the Item B to E writers, and finally sizes and borders the used
 * range. All steps share `excel.RowNumber` as a row cursor. Each pre-increment moves to a fresh
 * row before writing, so each writer continues from where the previous one stopped.
 */
using System;
using System.Linq;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;
using Quavivex.ReportDataModels;
using Quavivex.DataModel.Report;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public static partial class FormPFExcelExportService
    {
        public static void FormPFExcelSection2_2b(FormPFWorkSheetExcel excel)
        {
            // Columns 1 to 9 are A to I, the same span the merged header rows cover.
            for (var i = 1; i <= 9; i++)
            {
                excel.Worksheet.Column(i).Style.VerticalAlignment = ExcelVerticalAlignment.Center;
            }
            var fund = excel.Fund as HedgeFund;

            // Form PF
            excel.Worksheet.Cells[string.Format("A{0}:I{0}", ++excel.RowNumber)].MergeCells()
                .SetValue("Form PF")
                .SetStyleName(_headerStyle);
            // Section 2
            excel.Worksheet.Cells[string.Format("A{0}:I{0}", ++excel.RowNumber)].MergeCells()
                .SetValue("Section 2")
                .SetStyleName(_headerStyle);
            // Section 2b: Information about qualifying hedge funds that you advise
            excel.Worksheet.Cells[string.Format("B{0}:I{0}", ++excel.RowNumber)].MergeCells()
                .SetValue("Section 2b: Information about qualifying hedge funds that you advise")
                .SetStyleName(_headerStyle);
            // Item A: Reporting fund identifying information
            excel.Worksheet.Cells[string.Format("B{0}:I{0}", ++excel.RowNumber)].MergeCells()
                .SetValue("Item A: Reporting fund identifying information")
                .SetStyleName(_headerStyle);
            // Row 1
            excel.Worksheet.Cells[string.Format("A{0}", ++excel.RowNumber)].SetValue(excel.QuestionNumber).SetStyleName(_questionNumberStyle);
            // (a) Name of the reporting fund  -- Lookup
            excel.Worksheet.Cells[string.Format("B{0}", excel.RowNumber)].SetValue("(a) Name of the reporting fund");
            // Using a formula makes the cell show whatever `_fundNameAddress` points to, rather
            // than a copied value; `_fundIdAddress` below works the same way.
            excel.Worksheet.Cells[string.Format("C{0}:I{0}", excel.RowNumber)].MergeCells().HorizontalAlignmentCenter().Formula = _fundNameAddress;

            // (b) Private fund identification number of the reporting fund  -- Lookup
            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue("(b) Private fund identification number of the reporting fund");
            excel.Worksheet.Cells[string.Format("C{0}:I{0}", excel.RowNumber)].MergeCells().HorizontalAlignmentCenter().Formula = _fundIdAddress;

            // (c) Is qualifying
            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue("Is qualifying");
            // The dictionary entry whose Key equals `fund.IsQualifying` is formatted through its
            // `FormPFId` in the chosen dictionary style. The list validation draws its allowed
            // values from the workbook name "Boolean".
            excel.Worksheet.Cells[string.Format("C{0}:I{0}", excel.RowNumber)].MergeCells()
                .SetValue(ExcelDictionaryHelpers.GetResult(BooleanType.BooleanTypes.FirstOrDefault(x => x.Key == fund.IsQualifying), x => x.FormPFId, excel.DictionaryStyle))
                .HorizontalAlignmentCenter()
                .DataValidation.AddListDataValidation().Setup("=Boolean");

            // These run in order because each appends rows at the current `RowNumber`.
            PopulateSection2BItemB(excel);
            PopulateSection2BItemC(excel);
            PopulateSection2BItemD(excel);
            PopulateSection2BItemE(excel);

            // Auto-fit runs before widening so the extra width is not replaced. For example, an
            // auto-fitted width of 10 in column C becomes 15.
            excel.Worksheet.Cells[string.Format("A1:I{0}", excel.RowNumber)].AutoSizeFitColums();
            excel.Worksheet.Column(3).Width *= 1.5;
            excel.Worksheet.Column(4).Width *= 1.5;
            excel.Worksheet.Column(5).Width *= 1.5;
            // The border covers every row written, from 1 to the final `RowNumber`.
            excel.Worksheet.Cells[string.Format("A1:I{0}", excel.RowNumber)].SetBorder();
        }
    }
}
