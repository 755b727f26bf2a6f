/*
 * Writes three blocks of a Form PF worksheet: the fund performance table for Item C, and the two
 * halves of a table of long, short and third-measure exposures by asset class. Every method writes
 * into the same FormPFWorkSheetExcel, and its RowNumber field acts as a shared row cursor. Each
 * label row moves the cursor down with a pre-increment, and the helpers called after it fill the
 * row the cursor already points at. The order of calls therefore fixes the worksheet layout, and
 * each table must be written straight after its caller has placed the cursor on the row above.
 */
using System;
using System.Linq;
using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;
using Quavivex.DataModel.Report;
using Quavivex.ReportDataModels;
using Newtonsoft.Json;
using OfficeOpenXml.Style;
using AssetClass = Quavivex.DataModel.Dictionaries.AssetClass;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public static partial class FormPFExcelExportService
    {
        /// <summary>
        /// Writes the Item C block. It takes 20 rows in all: a section header, a numbered question
        /// row, a column header row, and 17 period rows (a) to (q). Each period row gets its label
        /// in B:D, and then PopulatePeriodPerformance fills E:G on the same row.
        /// </summary>
        private static void PopulateSection1BItemC(FormPFWorkSheetExcel excel)
        {
            // The pre-increment moves the cursor to a fresh row before anything is written. Every
            // later row in this method follows the same rule, so RowNumber always ends on the last
            // row written.
            excel.Worksheet.Cells[string.Format("A{0}:G{0}", ++excel.RowNumber)].MergeCells()
                .SetValue("Item C. Reporting fund performance").SetStyleName(_headerStyle);

            // QuestionNumber is shared across sections. Incrementing it here gives this question
            // the next number after whatever section was written before.
            excel.Worksheet.Cells[string.Format("A{0}", ++excel.RowNumber)].SetValue(++excel.QuestionNumber).SetStyleName(_questionNumberStyle);
            // No increment here, so the question text shares the row of the number written in
            // column A.
            excel.Worksheet.Cells[string.Format("B{0}:G{0}", excel.RowNumber)].MergeCells()
                .SetValue(
                    "Provide the reporting fund’s gross and net performance, as reported to current and prospective investors (or, if calculated for other purposes but not reported to investors, as so calculated)")
                .WrapCellsText()
                .HeightScale(2);
            // Blanks out B:D on the header row, so that only columns E to G carry headings above
            // the period values.
            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells();

            // E, F and G hold the date, gross and net values that PopulatePeriodPerformance writes
            // on each period row below.
            excel.Worksheet.Cells[string.Format("E{0}", excel.RowNumber)].SetValue("Last day of fiscal period")
                .SetStyleName(_columnHeaderStyle)
                .WrapCellsText();
            excel.Worksheet.Cells[string.Format("F{0}", excel.RowNumber)].SetValue("Gross performance")
                .SetStyleName(_columnHeaderStyle);
            excel.Worksheet.Cells[string.Format("G{0}", excel.RowNumber)]
                .SetValue("Net of management fees and incentive fees and allocations")
                .SetStyleName(_columnHeaderStyle)
                .HeightScale(2)
                .WrapCellsText();

            // Each label row advances the cursor, and the following PopulatePeriodPerformance call
            // writes on that same row. Swapping the two calls would put the values on the previous
            // row.
            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("(a) 1st month of reporting fund’s fiscal year");
            // If the fund has no entry for this period, the call writes nothing and the row keeps
            // only its label.
            PopulatePeriodPerformance(excel, PerformancePeriodType.FirstMonth);

            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("(b) 2nd month of reporting fund’s fiscal year");
            PopulatePeriodPerformance(excel, PerformancePeriodType.SecondMonth);

            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("(c) 3rd month of reporting fund’s fiscal year");
            PopulatePeriodPerformance(excel, PerformancePeriodType.ThirdMonth);

            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("(d) First quarter");
            PopulatePeriodPerformance(excel, PerformancePeriodType.FirstQuarter);

            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("(e) 4th month of reporting fund’s fiscal year");
            PopulatePeriodPerformance(excel, PerformancePeriodType.FourthMonth);

            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("(f) 5th month of reporting fund’s fiscal year");
            PopulatePeriodPerformance(excel, PerformancePeriodType.FifthMonth);

            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("(g) 6th month of reporting fund’s fiscal year");
            PopulatePeriodPerformance(excel, PerformancePeriodType.SixthMonth);

            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("(h) Second quarter");
            PopulatePeriodPerformance(excel, PerformancePeriodType.SecondQuarter);

            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("(i) 7th month of reporting fund’s fiscal year");
            PopulatePeriodPerformance(excel, PerformancePeriodType.SeventhMonth);

            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("(j) 8th month of reporting fund’s fiscal year");
            PopulatePeriodPerformance(excel, PerformancePeriodType.EighthMonth);

            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("(k) 9th month of reporting fund’s fiscal year");
            PopulatePeriodPerformance(excel, PerformancePeriodType.NinthMonth);

            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("(l) Third quarter");
            PopulatePeriodPerformance(excel, PerformancePeriodType.ThirdQuarter);

            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("(m) 10th month of reporting fund’s fiscal year");
            PopulatePeriodPerformance(excel, PerformancePeriodType.TenthMonth);

            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("(n) 11th month of reporting fund’s fiscal year");
            PopulatePeriodPerformance(excel, PerformancePeriodType.EleventhMonth);

            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("(o) 12th month of reporting fund’s fiscal year");
            PopulatePeriodPerformance(excel, PerformancePeriodType.TwelfthMonth);

            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("(p) Fourth quarter");
            PopulatePeriodPerformance(excel, PerformancePeriodType.FourthQuarter);

            // The last row holds the whole-year figure, using the Year period type rather than a
            // month or quarter.
            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("(q) Reporting fund’s most recently completed fiscal year");
            PopulatePeriodPerformance(excel, PerformancePeriodType.Year);

        }

        /// <summary>
        /// Fills columns E, F and G of the current row with the first performance record whose
        /// PeriodType equals the given period. It never moves RowNumber. It returns without writing
        /// if the fund is not a PrivateFund, if its PeriodPerformances list is null, or if no
        /// record matches. In each of those cases the cells stay empty.
        /// </summary>
        private static void PopulatePeriodPerformance(FormPFWorkSheetExcel excel, PerformancePeriodType period)
        {
            // The as cast yields null for any fund that is not a PrivateFund, so the null check
            // below covers both a missing fund and a fund of another type.
            var priv = excel.Fund as PrivateFund;
            if (priv == null || priv.PeriodPerformances == null)
                return;
            // Null entries in the list are skipped. If two records share a PeriodType, only the
            // first in list order is shown.
            var tperowmance = priv.PeriodPerformances.FirstOrDefault(t => t!=null && t.PeriodType.Equals(period));

            if (tperowmance == null)
                return;
            // ToShortDateString formats the date with the current thread culture, so the text in
            // column E depends on the culture the export runs under.
            excel.Worksheet.Cells[string.Format("E{0}", excel.RowNumber)].SetValue(tperowmance.PeriodLastFiscalDate.ToShortDateString())
                .HorizontalAlignmentCenter();
            // Gross and net values are written as they are stored, with no rounding or formatting
            // applied here.
            excel.Worksheet.Cells[string.Format("F{0}", excel.RowNumber)].SetValue(tperowmance.GrossPerformance)
                .HorizontalAlignmentCenter();
            excel.Worksheet.Cells[string.Format("G{0}", excel.RowNumber)]
                .SetValue(tperowmance.PerformanceNetOfManagementAndIncentiveFeesAndAllocations)
                .HorizontalAlignmentCenter();
        }


        /// <summary>
        /// Writes the column header row and then the equity and corporate and convertible bond
        /// groups of the exposure table. Each group is a merged subheading row followed by
        /// PopulateExposure calls for its sub-asset classes, all looked up in the exposures array
        /// passed in. The caller must have placed the cursor on the row just above the header row.
        /// </summary>
        private static void PopulateExposureTrandingPart1(FormPFWorkSheetExcel excel, 
            SubAssetClassExposure[] exposures)
        {

            excel.Worksheet.Cells[string.Format("C{0}", ++excel.RowNumber)].SetValue("1st Month LV").SetStyleName(_tableHeaderStyle);
            excel.Worksheet.Cells[string.Format("D{0}", excel.RowNumber)].SetValue("2nd Month LV").SetStyleName(_tableHeaderStyle);
            excel.Worksheet.Cells[string.Format("E{0}", excel.RowNumber)].SetValue("3rd Month LV").SetStyleName(_tableHeaderStyle);
            excel.Worksheet.Cells[string.Format("F{0}", excel.RowNumber)].SetValue("1st Month SV").SetStyleName(_tableHeaderStyle);
            excel.Worksheet.Cells[string.Format("G{0}", excel.RowNumber)].SetValue("2nd Month SV").SetStyleName(_tableHeaderStyle);
            excel.Worksheet.Cells[string.Format("H{0}", excel.RowNumber)].SetValue("3rd Month SV").SetStyleName(_tableHeaderStyle);
            excel.Worksheet.Cells[string.Format("I{0}", excel.RowNumber)].SetValue("3rd Measure").SetStyleName(_tableHeaderStyle);


            excel.Worksheet.Cells[string.Format("B{0}:I{0}", ++excel.RowNumber)].MergeCells()
                .SetValue("Listed equity")
                .SetStyleName(_subQuestionStyle);
            // For the equity groups the last argument is always false, so none of them gets a
            // duration/WAT/10-year eq. row.
            PopulateExposure(excel, exposures, "Issued by financial institutions", AssetClass.ListedEquityIssuedByFinancialInstitutions, false);
            PopulateExposure(excel, exposures, "Other listed equity", AssetClass.ListedEquityOtherListedEquity, false);


            excel.Worksheet.Cells[string.Format("B{0}:I{0}", ++excel.RowNumber)].MergeCells()
                .SetValue("Unlisted equity")
                .SetStyleName(_subQuestionStyle);
            PopulateExposure(excel, exposures, "Issued by financial institutions", AssetClass.UnlistedEquityIssuedByFinancialInstitutions, false);
            PopulateExposure(excel, exposures, "Other unlisted equity", AssetClass.UnlistedEquityOtherUnlistedEquity, false);

            excel.Worksheet.Cells[string.Format("B{0}:I{0}", ++excel.RowNumber)].MergeCells()
                .SetValue("Listed equity derivatives")
                .SetStyleName(_subQuestionStyle);
            PopulateExposure(excel, exposures, "Related to financial institutions", AssetClass.ListedEquityDerivativesRelatedToFinancialInstitutions, false);
            PopulateExposure(excel, exposures, "Other listed equity derivatives", AssetClass.ListedEquityDerivativesOtherListedEquityDerivatives, false);

            excel.Worksheet.Cells[string.Format("B{0}:I{0}", ++excel.RowNumber)].MergeCells()
                .SetValue("Derivative exposures to unlisted equities")
                .SetStyleName(_subQuestionStyle);
            PopulateExposure(excel, exposures, "Related to financial institutions", AssetClass.UnlistedEquityDerivativesRelatedToFinancialInstitutions, false);
            PopulateExposure(excel, exposures, "Other derivative exposures to unlisted equities", AssetClass.UnlistedEquityDerivativesOtherUnlistedEquityDerivatives, false);

            excel.Worksheet.Cells[string.Format("B{0}:I{0}", ++excel.RowNumber)].MergeCells()
                .SetValue("Corporate bonds issued by financial institutions")
                .SetStyleName(_subQuestionStyle);
            // From here on, each bond class is passed twice in a row: once with false under its
            // own label, and once with true under the "duration/WAT/10-year eq." label for the
            // same AssetClass value.
            PopulateExposure(excel, exposures, "Investment grade", AssetClass.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade, false);
            // Same asset class as the call above, with the flag set to true. Changing the asset
            // class here would pair the duration row with the wrong bond category.
            PopulateExposure(excel, exposures, "duration/WAT/10-year eq.", AssetClass.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade, true);
            PopulateExposure(excel, exposures, "Non-investment grade", AssetClass.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade, false);
            PopulateExposure(excel, exposures, "duration/WAT/10-year eq.", AssetClass.CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade, true);

            excel.Worksheet.Cells[string.Format("B{0}:I{0}", ++excel.RowNumber)].MergeCells()
                .SetValue("Corporate bonds not issued by financial institutions")
                .SetStyleName(_subQuestionStyle);
            PopulateExposure(excel, exposures, "Investment grade", AssetClass.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade, false);
            PopulateExposure(excel, exposures, "duration/WAT/10-year eq.", AssetClass.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade, true);
            PopulateExposure(excel, exposures, "Non-investment grade", AssetClass.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade, false);
            PopulateExposure(excel, exposures, "duration/WAT/10-year eq.", AssetClass.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade, true);

            excel.Worksheet.Cells[string.Format("B{0}:I{0}", ++excel.RowNumber)].MergeCells()
                .SetValue("Convertible bonds issued by financial institutions")
                .SetStyleName(_subQuestionStyle);
            PopulateExposure(excel, exposures, "Investment grade", AssetClass.ConvertibleBondsIssuedByFinancialInstitutionsInvestmentGrade, false);
            PopulateExposure(excel, exposures, "duration/WAT/10-year eq.", AssetClass.ConvertibleBondsIssuedByFinancialInstitutionsInvestmentGrade, true);
            PopulateExposure(excel, exposures, "Non-investment grade", AssetClass.ConvertibleBondsIssuedByFinancialInstitutionsNonInvestmentGrade, false);
            PopulateExposure(excel, exposures, "duration/WAT/10-year eq.", AssetClass.ConvertibleBondsIssuedByFinancialInstitutionsNonInvestmentGrade, true);

            excel.Worksheet.Cells[string.Format("B{0}:I{0}", ++excel.RowNumber)].MergeCells()
                .SetValue("Convertible bonds not issued by financial institutions")
                .SetStyleName(_subQuestionStyle);
            PopulateExposure(excel, exposures, "Investment grade", AssetClass.ConvertibleBondsNotIssuedByFinancialInstitutionsInvestmentGrade, false);
            PopulateExposure(excel, exposures, "duration/WAT/10-year eq.", AssetClass.ConvertibleBondsNotIssuedByFinancialInstitutionsInvestmentGrade, true);
            PopulateExposure(excel, exposures, "Non-investment grade", AssetClass.ConvertibleBondsNotIssuedByFinancialInstitutionsNonInvestmentGrade, false);
            PopulateExposure(excel, exposures, "duration/WAT/10-year eq.", AssetClass.ConvertibleBondsNotIssuedByFinancialInstitutionsNonInvestmentGrade, true);
        }

        /// <summary>
        /// Continues the exposure table started by PopulateExposureTrandingPart1, covering
        /// sovereign and municipal bonds, loans, repos and ABS/structured products. It writes no
        /// header row of its own, so it relies on the cursor being left where Part 1 finished or
        /// wherever its caller places it.
        /// </summary>
        private static void PopulateExposureTrandingPart2(FormPFWorkSheetExcel excel, SubAssetClassExposure[] exposures)
        {

            // Municipal bonds share this group with the sovereign classes. Every class in it is
            // followed by a duration row for the same AssetClass value.
            excel.Worksheet.Cells[string.Format("B{0}:I{0}", ++excel.RowNumber)].MergeCells()
                .SetValue("Sovereign bonds and municipal bonds")
                .SetStyleName(_subQuestionStyle);
            PopulateExposure(excel, exposures, "U.S. treasury securities", AssetClass.SovereignBondsUSTreasury, false);
            PopulateExposure(excel, exposures, "duration/WAT/10-year eq.", AssetClass.SovereignBondsUSTreasury, true);
            PopulateExposure(excel, exposures, "Agency securities", AssetClass.SovereignBondsAgencySecurities, false);
            PopulateExposure(excel, exposures, "duration/WAT/10-year eq.", AssetClass.SovereignBondsAgencySecurities, true);
            PopulateExposure(excel, exposures, "GSE bonds", AssetClass.SovereignBondsGSEBonds, false);
            PopulateExposure(excel, exposures, "duration/WAT/10-year eq.", AssetClass.SovereignBondsGSEBonds, true);
            PopulateExposure(excel, exposures, "Sovereign bonds issued by G10 countries other than the U.S.", AssetClass.SovereignBondsNonUSG10Countries, false);
            PopulateExposure(excel, exposures, "duration/WAT/10-year eq.", AssetClass.SovereignBondsNonUSG10Countries, true);
            PopulateExposure(excel, exposures, "Other sovereign bonds", AssetClass.SovereignBondsOther, false);
            PopulateExposure(excel, exposures, "duration/WAT/10-year eq.", AssetClass.SovereignBondsOther, true);
            PopulateExposure(excel, exposures, "U.S. state and local bonds", AssetClass.MunicipalBondsUSStateLocal, false);
            PopulateExposure(excel, exposures, "duration/WAT/10-year eq.", AssetClass.MunicipalBondsUSStateLocal, true);

            excel.Worksheet.Cells[string.Format("B{0}:I{0}", ++excel.RowNumber)].MergeCells()
                .SetValue("Loans")
                .SetStyleName(_subQuestionStyle);
            PopulateExposure(excel, exposures, "Leveraged loans", AssetClass.LoansLeveraged, false);
            PopulateExposure(excel, exposures, "duration/WAT/10-year eq.", AssetClass.LoansLeveraged, true);
            PopulateExposure(excel, exposures, "Other loans", AssetClass.LoansOtherNotRepos, false);
            PopulateExposure(excel, exposures, "duration/WAT/10-year eq.", AssetClass.LoansOtherNotRepos, true);

            // The repos group gets a styled, merged subheading row with empty text, which keeps
            // the same row pattern as the named groups.
            excel.Worksheet.Cells[string.Format("B{0}:I{0}", ++excel.RowNumber)].MergeCells()
                .SetValue("")
                .SetStyleName(_subQuestionStyle);
            // Repos is passed once with false and once with true, like the bond and loan classes.
            PopulateExposure(excel, exposures, "Repos", AssetClass.Repos, false);
            PopulateExposure(excel, exposures, "duration/WAT/10-year eq.", AssetClass.Repos, true);

            excel.Worksheet.Cells[string.Format("B{0}:I{0}", ++excel.RowNumber)].MergeCells()
                .SetValue("ABS/structured products")
                .SetStyleName(_subQuestionStyle);
            PopulateExposure(excel, exposures, "MBS", AssetClass.StructuredProductsMBS, false);
            PopulateExposure(excel, exposures, "duration/WAT/10-year eq.", AssetClass.StructuredProductsMBS, true);
            PopulateExposure(excel, exposures, "ABCP", AssetClass.StructuredProductsABCP, false);
            PopulateExposure(excel, exposures, "duration/WAT/10-year eq.", AssetClass.StructuredProductsABCP, true);
            PopulateExposure(excel, exposures, "CDO/CLO", AssetClass.StructuredProductsCDOCLO, false);
            PopulateExposure(excel, exposures, "duration/WAT/10-year eq.", AssetClass.StructuredProductsCDOCLO, true);
            PopulateExposure(excel, exposures, "Other ABS", AssetClass.StructuredProductsOtherABS, false);
            PopulateExposure(excel, exposures, "duration/WAT/10-year eq.", AssetClass.StructuredProductsOtherABS, true);
            // "Other structured products" is the only structured-product class passed just once,
            // with false, so no duration row follows it.
            PopulateExposure(excel, exposures, "Other structured products", AssetClass.StructuredProductsOther, false);

        }
    }

}
