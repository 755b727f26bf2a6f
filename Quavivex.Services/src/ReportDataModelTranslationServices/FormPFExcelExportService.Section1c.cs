/*
 * Builds the Section 1c sheet of Form PF (hedge fund information) in an EPPlus worksheet spanning
 * columns A to G, filling answers from the `HedgeFund` held in `excel.Fund`. `excel.RowNumber`
 * works as a shared cursor: a pre-incremented `++excel.RowNumber` starts a new row, and a plain
 * `excel.RowNumber` writes more cells into the row just started. `excel.QuestionNumber` is read
 * once as-is for the first question and pre-incremented for each later one, so the caller must
 * leave it at the first question's number. Two local lambdas fill the strategy table and the two
 * counterparty tables. The method finishes by sizing columns and drawing borders over rows 1 to
 * the last row written.
 */
using System;
using System.Linq;
using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System.Net.Mail;
using Quavivex.DAO;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public static partial class FormPFExcelExportService
    {
        #region Section 1c

        internal static void FormPFExcelSection1_1c(FormPFWorkSheetExcel excel)
        {
            // Columns 1 to 7 are A to G, the full width of every row this section writes, so every
            // cell is vertically centred.
            for (int i = 1; i <= 7; ++i)
                excel.Worksheet.Column(i).Style.VerticalAlignment = ExcelVerticalAlignment.Center;
            // Each title row merges A:G in a freshly advanced row. The three titles land on three
            // consecutive rows.
            excel.Worksheet.Cells[string.Format("A{0}:G{0}", ++excel.RowNumber)].MergeCells().SetValue("Form PF").SetStyleName(_headerStyle);
            excel.Worksheet.Cells[string.Format("A{0}:G{0}", ++excel.RowNumber)].MergeCells().SetValue("Section 1").SetStyleName(_headerStyle);
            excel.Worksheet.Cells[string.Format("A{0}:G{0}", ++excel.RowNumber)].MergeCells().SetValue("Section 1c: Information about the hedge funds you advise").SetStyleName(_headerStyle);
            // `as` yields null when `excel.Fund` is not a `HedgeFund`. Only the strategy-row
            // lambda checks for that; the other answers read `fund` members directly.
            var fund = excel.Fund as HedgeFund;
            //1c
            excel.Worksheet.Cells[string.Format("B{0}:G{0}", ++excel.RowNumber)].MergeCells().SetValue("Item A: Reporting fund identifying information").SetStyleName(_headerStyle);

            // The first question takes `QuestionNumber` without incrementing it. Every later
            // question pre-increments, so the first one keeps the caller's starting number.
            excel.Worksheet.Cells[string.Format("A{0}", ++excel.RowNumber)].SetValue(excel.QuestionNumber).SetStyleName(_questionNumberStyle);
            // No `++` here, so the label shares the row with the question number just written in
            // column A.
            excel.Worksheet.Cells[string.Format("B{0}:D{0}", excel.RowNumber)].SetValue("(a) Name of the reporting fund").MergeCells();
            // The answer cell gets the formula held in `_fundNameAddress` rather than a copied
            // value, so it shows whatever that formula yields in the workbook.
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].MergeCells().HorizontalAlignmentCenter().Formula = _fundNameAddress;

            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].SetValue("(b) Private fund identification number of the reporting fund").MergeCells();
            // This works like the fund name row: the ID cell is a formula taken from
            // `_fundIdAddress`.
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].MergeCells().HorizontalAlignmentCenter().Formula = _fundIdAddress;

            excel.Worksheet.Cells[string.Format("B{0}:G{0}", ++excel.RowNumber)].MergeCells().SetValue("Item B: Hedge fund strategies").SetStyleName(_headerStyle);

            // From here on each question advances both the row and the question number before
            // writing.
            excel.Worksheet.Cells[string.Format("A{0}", ++excel.RowNumber)].SetValue(++excel.QuestionNumber).SetStyleName(_questionNumberStyle);
            excel.Worksheet.Cells[string.Format("B{0}:D{0}", excel.RowNumber)]
                .MergeCells()
                .SetValue("Does the reporting fund have a single primary investment strategy or multiple strategies?").WrapCellsText()
                .HeightScale(2);
            // The dictionary entry whose `Key` equals `fund.IsMultiStrategy` is turned into
            // display text by `GetResult`, formatted per `excel.DictionaryStyle`. `Setup` then
            // receives a reference to the `StrategyType` name, so the cell offers a drop-down list
            // from it.
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)]
                .MergeCells()
                .SetValue(StrategyType.StrategyTypes.SingleOrDefault(x => x.Key == fund.IsMultiStrategy).GetResult(x => x.FormPFId, excel.DictionaryStyle))
                .HorizontalAlignmentCenter()
                .DataValidation.AddListDataValidation().Setup("=StrategyType");
            // This question's text spans B:G, with no answer cell, because its answer is the table
            // that follows.
            excel.Worksheet.Cells[string.Format("A{0}", ++excel.RowNumber)].SetValue(++excel.QuestionNumber).SetStyleName(_questionNumberStyle);
            excel.Worksheet.Cells[string.Format("B{0}:G{0}", excel.RowNumber)].MergeCells()
                .SetValue("Indicate which of the investment strategies below best describe the reporting fund’s strategies. For each strategy that you have selected, provide a good faith estimate of the percentage of the reporting fund’s net asset value represented by that strategy").SetStyleName(_questionStyle)
                .WrapCellsText()
                .HeightScale(2);
            // --headers
            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue("Strategy").SetStyleName(_tableHeaderStyle);
            // The header row splits values across merged pairs: NAV percent in C:D, capital
            // percent in E:F, and the free-text description in G.
            excel.Worksheet.Cells[string.Format("C{0}:D{0}", excel.RowNumber)].MergeCells().SetValue("% of NAV (required)").SetStyleName(_tableHeaderStyle);
            excel.Worksheet.Cells[string.Format("E{0}:F{0}", excel.RowNumber)].MergeCells().SetValue("% of capital (optional)").SetStyleName(_tableHeaderStyle);
            // Column G's header is the only one taller than one line, so it gets
            // `_columnHeaderStyle` with double height and wrapping.
            excel.Worksheet.Cells[string.Format("G{0}", excel.RowNumber)].SetValue("Strategy other description").SetStyleName(_columnHeaderStyle).HeightScale(2).WrapCellsText();
            // --values
            Action<Strategy> addStrategyRow = (strategy) =>
                {
                    // `addStrategyRow` fills the row already started by the caller's label write;
                    // it never advances `RowNumber` itself. The C:D and E:F merges are applied
                    // even when the fund has no allocation, so every strategy row has the same
                    // shape.
                    excel.Worksheet.Cells[string.Format("C{0}:D{0}", excel.RowNumber)].MergeCells();
                    excel.Worksheet.Cells[string.Format("E{0}:F{0}", excel.RowNumber)].MergeCells();
                    // Only the `Other` row keeps column G usable. Every other strategy row gets
                    // the inaccessible style there, since a description only applies to `Other`.
                    if (!strategy.Equals(Strategy.Other))
                    {
                        excel.Worksheet.Cells[string.Format("G{0}", excel.RowNumber)].SetStyleName(_inaccessibleCellStyle);
                    }
                    // A null fund or a null allocation list leaves the row's value cells blank but
                    // still merged and styled.
                    if (fund != null && fund.StrategyAllocations != null)
                    {
                        // An allocation matches if its strategy equals the row's strategy or
                        // shares its `FormPFId`, so a strategy object with the same Form PF id
                        // still lands on the right row. Only the first match is used.
                        var stAlctn = fund.StrategyAllocations.FirstOrDefault(x => x.Strategy.Equals(strategy) || x.Strategy.FormPFId == strategy.FormPFId);
                        if (stAlctn != null)
                        {
                            // Both percentages come from the same matched allocation: NAV percent
                            // goes into C:D, capital percent into E:F.
                            excel.Worksheet.Cells[string.Format("C{0}:D{0}", excel.RowNumber)]
                                .SetValue(stAlctn.StrategyNAVPercent)
                                .HorizontalAlignmentCenter();
                            excel.Worksheet.Cells[string.Format("E{0}:F{0}", excel.RowNumber)]
                                .SetValue(stAlctn.StrategyCapitalPercent)
                                .HorizontalAlignmentCenter();
                            // This uses the same equality-or-id test as the lookup, so an
                            // allocation whose strategy carries `Other`'s id writes its
                            // description into G.
                            if (stAlctn.Strategy.Equals(Strategy.Other) || stAlctn.Strategy.FormPFId == Strategy.Other.FormPFId)
                            {
                                excel.Worksheet.Cells[string.Format("G{0}", excel.RowNumber)]
                                    .SetValue(stAlctn.Strategy.OtherStrategyDescription)
                                    .HorizontalAlignmentCenter();
                            }
                        }
                    }
                };

            // Each row writes its label with `++RowNumber` first, then calls the lambda, which
            // reuses that row number. Swapping the two calls would put values one row below their
            // label.
            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue("Equity, Market Neutral");
            addStrategyRow(Strategy.EquityMarketNeutral);

            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue("Equity, Long/Short");
            addStrategyRow(Strategy.EquityLongShort);

            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue("Equity, Short Bias");
            addStrategyRow(Strategy.EquityShortBias);

            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue("Equity, Long Bias");
            addStrategyRow(Strategy.EquityLongBias);

            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue("Macro, Active Trading");
            addStrategyRow(Strategy.MacroActiveTrading);

            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue("Macro, Commodity");
            addStrategyRow(Strategy.MacroCommodity);

            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue("Macro, Currency");
            addStrategyRow(Strategy.MacroCurrency);

            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue("Macro, Global Macro");
            addStrategyRow(Strategy.MacroGlobalMacro);

            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue("Relative Value, Fixed Income Asset Backed");
            addStrategyRow(Strategy.RelativeValueFixedIncomeAssetBacked);

            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue("Relative Value, Fixed Income Convertible Arbitrage");
            addStrategyRow(Strategy.RelativeValueFixedIncomeConvertibleArbitrage);

            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue("Relative Value, Fixed Income Corporate");
            addStrategyRow(Strategy.RelativeValueFixedIncomeCorporate);

            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue("Relative Value, Fixed Income Sovereign");
            addStrategyRow(Strategy.RelativeValueFixedIncomeSovereign);

            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue("Relative Value, Volatility Arbitrage");
            addStrategyRow(Strategy.RelativeValueVolatilityArbitrage);

            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue("Event Driven, Distressed/Restructuring");
            addStrategyRow(Strategy.EventDrivenDistressedRestructuring);

            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue("Event Driven, Risk Arbitrage/Merger Arbitrage");
            addStrategyRow(Strategy.EventDrivenRiskArbitrageMergerArbitrage);

            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue("Event Driven, Equity Special Situations");
            addStrategyRow(Strategy.EventDrivenEquitySpecialSituations);

            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue("Credit, Long/Short");
            addStrategyRow(Strategy.CreditLongShort);

            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue("Credit, Asset Based Lending");
            addStrategyRow(Strategy.CreditAssetBasedLending);

            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue("Managed Futures/CTA, Fundamental");
            addStrategyRow(Strategy.ManagedFuturesCTAFundamental);

            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue("Managed Futures/CTA, Quantitative");
            addStrategyRow(Strategy.ManagedFuturesCTAQuantitative);

            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue("Investment in other funds");
            addStrategyRow(Strategy.InvestmentInOtherFunds);

            // `Other` comes last and is the one row where column G stays editable for a
            // description.
            excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)].SetValue("Other:");
            addStrategyRow(Strategy.Other);

            // The high-frequency trading question uses the same layout as the strategy-type
            // question: text in merged B:D and the answer in merged E:G.
            excel.Worksheet.Cells[string.Format("A{0}", ++excel.RowNumber)].SetValue(++excel.QuestionNumber).SetStyleName(_questionNumberStyle);
            excel.Worksheet.Cells[string.Format("B{0}:D{0}", excel.RowNumber)]
                .MergeCells()
                .SetValue("During the reporting period, approximately what percentage of the reporting fund’s net asset value was managed using high-frequency trading strategies?").WrapCellsText()
                .HeightScale(2);
            // A null `HFTStrategyAllocation` writes an empty string. Otherwise the matching entry
            // is found by `FormPFId` in `AllAllocations` and formatted by `GetResult`. `Setup`
            // receives the `HFTStrategyAllocation` name reference for the drop-down list.
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)]
                .MergeCells()
                .SetValue(fund.HFTStrategyAllocation == null ? "" : HFTStrategyAllocation.AllAllocations.SingleOrDefault(x => x.FormPFId == fund.HFTStrategyAllocation.FormPFId).GetResult(x => x.FormPFId, excel.DictionaryStyle))
                .HorizontalAlignmentCenter()
                .DataValidation.AddListDataValidation().Setup("=HFTStrategyAllocation");

            // `addCounterpartyRows` first writes the five labelled rows (a) to (e), advancing
            // `RowNumber` for each, and only then fills values. It therefore works out each target
            // row backwards from the cursor, which is left on row (e). `isCurrancyValue` picks the
            // column F:G value: a dollar amount when true, a NAV ratio when false.
            Action<Counterparty[], bool> addCounterpartyRows = (exposureCounterparties, isCurrancyValue) =>
                {
                    // add empty rows

                    foreach (var letter in new char[] { 'a', 'b', 'c', 'd', 'e' })
                    {
                        // The labels, the column D drop-down (referencing the
                        // `MajorFinancialInstitution` name) and the merged F:G are written for all
                        // five rows whether or not data exists, so a blank table is still
                        // formatted.
                        excel.Worksheet.Cells[string.Format("B{0}", ++excel.RowNumber)]
                                .SetValue(string.Format("({0})", letter));

                        // formte D column
                        excel.Worksheet.DataValidations
                            .AddListValidation(string.Format("D{0}", excel.RowNumber))
                                .Setup("=MajorFinancialInstitution");

                        // format F:G column
                        excel.Worksheet.Cells[string.Format("F{0}:G{0}", excel.RowNumber)]
                            .MergeCells()
                            .HorizontalAlignmentCenter();
                    }

                    // A null array leaves the five formatted rows empty.
                    if (exposureCounterparties != null)
                    {
                        for (int i = 0; i < exposureCounterparties.Length; ++i)
                        {
                            // After the label loop, `RowNumber` sits on row (e), so row (a) is
                            // `RowNumber - 4`. Example: with the header on row 40, rows (a) to (e)
                            // are 41 to 45 and `RowNumber` is 45. Then i=0 gives 41 and i=4 gives
                            // 45.
                            int row = excel.RowNumber - 4 + i;
                            var counterparty = exposureCounterparties[i];
                            // The import fills five slots and leaves unanswered ones null.
                            if (counterparty == null)
                            {
                                continue;
                            }
                            // A counterparty with no `Entity` leaves the name cell in column C
                            // blank while still filling its other columns.
                            if (counterparty.Entity != null)
                            {
                                excel.Worksheet.Cells[string.Format("C{0}", row)]
                                    .SetValue(counterparty.Entity.Name)
                                    .HorizontalAlignmentCenter();
                            }
                            if (counterparty.AffiliatedInstitution != null)
                            {
                                // The institution is found by `FormPFId` in
                                // `AllInstitutionsWithNA` and shown through `GetResult` in the
                                // dictionary style, matching the drop-down set up in column D.
                                excel.Worksheet.Cells[string.Format("D{0}", row)]
                                    .SetValue(MajorFinancialInstitution.AllInstitutionsWithNA
                                                .FirstOrDefault(x => x.FormPFId == counterparty.AffiliatedInstitution.FormPFId)
                                                    .GetResult(x => x.FormPFId, excel.DictionaryStyle))
                                    .HorizontalAlignmentCenter();

                                // Only the `Other` institution (tested by `Equals`, not by id)
                                // writes its free-text name into column E.
                                if (counterparty.AffiliatedInstitution.Equals(MajorFinancialInstitution.Other))
                                {
                                    excel.Worksheet.Cells[string.Format("E{0}", row)]
                                        .SetValue(counterparty.AffiliatedInstitution.OtherMajorFinancialInstitutionName)
                                        .HorizontalAlignmentCenter();
                                }
                            }
                            // The same value cell F:G holds either the dollar exposure or the NAV
                            // ratio, depending on which question is being filled.
                            if (isCurrancyValue)
                            {
                                excel.Worksheet.Cells[string.Format("F{0}:G{0}", row)]
                                        .SetValue(counterparty.CounterpartyExposureCurrencyValue)
                                        .HorizontalAlignmentCenter();
                            }
                            else
                            {
                                excel.Worksheet.Cells[string.Format("F{0}:G{0}", row)]
                                        .SetValue(counterparty.CounterpartyExposureNAVRatio)
                                        .HorizontalAlignmentCenter();
                            }
                        }
                    }
                };

            // This is the first counterparty question, ranked by exposure as a share of NAV. Its
            // header row and five answer rows follow.
            excel.Worksheet.Cells[string.Format("A{0}", ++excel.RowNumber)].SetValue(++excel.QuestionNumber).SetStyleName(_questionNumberStyle);
            excel.Worksheet.Cells[string.Format("B{0}:G{0}", excel.RowNumber)].MergeCells()
                .SetValue("Identify the five counterparties to which the reporting fund has the greatest mark-tomarket net counterparty credit exposure, measured as a percentage of the reporting fund’s net asset value").SetStyleName(_questionStyle)
                .WrapCellsText()
                .HeightScale(2);

            // The column headers sit on their own row, directly above the five rows that
            // `addCounterpartyRows` appends.
            excel.Worksheet.Cells[string.Format("C{0}", ++excel.RowNumber)].SetValue("Legal name of the counterparty ").SetStyleName(_columnHeaderStyle).WrapCellsText();
            excel.Worksheet.Cells[string.Format("D{0}", excel.RowNumber)]
                .SetValue("Indicate below if the counterparty is affiliated with a major financial institution").SetStyleName(_columnHeaderStyle)
                .HeightScale(3)
                .WrapCellsText();
            excel.Worksheet.Cells[string.Format("E{0}", excel.RowNumber)].SetValue("Other").SetStyleName(_tableHeaderStyle);
            excel.Worksheet.Cells[string.Format("F{0}:G{0}", excel.RowNumber)].MergeCells().SetValue("Exposure (% of reporting fund’s net asset value)").SetStyleName(_tableHeaderStyle);

            // `false` selects `CounterpartyExposureNAVRatio` for the exposure column.
            addCounterpartyRows(fund.LargestNAVPercentExposureCounterparties, false);

            // This is the second counterparty question, ranked by dollar exposure. It repeats the
            // same header-plus-five-rows block below the first.
            excel.Worksheet.Cells[string.Format("A{0}", ++excel.RowNumber)].SetValue(++excel.QuestionNumber).SetStyleName(_questionNumberStyle);
            excel.Worksheet.Cells[string.Format("B{0}:G{0}", excel.RowNumber)].MergeCells()
                .SetValue("Identify the five counterparties that have the greatest mark-to-market net counterparty credit exposure to the reporting fund, measured in U.S. dollars").SetStyleName(_questionStyle)
                .WrapCellsText()
                .HeightScale(2);

            // These headers all use `_tableHeaderStyle` without the wrapping or height scaling
            // used in the first table's header row.
            excel.Worksheet.Cells[string.Format("C{0}", ++excel.RowNumber)].SetValue("Legal name of the counterparty").SetStyleName(_tableHeaderStyle);
            excel.Worksheet.Cells[string.Format("D{0}", excel.RowNumber)].SetValue("Indicate below if the counterparty is affiliated with a major financial institution").SetStyleName(_tableHeaderStyle);
            excel.Worksheet.Cells[string.Format("E{0}", excel.RowNumber)].SetValue("Other").SetStyleName(_tableHeaderStyle);
            excel.Worksheet.Cells[string.Format("F{0}:G{0}", excel.RowNumber)].MergeCells()
                .SetValue("Exposure (in U.S. dollars)")
                .SetStyleName(_tableHeaderStyle);

            // `true` selects `CounterpartyExposureCurrencyValue` for the exposure column.
            addCounterpartyRows(fund.LargestDollarExposureCounterparties, true);

            // The trading and clearing question is followed by four sub-questions. Each has a B:G
            // heading row and then one row per category, with a right-aligned label in B:D and the
            // value in E:G.
            excel.Worksheet.Cells[string.Format("A{0}", ++excel.RowNumber)].SetValue(++excel.QuestionNumber).SetStyleName(_questionNumberStyle);
            excel.Worksheet.Cells[string.Format("B{0}:G{0}", excel.RowNumber)]
                .MergeCells()
                .SetValue("Provide the following information regarding your use of trading and clearing mechanisms during the reporting period")
                .WrapCellsText()
                .SetStyleName(_questionStyle);

            excel.Worksheet.Cells[string.Format("B{0}:G{0}", ++excel.RowNumber)].MergeCells().SetValue("(a) Estimated % (in terms of value) of securities (other than derivatives) that were traded by the reporting fund:").SetStyleName(_subQuestionStyle);
            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("On a regulated exchange").SetStyleName(_rightAlignmentQuestionStyle);
            // Every answer in this block writes null when `TradingAndClearingMechanismAttribution`
            // is null, leaving the cell empty instead of failing on a member access.
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].MergeCells().HorizontalAlignmentCenter().SetValue(fund.TradingAndClearingMechanismAttribution == null ? null : fund.TradingAndClearingMechanismAttribution.SecuritiesTradedExchangeRatio);

            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("OTC").SetStyleName(_rightAlignmentQuestionStyle);
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].MergeCells().HorizontalAlignmentCenter().SetValue(fund.TradingAndClearingMechanismAttribution == null ? null : fund.TradingAndClearingMechanismAttribution.SecuritiesTradedOTCRatio);

            // This is the derivatives-by-venue sub-question. Its two rows read the exchange and
            // OTC derivative ratios.
            excel.Worksheet.Cells[string.Format("B{0}:G{0}", ++excel.RowNumber)].MergeCells().SetValue("(b) Estimated % (in terms of trade volumes) of derivatives that were traded by the reporting fund:").SetStyleName(_subQuestionStyle);
            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("On a regulated exchange or swap execution facility").SetStyleName(_rightAlignmentQuestionStyle);
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].MergeCells().HorizontalAlignmentCenter().SetValue(fund.TradingAndClearingMechanismAttribution == null ? null : fund.TradingAndClearingMechanismAttribution.DerivativesTradedExchangeRatio);

            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("OTC").SetStyleName(_rightAlignmentQuestionStyle);
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].MergeCells().HorizontalAlignmentCenter().SetValue(fund.TradingAndClearingMechanismAttribution == null ? null : fund.TradingAndClearingMechanismAttribution.DerivativesTradedOTCRatio);

            // This is the derivatives-by-clearing sub-question. Its two rows read the CCP-cleared
            // and bilaterally cleared derivative ratios.
            excel.Worksheet.Cells[string.Format("B{0}:G{0}", ++excel.RowNumber)].MergeCells().SetValue("(c) Estimated % (in terms of trade volumes) of derivatives that were traded by the reporting fund and:").SetStyleName(_subQuestionStyle);
            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("Cleared by a CCP").SetStyleName(_rightAlignmentQuestionStyle);
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].MergeCells().HorizontalAlignmentCenter().SetValue(fund.TradingAndClearingMechanismAttribution == null ? null : fund.TradingAndClearingMechanismAttribution.DerivativesTradedCCPClearedRatio);

            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("Bilaterally transacted (i.e., not cleared by a CCP)").SetStyleName(_rightAlignmentQuestionStyle);
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].MergeCells().HorizontalAlignmentCenter().SetValue(fund.TradingAndClearingMechanismAttribution == null ? null : fund.TradingAndClearingMechanismAttribution.DerivativesTradedBilaterallyClearedRatio);

            // This is the repo sub-question. Its three rows read the CCP-cleared, bilateral and
            // tri-party repo ratios.
            excel.Worksheet.Cells[string.Format("B{0}:G{0}", ++excel.RowNumber)].MergeCells().SetValue("(d) Estimated % (in terms of value) of repo trades that were entered into by the ").SetStyleName(_subQuestionStyle);
            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("Cleared by a CCP").SetStyleName(_rightAlignmentQuestionStyle);
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].MergeCells().HorizontalAlignmentCenter().SetValue(fund.TradingAndClearingMechanismAttribution == null ? null : fund.TradingAndClearingMechanismAttribution.RepoTradedCCPClearedRatio);

            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("Bilaterally transacted (i.e., not cleared by a CCP)").SetStyleName(_rightAlignmentQuestionStyle);
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].MergeCells().HorizontalAlignmentCenter().SetValue(fund.TradingAndClearingMechanismAttribution == null ? null : fund.TradingAndClearingMechanismAttribution.RepoTradedBilaterallyClearedRatio);

            excel.Worksheet.Cells[string.Format("B{0}:D{0}", ++excel.RowNumber)].MergeCells().SetValue("Constitute a tri-party repo").SetStyleName(_rightAlignmentQuestionStyle);
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].MergeCells().HorizontalAlignmentCenter().SetValue(fund.TradingAndClearingMechanismAttribution == null ? null : fund.TradingAndClearingMechanismAttribution.RepoTradedTriPartyRepoRatio);

            // The final question reads `OtherTransactionPercent`. Its label text is fixed and does
            // not follow `QuestionNumber`.
            excel.Worksheet.Cells[string.Format("A{0}", ++excel.RowNumber)].SetValue(++excel.QuestionNumber).SetStyleName(_questionNumberStyle);
            excel.Worksheet.Cells[string.Format("B{0}:D{0}", excel.RowNumber)]
                .MergeCells()
                .SetValue("What percentage of the reporting fund’s net asset value relates to transactions that are not described in any of the categories listed in items (a) through (d) of Question 24?")
                .HeightScale(2)
                .WrapCellsText();
            excel.Worksheet.Cells[string.Format("E{0}:G{0}", excel.RowNumber)].MergeCells().HorizontalAlignmentCenter().SetValue(fund.TradingAndClearingMechanismAttribution == null ? null : fund.TradingAndClearingMechanismAttribution.OtherTransactionPercent);

            // Columns are auto-sized over the whole used range first. The width multipliers below
            // then scale those fitted widths, so running auto-size after them would undo the
            // widening.
            excel.Worksheet.Cells[string.Format("A1:G{0}", excel.RowNumber)].AutoSizeFitColums();
            // Column C, which holds counterparty names and NAV percentages, is doubled. Column D,
            // which holds the long wrapped affiliation header, is tripled. Column G, which holds
            // the other-strategy description, is doubled.
            excel.Worksheet.Column(3).Width *= 2;
            excel.Worksheet.Column(4).Width *= 3;
            excel.Worksheet.Column(7).Width *= 2;
            // Borders cover A1 down to the last row written, including the title rows at the top.
            excel.Worksheet.Cells[string.Format("A1:G{0}", excel.RowNumber)].SetBorder();


        }
        #endregion
    }
}
