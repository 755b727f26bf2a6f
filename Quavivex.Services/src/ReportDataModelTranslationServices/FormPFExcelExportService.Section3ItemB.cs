/*
 * Lays out a block of three numbered questions about a liquidity fund's assets on an Excel
 * worksheet. The first gives nine monthly measures, the second is a grid of product exposures
 * split into five maturity buckets, and the third lists large open positions. Everything goes
 * through the shared FormPFWorkSheetExcel object. Its RowNumber and QuestionNumber counters are
 * pre-incremented before each new row or question, so rows are written strictly top to bottom and
 * the counters end on the last row and question used. Exposure rows are filled by a local lambda
 * that reads the current row, picks at most one entry per maturity bucket from a
 * product-type-filtered sequence, and writes five centered cells. The monthly rows and the
 * large-position rows are handed to Question55PopulateSubItem and Question35Or57Populate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using OfficeOpenXml.Table.PivotTable;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public static partial class FormPFExcelExportService
    {
        /// <summary>
        /// Appends the whole Item B block below the worksheet's current RowNumber and advances
        /// QuestionNumber by exactly three, once per numbered question. For example, entering with
        /// QuestionNumber 54 numbers the questions 55, 56 and 57.
        /// </summary>
        private static void PopulateSection3ItemB(FormPFWorkSheetExcel formPFWorkSheetExcel)
        {
            // The `as` cast yields null when Fund is not a LiquidityFund instead of throwing. Only
            // the exposure grid checks for that null, through hasProductExposuresByMaturities
            // further down.
            var reportingFund = formPFWorkSheetExcel.Fund as LiquidityFund;
            // cellRange and Worksheet.Cells address the same worksheet, so the method mixes the
            // two forms freely when picking cells by A1-style address.
            var cellRange = formPFWorkSheetExcel.Worksheet.Cells;

            // Pre-incrementing before formatting the address puts the header on a fresh row. If
            // RowNumber is 10 on entry, the merged A:G header lands on row 11.
            cellRange[string.Format("A{0}:G{0}", ++formPFWorkSheetExcel.RowNumber)]
                .MergeCells()
                .SetValue("Item B. Reporting fund assets")
                .SetStyleName(_headerStyle);

            // Column A carries the question number and the question text goes into B:G of the same
            // row. So this line advances RowNumber and QuestionNumber, and the next statement
            // reuses RowNumber without incrementing it.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("A{0}", ++formPFWorkSheetExcel.RowNumber)]
                .SetValue(++formPFWorkSheetExcel.QuestionNumber)
                .SetStyleName(_questionNumberStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:G{0}", formPFWorkSheetExcel.RowNumber)]
                .MergeCells()
                .SetValue("Provide the following information for each month of the reporting period.");

            // B:D is merged and left blank so that the three month headers sit alone above columns
            // E, F and G of the rows that follow.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:D{0}", ++formPFWorkSheetExcel.RowNumber)]
                .MergeCells();
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("E{0}", formPFWorkSheetExcel.RowNumber)]
                .SetValue("1st Month")
                .SetStyleName(_columnHeaderStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("F{0}", formPFWorkSheetExcel.RowNumber)]
                .SetValue("2st Month")
                .SetStyleName(_columnHeaderStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("G{0}", formPFWorkSheetExcel.RowNumber)]
                .SetValue("3st Month")
                .SetStyleName(_columnHeaderStyle);

            // Each sub-item advances RowNumber before writing its label. The helper then receives
            // the whole sheet object, so it reads that same row number. Continuing the trace from
            // row 11, the month headers are on row 13, (a) on row 14 and (i) on row 22, provided
            // the helper leaves RowNumber unchanged.
            cellRange[string.Format("B{0}:D{0}", ++formPFWorkSheetExcel.RowNumber)]
                .MergeCells()
                .SetValue("(a)Net asset value of reporting fund as reported to current and prospective investors");
            Question55PopulateSubItem(reportingFund.NAV, formPFWorkSheetExcel);
            cellRange[string.Format("B{0}:D{0}", ++formPFWorkSheetExcel.RowNumber)]
                .MergeCells()
                .SetValue("(b) Net asset value per share of reporting fund as reported to current and prospective investors (to the nearest hundredth of a cent)");
            Question55PopulateSubItem(reportingFund.NAVPerShare, formPFWorkSheetExcel);
            // This label is long enough to need wrapping, so the row is also given HeightScale(2)
            // to make room for the wrapped text.
            cellRange[string.Format("B{0}:D{0}", ++formPFWorkSheetExcel.RowNumber)]
                .MergeCells()
                .SetValue("(c) Net asset value per share of reporting fund (to the nearest hundredth of a cent; exclude the value of any capital support agreement or similar arrangement)")
                .WrapCellsText()
                .HeightScale(2);
            Question55PopulateSubItem(reportingFund.NAVPerShareExcludingCapitalSupport, formPFWorkSheetExcel);
            cellRange[string.Format("B{0}:D{0}", ++formPFWorkSheetExcel.RowNumber)]
                .MergeCells()
                .SetValue("(d) WAM of reporting fund (in days)");
            Question55PopulateSubItem(reportingFund.WAM, formPFWorkSheetExcel);
            cellRange[string.Format("B{0}:D{0}", ++formPFWorkSheetExcel.RowNumber)]
                .MergeCells()
                .SetValue("(e) WAL of reporting fund (in days)");
            Question55PopulateSubItem(reportingFund.WAL, formPFWorkSheetExcel);
            cellRange[string.Format("B{0}:D{0}", ++formPFWorkSheetExcel.RowNumber)]
                .MergeCells()
                .SetValue("(f) 7-day gross yield of reporting fund (to the nearest hundredth of one percent)");
            Question55PopulateSubItem(reportingFund.SevenDaysGrossYield, formPFWorkSheetExcel);
            cellRange[string.Format("B{0}:D{0}", ++formPFWorkSheetExcel.RowNumber)]
                .MergeCells().MergeCells()
                .SetValue("(g) Dollar amount of the reporting fund’s assets that are daily liquid assets");
            Question55PopulateSubItem(reportingFund.DailyLiquidAssetsDollarValue, formPFWorkSheetExcel);
            cellRange[string.Format("B{0}:D{0}", ++formPFWorkSheetExcel.RowNumber)]
                .MergeCells()
                .SetValue("(h)Dollar amount of the reporting fund’s assets that are weekly liquid assets");
            Question55PopulateSubItem(reportingFund.WeeklyLiquidAssetsDollarValue, formPFWorkSheetExcel);
            cellRange[string.Format("B{0}:D{0}", ++formPFWorkSheetExcel.RowNumber)]
                .MergeCells()
                .SetValue("(i) Dollar amount of the reporting fund’s assets that have a maturity greater than 397 days");
            Question55PopulateSubItem(reportingFund.CapitalMarketAssetsDollarValue, formPFWorkSheetExcel);


            // Second numbered question: a new row, the next QuestionNumber in column A and the
            // text merged across B:G of that same row.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("A{0}", ++formPFWorkSheetExcel.RowNumber)]
                .SetValue(++formPFWorkSheetExcel.QuestionNumber)
                .SetStyleName(_questionNumberStyle);
            // The question text is built from three concatenated literals into one string, then
            // wrapped with the row height scaled by two, as for sub-item (c).
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:G{0}", formPFWorkSheetExcel.RowNumber)]
                .MergeCells()
                .SetValue("Selected product exposures by maturity for liquidity fund assets under management." +
                    "(Give the value of the reporting fund’s positions as of the data reporting date in each of the following asset classes," +
                    " divided by maturity.)")
                .WrapCellsText().HeightScale(2);

            // The five bucket headers occupy C to G in the same left-to-right order in which
            // processPeriodsThreshold writes its cells. Reordering either side would put values
            // under the wrong heading.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("C{0}", ++formPFWorkSheetExcel.RowNumber)]
                .SetValue("1 day or less")
                .SetStyleName(_columnHeaderStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("D{0}", formPFWorkSheetExcel.RowNumber)]
                .SetValue("2 days to 7 days")
                .SetStyleName(_columnHeaderStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("E{0}", formPFWorkSheetExcel.RowNumber)]
                .SetValue("8 days to 30 days")
                .SetStyleName(_columnHeaderStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("F{0}", formPFWorkSheetExcel.RowNumber)]
                .SetValue("31 days to 397 days")
                .SetStyleName(_columnHeaderStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("G{0}", formPFWorkSheetExcel.RowNumber)]
                .SetValue("Greater than 397 days")
                .SetStyleName(_columnHeaderStyle);
            // Group headers are merged across B:G and get no processPeriodsThreshold call, so no
            // values are ever written on these rows.
            cellRange[string.Format("B{0}:G{0}", ++formPFWorkSheetExcel.RowNumber)]
                .SetValue("Sovereign bonds and municipal bonds")
                .SetStyleName(_subQuestionStyle).MergeCells();

            // Fills columns C to G of the current row from one product type's exposures. It
            // captures formPFWorkSheetExcel and reads RowNumber at call time without changing it,
            // so each call must come after the ++RowNumber of its label row. Otherwise it would
            // overwrite the previous row's values.
            Action<IEnumerable<ProductExposuresByMaturities>> processPeriodsThreshold = productExposuresByMaturities =>
            {
                // Every bucket starts as null, so a bucket with no matching entry, or a null input
                // sequence, ends up as an empty cell rather than a value.
                ProductExposuresByMaturities period1DayOrLess = null;
                ProductExposuresByMaturities period2To7Days = null;
                ProductExposuresByMaturities period8To30Days = null;
                ProductExposuresByMaturities period31To397Days = null;
                ProductExposuresByMaturities periodMoreThan397Days = null;

                // A null argument is how callers signal that the fund has no exposure data. In
                // that case all five lookups are skipped and the row gets five empty cells.
                if (productExposuresByMaturities != null)
                {
                    // SingleOrDefault returns null when no entry has this period and throws
                    // InvalidOperationException when two or more do. The filtered sequence must
                    // therefore hold at most one entry per period for each product type. The x !=
                    // null test skips null list entries so that reading Period cannot fail on
                    // them.
                    period1DayOrLess = productExposuresByMaturities
                        .SingleOrDefault(x => x != null && x.Period == LiquidityPeriodThreshold.Period1DayOrLess);
                    period2To7Days = productExposuresByMaturities
                        .SingleOrDefault(x => x != null && x.Period == LiquidityPeriodThreshold.Period2To7Days);
                    period8To30Days = productExposuresByMaturities
                        .SingleOrDefault(x => x != null && x.Period == LiquidityPeriodThreshold.Period8To30Days);
                    period31To397Days = productExposuresByMaturities
                        .SingleOrDefault(x => x != null && x.Period == LiquidityPeriodThreshold.Period31To397Days);
                    periodMoreThan397Days = productExposuresByMaturities
                        .SingleOrDefault(x => x != null && x.Period == LiquidityPeriodThreshold.PeriodMoreThan397Days);
                }

                // Each found entry's Value is written as its ToString text, not as a number.
                // Missing buckets get an empty string. All five cells are centered whether or not
                // they hold a value.
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("C{0}", formPFWorkSheetExcel.RowNumber)]
                    .HorizontalAlignmentCenter()
                    .SetValue(period1DayOrLess != null ? period1DayOrLess.Value.ToString() : "");
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("D{0}", formPFWorkSheetExcel.RowNumber)]
                    .HorizontalAlignmentCenter()
                    .SetValue(period2To7Days != null ? period2To7Days.Value.ToString() : "");
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("E{0}", formPFWorkSheetExcel.RowNumber)]
                    .HorizontalAlignmentCenter()
                    .SetValue(period8To30Days != null ? period8To30Days.Value.ToString() : "");
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("F{0}", formPFWorkSheetExcel.RowNumber)]
                    .HorizontalAlignmentCenter()
                    .SetValue(period31To397Days != null ? period31To397Days.Value.ToString() : "");
                formPFWorkSheetExcel.Worksheet.Cells[string.Format("G{0}", formPFWorkSheetExcel.RowNumber)]
                    .HorizontalAlignmentCenter()
                    .SetValue(periodMoreThan397Days != null ? periodMoreThan397Days.Value.ToString() : "");
            };

            // Evaluated once and reused for every exposure row below. When the fund is null or has
            // no exposure list, each call passes null, and the grid is still drawn with its labels
            // but with blank values.
            var hasProductExposuresByMaturities = reportingFund != null
                && reportingFund.ProductExposuresByMaturities != null;
            // Instrument labels go into column B alone, unmerged, because columns C to G of the
            // same row receive the bucket values written by processPeriodsThreshold.
            cellRange[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
                .SetValue("U.S. treasury securities")
                .SetStyleName(_rightAlignmentQuestionStyle);
            // The Where filter is lazy, so it is evaluated again in each SingleOrDefault inside
            // the lambda. That means five passes over the list per instrument row. Each row is
            // selected only by its product type.
            processPeriodsThreshold(hasProductExposuresByMaturities
                ? reportingFund.ProductExposuresByMaturities
                .Where(IsSovereignBondsUSTreasury)
                : null);
            // Each instrument row repeats the same pattern, differing only in the label and the
            // predicate passed to Where. Adding a row means adding both, in that order, so the
            // lambda writes onto the label's row.
            cellRange[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
                .SetValue("Agency securities")
                .SetStyleName(_rightAlignmentQuestionStyle);
            processPeriodsThreshold(hasProductExposuresByMaturities
                ? reportingFund.ProductExposuresByMaturities
                .Where(IsSovereignBondsAgencySecurities)
                : null);
            cellRange[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
                .SetValue("GSE bonds")
                .SetStyleName(_rightAlignmentQuestionStyle);
            processPeriodsThreshold(hasProductExposuresByMaturities
                ? reportingFund.ProductExposuresByMaturities
                .Where(IsSovereignBondsGSEBonds)
                : null);
            cellRange[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
                .SetValue("Sovereign bonds issued by G10 countries other than the U.S.")
                .SetStyleName(_rightAlignmentQuestionStyle);
            processPeriodsThreshold(hasProductExposuresByMaturities
                ? reportingFund.ProductExposuresByMaturities
                .Where(IsSovereignBondsNonUSG10Countries)
                : null);
            cellRange[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
                .SetValue("Other sovereign bonds (including supranational bonds)")
                .SetStyleName(_rightAlignmentQuestionStyle);
            processPeriodsThreshold(hasProductExposuresByMaturities
                ? reportingFund.ProductExposuresByMaturities
                .Where(IsSovereignBondsOther)
                : null);
            cellRange[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
                .SetValue("U.S. state and local bonds")
                .SetStyleName(_rightAlignmentQuestionStyle);
            processPeriodsThreshold(hasProductExposuresByMaturities
                ? reportingFund.ProductExposuresByMaturities
                .Where(IsSovereignBondsLocal)
                : null);

            // Second group header. The rows under it use the IsInstrumentsUS* predicates, distinct
            // from the sovereign predicates above.
            cellRange[string.Format("B{0}:G{0}", ++formPFWorkSheetExcel.RowNumber)]
                .MergeCells()
                .SetValue("Instruments issued by U.S. financial institutions")
                .SetStyleName(_subQuestionStyle);
            cellRange[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
                .SetValue("Unsecured commercial paper")
                .SetStyleName(_rightAlignmentQuestionStyle);
            processPeriodsThreshold(hasProductExposuresByMaturities
                ? reportingFund.ProductExposuresByMaturities
                .Where(IsInstrumentsUSUnsecured)
                : null);
            cellRange[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
                .SetValue("ABCP")
                .SetStyleName(_rightAlignmentQuestionStyle);
            processPeriodsThreshold(hasProductExposuresByMaturities
                ? reportingFund.ProductExposuresByMaturities
                .Where(IsInstrumentsUSABCP)
                : null);
            cellRange[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
                .SetValue("ABS and structured products other than ABCP")
                .SetStyleName(_rightAlignmentQuestionStyle);
            processPeriodsThreshold(hasProductExposuresByMaturities
                ? reportingFund.ProductExposuresByMaturities
                .Where(IsInstrumentsUSABS)
                : null);
            cellRange[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
                .SetValue("Certificates of deposit")
                .SetStyleName(_rightAlignmentQuestionStyle);
            processPeriodsThreshold(hasProductExposuresByMaturities
                ? reportingFund.ProductExposuresByMaturities
                .Where(IsInstrumentsUSCD)
                : null);
            cellRange[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
                .SetValue("Floating rate notes")
                .SetStyleName(_rightAlignmentQuestionStyle);
            processPeriodsThreshold(hasProductExposuresByMaturities
                ? reportingFund.ProductExposuresByMaturities
                .Where(IsInstrumentsUSFloating)
                : null);
            // The three repo rows are split by the kind of asset purchased. Each has its own
            // predicate, so one exposure entry can only land in the row whose predicate accepts
            // it.
            cellRange[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
                .SetValue("Repos:Where assets purchased are U.S. treasury securities or agency securities")
                .SetStyleName(_rightAlignmentQuestionStyle);
            processPeriodsThreshold(hasProductExposuresByMaturities
                ? reportingFund.ProductExposuresByMaturities
                .Where(IsInstrumentsUSReposUSTreasury)
                : null);
            cellRange[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
                .SetValue("Repos:Where assets purchased are corporate bonds that are investment grade")
                .SetStyleName(_rightAlignmentQuestionStyle);
            processPeriodsThreshold(hasProductExposuresByMaturities
                ? reportingFund.ProductExposuresByMaturities
                .Where(IsInstrumentsUSReposBonds)
                : null);
            cellRange[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
                .SetValue("Repos:Where other assets are purchased")
                .SetStyleName(_rightAlignmentQuestionStyle);
            processPeriodsThreshold(hasProductExposuresByMaturities
                ? reportingFund.ProductExposuresByMaturities
                .Where(IsInstrumentsUSReposOther)
                : null);

            // Rows with the same label in different groups are told apart only by their product
            // type. For example, unsecured commercial paper appears under several groups, each
            // with its own product type.
            cellRange[string.Format("B{0}:G{0}", ++formPFWorkSheetExcel.RowNumber)]
                .MergeCells()
                .SetValue("Instruments issued by companies organized in the U.S. (other than U.S. financial institutions)")
                .SetStyleName(_subQuestionStyle);
            // Under this group the rows use the IsInstrumentsOther* predicates, so data filed
            // under the U.S. financial institution predicates does not appear here.
            cellRange[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
                .SetValue("Unsecured commercial paper")
                .SetStyleName(_rightAlignmentQuestionStyle);
            processPeriodsThreshold(hasProductExposuresByMaturities
                 ? reportingFund.ProductExposuresByMaturities
                 .Where(IsInstrumentsOtherUnsecured)
                 : null);
            cellRange[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
                .SetValue("Corporate bonds (other than unsecured commercial paper), loans, ABS, structured products and repos, combined")
                .SetStyleName(_rightAlignmentQuestionStyle);
            processPeriodsThreshold(hasProductExposuresByMaturities
                ? reportingFund.ProductExposuresByMaturities
                .Where(IsInstrumentsOtherBonds)
                : null);

            // This group mirrors the U.S. financial institution rows label for label but filters
            // with the IsInstrumentsNon* predicates.
            cellRange[string.Format("B{0}:G{0}", ++formPFWorkSheetExcel.RowNumber)]
                .MergeCells()
                .SetValue("Instruments issued by non-U.S. financial institutions")
                .SetStyleName(_subQuestionStyle);
            cellRange[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
                .SetValue("Unsecured commercial paper")
                .SetStyleName(_rightAlignmentQuestionStyle);
            processPeriodsThreshold(hasProductExposuresByMaturities
                ? reportingFund.ProductExposuresByMaturities
                .Where(IsInstrumentsNonUnsecured)
                : null);
            cellRange[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
                .SetValue("ABCP")
                .SetStyleName(_rightAlignmentQuestionStyle);
            processPeriodsThreshold(hasProductExposuresByMaturities
                ? reportingFund.ProductExposuresByMaturities
                .Where(IsInstrumentsNonABCP)
                : null);
            cellRange[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
                .SetValue("ABS and structured products other than ABCP")
                .SetStyleName(_rightAlignmentQuestionStyle);
            processPeriodsThreshold(hasProductExposuresByMaturities
                ? reportingFund.ProductExposuresByMaturities
                .Where(IsInstrumentsNonABS)
                : null);
            cellRange[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
                .SetValue("Certificates of deposit")
                .SetStyleName(_rightAlignmentQuestionStyle);
            processPeriodsThreshold(hasProductExposuresByMaturities
                ? reportingFund.ProductExposuresByMaturities
                .Where(IsInstrumentsNonCD)
                : null);
            cellRange[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
                .SetValue("Floating rate notes")
                .SetStyleName(_rightAlignmentQuestionStyle);
            processPeriodsThreshold(hasProductExposuresByMaturities
                ? reportingFund.ProductExposuresByMaturities
                .Where(IsInstrumentsNonFloating)
                : null);
            cellRange[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
                .SetValue("Repos:Where assets purchased are U.S. treasury securities or agency securities")
                .SetStyleName(_rightAlignmentQuestionStyle);
            processPeriodsThreshold(hasProductExposuresByMaturities
                ? reportingFund.ProductExposuresByMaturities
                .Where(IsInstrumentsNonReposUSTreasury)
                : null);
            cellRange[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
                .SetValue("Repos:Where assets purchased are corporate bonds that are investment grade")
                .SetStyleName(_rightAlignmentQuestionStyle);
            processPeriodsThreshold(hasProductExposuresByMaturities
                ? reportingFund.ProductExposuresByMaturities
                .Where(IsInstrumentsNonReposBonds)
                : null);
            cellRange[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
                .SetValue("Repos:Where other assets are purchased")
                .SetStyleName(_rightAlignmentQuestionStyle);
            processPeriodsThreshold(hasProductExposuresByMaturities
                ? reportingFund.ProductExposuresByMaturities
                .Where(IsInstrumentsNonReposOther)
                : null);



            // This group has two rows like the U.S. company group, here backed by the
            // IsInstrumentsOut* predicates.
            cellRange[string.Format("B{0}:G{0}", ++formPFWorkSheetExcel.RowNumber)]
                .MergeCells()
                .SetValue("Instruments issued by companies organized outside the U.S. (other than non-U.S. financial institutions)")
                .SetStyleName(_subQuestionStyle);
            cellRange[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
                .SetValue("Unsecured commercial paper")
                .SetStyleName(_rightAlignmentQuestionStyle);
            processPeriodsThreshold(hasProductExposuresByMaturities
                ? reportingFund.ProductExposuresByMaturities
                .Where(IsInstrumentsOutUnsecured)
                : null);
            cellRange[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
                .SetValue("Corporate bonds (other than unsecured commercial paper), loans, ABS, structured products and repos, combined")
                .SetStyleName(_rightAlignmentQuestionStyle);
            processPeriodsThreshold(hasProductExposuresByMaturities
                ? reportingFund.ProductExposuresByMaturities
                .Where(IsInstrumentsOutBonds)
                : null);

            // Final group of the grid. Its three rows use the IsOtherInstruments* predicates and
            // follow the same label-then-values order.
            cellRange[string.Format("B{0}:G{0}", ++formPFWorkSheetExcel.RowNumber)]
                .MergeCells()
                .SetValue("Other instruments")
                .SetStyleName(_subQuestionStyle);
            cellRange[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
                .SetValue("Investments in money market funds")
                .SetStyleName(_rightAlignmentQuestionStyle);
            processPeriodsThreshold(hasProductExposuresByMaturities
                ? reportingFund.ProductExposuresByMaturities
                .Where(IsOtherInstrumentsMoneyMarket)
                : null);
            cellRange[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
                .SetValue("Investments in liquidity funds")
                .SetStyleName(_rightAlignmentQuestionStyle);
            processPeriodsThreshold(hasProductExposuresByMaturities
                ? reportingFund.ProductExposuresByMaturities
                .Where(IsOtherInstrumentsLiquidity)
                : null);
            // Last exposure row. After it, RowNumber points at this row, and the next question
            // starts on the row below.
            cellRange[string.Format("B{0}", ++formPFWorkSheetExcel.RowNumber)]
                .SetValue("Cash and cash equivalents (other than instruments covered by another category above)")
                .SetStyleName(_rightAlignmentQuestionStyle);
            processPeriodsThreshold(hasProductExposuresByMaturities
                ? reportingFund.ProductExposuresByMaturities
                .Where(IsOtherInstrumentsCash)
                : null);


            // Third numbered question, laid out like the other two: number in column A, text
            // merged across B:G on the same row.
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("A{0}", ++formPFWorkSheetExcel.RowNumber)]
                .SetValue(++formPFWorkSheetExcel.QuestionNumber)
                .SetStyleName(_questionNumberStyle);
            formPFWorkSheetExcel.Worksheet.Cells[string.Format("B{0}:G{0}", formPFWorkSheetExcel.RowNumber)]
                .MergeCells()
                .SetValue("For each open position of the reporting fund that represents 5% or more of the reporting fund’s net asset value, provide the information requested below.");
            // Hands over the three monthly position lists in month order along with the sheet
            // object and a null final argument. How many rows follow, and where RowNumber ends, is
            // up to the helper.
            Question35Or57Populate(reportingFund.LargestPositionExposuresFirstMonth
                , reportingFund.LargestPositionExposuresSecondMonth
                , reportingFund.LargestPositionExposuresThirdMonth
                , formPFWorkSheetExcel
                , null);
        }
    }
}
