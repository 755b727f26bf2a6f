/*
 * Builds a Form PF Excel workbook for a fund by adding a "Section1(b)" worksheet and then a
 * "Dictionary" worksheet. The section writes three header rows and then Items A, B and C. Each
 * step shares one FormPFWorkSheetExcel context, and its RowNumber and QuestionNumber move forward
 * as rows are written, so each step continues where the previous one stopped. After the items, the
 * used range A1:G{last row} is auto-sized, widened and bordered. Answer cells get drop-down list
 * validation that points to formulas such as "=FundType" and "=Boolean".
 */
using System;
using System.Collections.Generic;
using Quavivex.DataModel;
using OfficeOpenXml;
using OfficeOpenXml.DataValidation;
using OfficeOpenXml.Style;
using Quavivex.DataModel.Dictionaries;
using System.Linq;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public static partial class FormPFExcelExportService
    {
        /// <summary>
        /// Question numbering starts at 5, so Item A labels its questions 5, 6 and 7 in turn. This
        /// matches the "Question 7(a)" reference in the parallel fund text.
        /// </summary>
        public static void GenerateFormPFExcelOtherFund(ExcelPackage package, Fund fund, DictionaryStyleEnum style = DictionaryStyleEnum.ValueStyle)
        {
            FormPFExcelSection1_1b(new FormPFWorkSheetExcel
                                    {
                                        DictionaryStyle = style,
                                        Worksheet = package.Workbook.Worksheets.Add("Section1(b)"),
                                        Fund = fund,
                                        QuestionNumber = 5
                                    });

            // The dictionary sheet is added after the section sheet, so it comes second in the
            // workbook's sheet order.
            GenerateFormPFDictionaries(package.Workbook.Worksheets.Add("Dictionary"), package.Workbook, style);
        }

        internal static void FormPFExcelSection1_1b(FormPFWorkSheetExcel excel)
        {
            // Columns 1 to 7 are A to G, the same span that every merged header row covers.
            for (int i = 1; i <= 7; i++)
            {
                excel.Worksheet.Column(i).Style.VerticalAlignment = ExcelVerticalAlignment.Center;
            }

            // Pre-incrementing RowNumber before each write puts each header on its own new row, so
            // the three headers take three consecutive rows.
            excel.Worksheet
                .Cells[string.Format("A{0}:G{0}", ++excel.RowNumber)]
                .MergeCells().SetValue("Form PF")
                .SetStyleName(_headerStyle);


            excel.Worksheet
                .Cells[string.Format("A{0}:G{0}", ++excel.RowNumber)]
                .MergeCells().SetValue("Section 1")
                .SetStyleName(_headerStyle);

            excel.Worksheet
                .Cells[string.Format("A{0}:G{0}", ++excel.RowNumber)]
                .MergeCells().SetValue("Section 1b: Information about the private funds that you advise.")
                .SetStyleName(_headerStyle);

            // These calls must stay in this order, because each item starts at the RowNumber and
            // QuestionNumber that the previous item left behind.
            PopulateSection1BItemA(excel);
            PopulateSection1BItemB(excel);
            PopulateSection1BItemC(excel);

            // Auto-fit runs before the widening below, so the multipliers scale the fitted widths.
            // For example, a fitted column B width of 10 becomes 30.
            excel.Worksheet.Cells[string.Format("A1:G{0}", excel.RowNumber)].AutoSizeFitColums();

            excel.Worksheet.Column(2).Width = excel.Worksheet.Column(2).Width * 3;
            excel.Worksheet.Column(3).Width = excel.Worksheet.Column(3).Width * 3;
            excel.Worksheet.Column(4).Width = excel.Worksheet.Column(4).Width * 2;
            excel.Worksheet.Column(5).Width = excel.Worksheet.Column(5).Width * 2;
            excel.Worksheet.Column(7).Width = excel.Worksheet.Column(7).Width * 3;

            // The border is drawn last, so it covers every row that the items wrote.
            excel.Worksheet.Cells[string.Format("A1:G{0}", excel.RowNumber)].SetBorder();
        }

        private static void PopulateSection1BItemA(FormPFWorkSheetExcel excel)
        {
            excel.Worksheet
                .Cells[string.Format("A{0}:G{0}", ++excel.RowNumber)]
                .MergeCells().SetValue("Item A. Reporting fund identifying and operational information")
                .SetStyleName(_headerStyle);

            // The cast gives null when the fund is not a PrivateFund. In that case the check below
            // skips the Fund Type row.
            var fund = excel.Fund as PrivateFund;

            //if fund type is not specified
            if (fund != null && !(fund is HedgeFund) && !(fund is LiquidityFund) && !(fund is PrivateEquityFund))
            {
                excel.Worksheet
                    .Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)]
                    .MergeCells().SetValue("Fund Type");

                // Finds the dictionary entry whose FormPFId matches the fund's type and renders it
                // according to DictionaryStyle. The same cell then gets a FundType drop-down.
                excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)]
                    .MergeCells()
                    .SetValue(FundType.FormPFPrivateFundTypes.FirstOrDefault(x => x.FormPFId == fund.FundType.FormPFId).GetResult(x => x.FormPFId,excel.DictionaryStyle))
                    .HorizontalAlignmentCenter()
                    .DataValidation.AddListDataValidation().Setup("=FundType");
            }

            // Each question follows the same layout: the number in column A, the label merged over
            // B:D, and the answer merged over E:G.
            excel.Worksheet.Cells[string.Format("A{0}", ++excel.RowNumber)].SetValue(excel.QuestionNumber).SetStyleName(_questionNumberStyle);
            excel.Worksheet.Cells[string.Format("B{0}:D{0}", excel.RowNumber)].SetValue("(a) Name of the reporting fund").MergeCells();
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].SetValue(fund.FundName).MergeCells().HorizontalAlignmentCenter();

            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)]
                .SetValue("(b) Private fund identification number of the reporting fund")
                .MergeCells();
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].SetValue(fund.FundID).MergeCells().HorizontalAlignmentCenter();

            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)]
                .SetValue("(c) NFA identification number of the reporting fund, if applicable")
                .MergeCells();
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].SetValue(fund.NFAFirmID).MergeCells().HorizontalAlignmentCenter();

            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)]
                .SetValue("(d) LEI of the reporting fund, if applicable")
                .MergeCells();
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].SetValue(fund.LEI).MergeCells().HorizontalAlignmentCenter();

            // QuestionNumber is incremented before it is written, so a value of 5 left by the
            // previous question is shown here as 6.
            excel.Worksheet.Cells[string.Format("A{0}", ++excel.RowNumber)].SetValue(++excel.QuestionNumber).SetStyleName(_questionNumberStyle);

            var cell = excel.Worksheet.Cells[string.Format("B{0}:D{0}", excel.RowNumber)];

            cell.MergeCells().SetValue("Check “yes” below if the reporting fund is the master fund of a master-feeder arrangement and you are reporting for all of the funds in the master-feeder arrangement on an aggregated basis. Otherwise, check no.”").WrapCellsText().HeightScale(3);

            // Looks up the Boolean dictionary entry whose Key equals IsMasterFund, renders it in
            // the chosen style, and adds a Boolean drop-down.
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].MergeCells()
                .SetValue(fund.IsMasterFund)
                .SetValue(BooleanType.BooleanTypes.FirstOrDefault(x => x.Key == fund.IsMasterFund).GetResult(x => x.FormPFId,excel.DictionaryStyle))
                .HorizontalAlignmentCenter()
                .DataValidation.AddListDataValidation().Setup("=Boolean");

            // QuestionNumber moves from 6 to 7 here, which is the parallel fund structure
            // question.
            excel.Worksheet.Cells[string.Format("A{0}", ++excel.RowNumber)].SetValue(++excel.QuestionNumber).SetStyleName(_questionNumberStyle);

            excel.Worksheet.Cells[string.Format("B{0}:D{0}", excel.RowNumber)]
                .MergeCells()
                .SetValue("(a) Check “yes” below if the reporting fund is the largest fund in a parallel fund structure and you are reporting for all of the funds in the structure on an aggregated basis. Otherwise, check “no.” (If you responded “yes” to Question 7(a), complete (b) through (e) below for each other parallel fund in the parallel fund structure.)").WrapCellsText().HeightScale(4);
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].MergeCells()
                .SetValue(BooleanType.BooleanTypes.FirstOrDefault(x => x.Key == fund.IsParallelFundsAggregated).GetResult(x => x.FormPFId, excel.DictionaryStyle))
                .HorizontalAlignmentCenter()
                .DataValidation.AddListDataValidation().Setup("=Boolean");

            // Header row for the parallel fund table: items (b) to (e) go one per column from B to
            // E, and the CFTC flag is merged over F:G.
            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue("(b) Name of the parallel fund").SetStyleName(_columnHeaderStyle).HeightScale(2).WrapCellsText();
            excel.Worksheet.Cells[string.Format("C{0}", excel.RowNumber)].SetValue("(c) Private fund identification number").SetStyleName(_columnHeaderStyle).WrapCellsText();
            excel.Worksheet.Cells[string.Format("D{0}", excel.RowNumber)].SetValue("(d) NFA identification number, if applicable").SetStyleName(_columnHeaderStyle).WrapCellsText();
            excel.Worksheet.Cells[string.Format("E{0}", excel.RowNumber)].SetValue("(e) LEI of the parallel fund, if applicable").SetStyleName(_columnHeaderStyle).WrapCellsText();
            excel.Worksheet.Cells[string.Format("F{0}:G{0}", excel.RowNumber)].MergeCells().SetValue("Is CFTC fund").SetStyleName(_columnHeaderStyle);

            // The index starts at 0 and is advanced by the while condition, so the table gets one
            // row for each entry in ParallelFunds.
            int i = 0;
            // A do-while always writes at least one row. When ParallelFunds is null or empty, a
            // single blank row with its drop-down is still produced. With three parallel funds, i
            // runs 0, 1, 2 and gives three rows.
            do
            {
                // If the fund is not aggregated, this is null even though ParallelFunds has
                // entries. The loop still writes one row per entry, but those rows stay blank.
                var parallelFund = fund.IsParallelFundsAggregated && fund.ParallelFunds != null && fund.ParallelFunds.Length > i ? fund.ParallelFunds[i] : null;

                excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue(fund.IsParallelFundsAggregated && parallelFund != null ? parallelFund.FundName : null).HorizontalAlignmentCenter();
                excel.Worksheet.Cells[string.Format("C{0}", excel.RowNumber)].SetValue(fund.IsParallelFundsAggregated && parallelFund != null ? parallelFund.FundID: null).HorizontalAlignmentCenter();
                excel.Worksheet.Cells[string.Format("D{0}", excel.RowNumber)].SetValue(fund.IsParallelFundsAggregated && parallelFund != null ? parallelFund.NFAFirmID : null).HorizontalAlignmentCenter();
                excel.Worksheet.Cells[string.Format("E{0}", excel.RowNumber)].SetValue(fund.IsParallelFundsAggregated && parallelFund != null ? parallelFund.LEI : null).HorizontalAlignmentCenter();
                // The CFTC flag is rendered through the Boolean dictionary, like the other yes/no
                // answers, and the cell always gets the Boolean drop-down, even when it is left
                // empty.
                excel.Worksheet.Cells[string.Format("F{0}:G{0}", excel.RowNumber)].MergeCells()
                    .SetValue(fund.IsParallelFundsAggregated && parallelFund != null ? (BooleanType.BooleanTypes.FirstOrDefault(x => x.Key == parallelFund.CFTCFund)).GetResult(x => x.FormPFId, excel.DictionaryStyle) : null)
                    .HorizontalAlignmentCenter()
                    .DataValidation.AddListDataValidation().Setup("=Boolean");
            }
            while (fund.ParallelFunds != null && fund.ParallelFunds.Length > ++i);
        }
    }
}
