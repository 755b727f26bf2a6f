using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;
using System;
using System.Linq;
using Newtonsoft.Json;
using System.Web;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public static partial class FormPFExcelExportService
    {
        /// <summary>
        /// Requires excel.Fund to be a HedgeFund, because the `as` cast below yields null for any
        /// other type and the first fund member access would then throw. RowNumber must hold the
        /// last row already written, since each new row is reached with ++ before it is used.
        /// </summary>
        private static void PopulateSection2BItemB(FormPFWorkSheetExcel excel)
        {
            excel.Worksheet.Cells[string.Format("B{0}:I{0}", ++excel.RowNumber)].MergeCells()
                .SetValue("Item B: Reporting fund exposures and trading")
                .SetStyleName(_headerStyle);
            var fund = excel.Fund as HedgeFund;

            // Reporting fund exposures
            excel.Worksheet.Cells[string.Format("A{0}", ++excel.RowNumber)].SetValue(++excel.QuestionNumber).SetStyleName(_questionNumberStyle);
            // No ++ here, so the prompt shares the row just given to the question number in column
            // A.
            excel.Worksheet.Cells[string.Format("B{0}:I{0}", excel.RowNumber)].MergeCells().SetValue("Reporting fund exposures");

            // The three parts read the same exposure collection but write consecutive blocks
            // through the shared row counter, so reordering these calls would reorder the blocks
            // on the sheet.
            PopulateExposureTrandingPart1(excel, fund.SubAssetClassIndividualHedgeFundExposures);
            PopulateExposureTrandingPart2(excel, fund.SubAssetClassIndividualHedgeFundExposures);
            PopulateExposureTrandingPart3(excel, fund.SubAssetClassIndividualHedgeFundExposures);

            // Base currency
            excel.Worksheet.Cells[string.Format("A{0}", ++excel.RowNumber)].SetValue(++excel.QuestionNumber).SetStyleName(_questionNumberStyle);
            excel.Worksheet.Cells[string.Format("B{0}", excel.RowNumber)].SetValue(@"What is the reporting fund’s base currency?");
            // A null base currency leaves the cell empty. Otherwise the currency is matched by
            // FormPFId, and the display form is picked by excel.DictionaryStyle. The cell only
            // accepts values from the workbook's "Currency" named range.
            excel.Worksheet.Cells[string.Format("C{0}:I{0}", excel.RowNumber)].MergeCells()
                .SetValue(fund.FundBaseCurrency == null ? null : ExcelDictionaryHelpers.GetResult(Currency.FormPFAllCurrencies.FirstOrDefault(x => x.FormPFId == fund.FundBaseCurrency.FormPFId), x => x.FormPFId, excel.DictionaryStyle))
                .HorizontalAlignmentCenter().DataValidation.AddListDataValidation().Setup("=Currency");
            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue("Other:");
            // The free-text row is filled only when a currency is set and IsECBRateCurrency is
            // false. Every other case writes an empty string rather than null.
            excel.Worksheet.Cells[string.Format("C{0}:I{0}", excel.RowNumber)].MergeCells()
                .SetValue((fund.FundBaseCurrency != null && !fund.FundBaseCurrency.IsECBRateCurrency) ? fund.FundBaseCurrency.FundBaseCurrecyOtherText : "")
                .HorizontalAlignmentCenter();

            // Portfolio liquidity
            Action<LiquidityPeriodThreshold> populateProtfolioLiquidityLevelAttribution =
                (period) =>
                {
                    excel.Worksheet.Cells[string.Format("C{0}:I{0}", excel.RowNumber)].MergeCells()
                        .SetValue(fund.PortfolioLiquidityLevelAttributions?.FirstOrDefault(x => x.LiquidityPeriodThreshold == period)?.PortfolioPercentLiquidatableWithinPeriod)
                        .HorizontalAlignmentCenter();
                };

            excel.Worksheet.Cells[string.Format("A{0}", ++excel.RowNumber)].SetValue(++excel.QuestionNumber).SetStyleName(_questionNumberStyle);
            excel.Worksheet.Cells[string.Format("B{0}:I{0}", excel.RowNumber)].MergeCells().SetValue("Provide the following information regarding the liquidity of the reporting fund’s portfolio");
            // Column header for the seven period rows below; its B cell stays blank so the labels
            // beneath line up with it.
            excel.Worksheet.Cells[string.Format("C{0}:I{0}", ++excel.RowNumber)].MergeCells().SetValue("% of portfolio capable of being liquidated within").SetStyleName(_tableHeaderStyle);

            // Each period row follows the same two-step pattern: the label call increments the
            // row, then the lambda writes that row's percentage. The seven thresholds run from
            // shortest to longest.
            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue("1 day or less").SetStyleName(_rightAlignmentQuestionStyle);
            populateProtfolioLiquidityLevelAttribution(LiquidityPeriodThreshold.Period1DayOrLess);

            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue("2 days – 7 days").SetStyleName(_rightAlignmentQuestionStyle);
            populateProtfolioLiquidityLevelAttribution(LiquidityPeriodThreshold.Period2To7Days);

            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue("8 days – 30 days").SetStyleName(_rightAlignmentQuestionStyle);
            populateProtfolioLiquidityLevelAttribution(LiquidityPeriodThreshold.Period8To30Days);

            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue("31 days – 90 days").SetStyleName(_rightAlignmentQuestionStyle);
            populateProtfolioLiquidityLevelAttribution(LiquidityPeriodThreshold.Period31To90Days);

            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue("91 days – 180 days").SetStyleName(_rightAlignmentQuestionStyle);
            populateProtfolioLiquidityLevelAttribution(LiquidityPeriodThreshold.Period91To180Days);

            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue("181 days – 365 days").SetStyleName(_rightAlignmentQuestionStyle);
            populateProtfolioLiquidityLevelAttribution(LiquidityPeriodThreshold.Period181To365Days);

            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue("Longer than 365 days").SetStyleName(_rightAlignmentQuestionStyle);
            populateProtfolioLiquidityLevelAttribution(LiquidityPeriodThreshold.PeriodMoreThan365Days);

            // Unencumbered cash
            excel.Worksheet.Cells[string.Format("A{0}", ++excel.RowNumber)].SetValue(++excel.QuestionNumber).SetStyleName(_questionNumberStyle);
            excel.Worksheet.Cells[string.Format("B{0}:I{0}", excel.RowNumber)].MergeCells()
                .SetValue("Value of reporting fund’s unencumbered cash");
            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue("1st Month").SetStyleName(_rightAlignmentQuestionStyle);
            // The monthly array is indexed 0 to 2, so when it is non-null it must hold at least
            // three values. The (long?) casts give both ternary branches the same nullable type,
            // so a null array yields three blank cells.
            excel.Worksheet.Cells[string.Format("C{0}:I{0}", excel.RowNumber)].MergeCells()
                .SetValue(fund.UnencumberedCashMonthlyValue == null ? (long?)null : (long?)fund.UnencumberedCashMonthlyValue[0]).HorizontalAlignmentCenter();

            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue("2nd Month").SetStyleName(_rightAlignmentQuestionStyle);
            excel.Worksheet.Cells[string.Format("C{0}:I{0}", excel.RowNumber)].MergeCells()
                .SetValue(fund.UnencumberedCashMonthlyValue == null ? (long?)null : (long?)fund.UnencumberedCashMonthlyValue[1]).HorizontalAlignmentCenter();

            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue("3rd Month").SetStyleName(_rightAlignmentQuestionStyle);
            excel.Worksheet.Cells[string.Format("C{0}:I{0}", excel.RowNumber)].MergeCells()
                .SetValue(fund.UnencumberedCashMonthlyValue == null ? (long?)null : (long?)fund.UnencumberedCashMonthlyValue[2]).HorizontalAlignmentCenter();

            // Open positions
            excel.Worksheet.Cells[string.Format("A{0}", ++excel.RowNumber)].SetValue(++excel.QuestionNumber).SetStyleName(_questionNumberStyle);
            excel.Worksheet.Cells[string.Format("B{0}:I{0}", excel.RowNumber)].MergeCells()
                .SetValue("Total number of open positions (approximate), determined on the basis of each position and not the issuer or counterparty");

            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue("1st Month").SetStyleName(_rightAlignmentQuestionStyle);
            // Works like the cash rows above with ulong? values. A null TotalOpenPositions gives
            // three empty cells, and a non-null array needs at least three entries.
            excel.Worksheet.Cells[string.Format("C{0}:I{0}", excel.RowNumber)].MergeCells()
                .SetValue(fund.TotalOpenPositions == null ? (ulong?)null : fund.TotalOpenPositions[0]).HorizontalAlignmentCenter();

            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue("2nd Month").SetStyleName(_rightAlignmentQuestionStyle);
            excel.Worksheet.Cells[string.Format("C{0}:I{0}", excel.RowNumber)].MergeCells()
                .SetValue(fund.TotalOpenPositions == null ? (ulong?)null : fund.TotalOpenPositions[1]).HorizontalAlignmentCenter();

            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue("3rd Month").SetStyleName(_rightAlignmentQuestionStyle);
            excel.Worksheet.Cells[string.Format("C{0}:I{0}", excel.RowNumber)].MergeCells()
                .SetValue(fund.TotalOpenPositions == null ? (ulong?)null : fund.TotalOpenPositions[2]).HorizontalAlignmentCenter();

            // Large open positions
            excel.Worksheet.Cells[string.Format("A{0}", ++excel.RowNumber)].SetValue(++excel.QuestionNumber).SetStyleName(_questionNumberStyle);
            excel.Worksheet.Cells[string.Format("B{0}:I{0}", excel.RowNumber)].MergeCells().SetValue(
                @"For each open position of the reporting fund that represents 5% or more of the reporting fund"
                + @"’s net asset value, provide the information requested below");

            // Hands over the three monthly position lists in first-to-third order together with
            // "I", and the same excel object carries the row and question counters into the
            // helper.
            Question35Or57Populate(
                fund.LargestPositionExposuresFirstMonth,
                fund.LargestPositionExposuresSecondMonth,
                fund.LargestPositionExposuresThirdMonth, excel, "I");

            // Counterparty collateral
            Action<Counterparty[]> populateCounterpatise = (counterparties) =>
                {
                    // Writes the table header on a new row. Only column D is unmerged, so its long
                    // caption is wrapped and its row height scaled by 3 to keep the text visible.
                    excel.Worksheet.Cells[string.Format("C{0}", ++excel.RowNumber)].SetValue("Counterparty Name").SetStyleName(_tableHeaderStyle);
                    excel.Worksheet.Cells[string.Format("D{0}", excel.RowNumber)].SetValue("(i) value of collateral posted in the form of cash and cash equivalents").SetStyleName(_columnHeaderStyle).HeightScale(3).WrapCellsText();
                    excel.Worksheet.Cells[string.Format("E{0}:F{0}", excel.RowNumber)].MergeCells().SetValue("(ii) value of collateral posted in the form of securities").SetStyleName(_tableHeaderStyle);
                    excel.Worksheet.Cells[string.Format("G{0}:I{0}", excel.RowNumber)].MergeCells().SetValue("(iii) value of other collateral and credit support posted").SetStyleName(_tableHeaderStyle);

                    // Always writes exactly five counterparty rows, whatever the array holds. With
                    // a two-element array, rows "Counterparty 3" to "Counterparty 5" get labels
                    // but empty value cells, and a null array gives five empty rows.
                    for (int i = 0; i < 5; i++)
                    {
                        Counterparty counterparty = counterparties != null && counterparties.Length > i ? counterparties[i] : null;
                        excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue(string.Format("Counterparty {0}", i + 1));
                        // The name cell stays blank when either the counterparty slot or its
                        // Entity is missing, so a counterparty without an entity still shows its
                        // three collateral values.
                        excel.Worksheet.Cells[string.Format("C{0}", excel.RowNumber)].SetValue(counterparty != null && counterparty.Entity != null ? counterparty.Entity.Name : null).HorizontalAlignmentCenter();
                        excel.Worksheet.Cells[string.Format("D{0}", excel.RowNumber)].SetValue(counterparty == null ? (long?)null : counterparty.CollateralCash).HorizontalAlignmentCenter();
                        excel.Worksheet.Cells[string.Format("E{0}:F{0}", excel.RowNumber)].MergeCells().SetValue(counterparty == null ? (long?)null : counterparty.CollateralSecurities).HorizontalAlignmentCenter();
                        excel.Worksheet.Cells[string.Format("G{0}:I{0}", excel.RowNumber)].MergeCells().SetValue(counterparty == null ? (long?)null : counterparty.CollateralPosted).HorizontalAlignmentCenter();
                    }
                };

            excel.Worksheet.Cells[string.Format("A{0}", ++excel.RowNumber)].SetValue(++excel.QuestionNumber).SetStyleName(_questionNumberStyle);
            excel.Worksheet.Cells[string.Format("B{0}:I{0}", excel.RowNumber)].MergeCells().SetValue(
                @"For each of the top five counterparties listed in your response to Question 22 with respect to the reporting fund, "
                + @"provide the following information regarding the collateral and other credit support that the counterparty has posted to the reporting fund")
                .WrapCellsText().HeightScale(2);
            // Fills the first collateral question from the counterparties ranked by NAV-percent
            // exposure.
            populateCounterpatise(fund.LargestNAVPercentExposureCounterparties);

            excel.Worksheet.Cells[string.Format("A{0}", ++excel.RowNumber)].SetValue(++excel.QuestionNumber).SetStyleName(_questionNumberStyle);
            excel.Worksheet.Cells[string.Format("B{0}:I{0}", excel.RowNumber)].MergeCells().SetValue(
                @"For each of the top five counterparties listed in your response to Question 22 with respect to the reporting fund, "
                + @"provide the following information regarding the collateral and other credit support that the counterparty has posted to the reporting fund")
                .WrapCellsText().HeightScale(2);
            // Repeats the same prompt and table layout, this time with the counterparties ranked
            // by dollar exposure.
            populateCounterpatise(fund.LargestDollarExposureCounterparties);

            // Rehypothecation
            excel.Worksheet.Cells[string.Format("A{0}", ++excel.RowNumber)].SetValue(++excel.QuestionNumber).SetStyleName(_questionNumberStyle);
            excel.Worksheet.Cells[string.Format("B{0}:I{0}", excel.RowNumber)].MergeCells()
                .SetValue(@"Of the total amount of collateral and other credit support");

            excel.Worksheet.Cells[string.Format("B{0}:I{0}", ++excel.RowNumber)].MergeCells()
                .SetValue(@"(a) Of the total amount of collateral and other credit support that counterparties have posted to the reporting fund, what percentage").SetStyleName(_subQuestionStyle);
            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue(@"(i) may be rehypothecated?");
            excel.Worksheet.Cells[string.Format("C{0}:I{0}", excel.RowNumber)].MergeCells().SetValue(fund.CounterpartyToFundCollateralMaybeRehypothecatedPercent).HorizontalAlignmentCenter();

            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue(@"(ii) has the reporting fund rehypothecated?");
            excel.Worksheet.Cells[string.Format("C{0}:I{0}", excel.RowNumber)].MergeCells().SetValue(fund.CounterpartyCollateralHasFundRehypothecatedPercent).HorizontalAlignmentCenter();

            // Part (b) is not merged across, so its long prompt is wrapped inside column B and the
            // row height doubled.
            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue(@"(b) Of the total amount of collateral and other credit support that the reporting fund has posted to counterparties, what percentage may be rehypothecated?").WrapCellsText().HeightScale(2);
            excel.Worksheet.Cells[string.Format("C{0}:I{0}", excel.RowNumber)].MergeCells().SetValue(fund.FundToCounterpartyCollateralMaybeRehypothecatedPercent).HorizontalAlignmentCenter();

            // Central clearing
            excel.Worksheet.Cells[string.Format("A{0}", ++excel.RowNumber)].SetValue(++excel.QuestionNumber).SetStyleName(_questionNumberStyle);
            excel.Worksheet.Cells[string.Format("B{0}", excel.RowNumber)].SetValue(@"During the reporting period, did the reporting fund clear any transactions directly through a CCP?").WrapCellsText().HeightScale(2);
            // A null ClearTransactionsThroughCCP leaves the answer blank. Otherwise the
            // BooleanTypes entry whose Key equals the value is rendered in the dictionary style,
            // and input is limited to the "Boolean" named range.
            excel.Worksheet.Cells[string.Format("C{0}:I{0}", excel.RowNumber)].MergeCells().SetValue(fund.ClearTransactionsThroughCCP.HasValue ?
                ExcelDictionaryHelpers.GetResult(BooleanType.BooleanTypes.FirstOrDefault(x => x.Key == fund.ClearTransactionsThroughCCP.Value), x => x.FormPFId, excel.DictionaryStyle) : null)
                .HorizontalAlignmentCenter().DataValidation.AddListDataValidation().Setup("=Boolean");
        }
    }
}
