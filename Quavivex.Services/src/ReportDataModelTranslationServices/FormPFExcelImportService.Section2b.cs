/*
 * Fills a HedgeFund from the "Section2(b)" sheet of an imported Form PF workbook, one question
 * block after another. FormPFWorksheetParser maps question numbers to the addresses where their
 * blocks start. questionNumber begins at the key of the entry First returns and is bumped once per
 * block, so the map must hold 22 consecutive keys in sheet order. Each block turns its key into a
 * start row, then steps the shared row counter over fixed offsets, mostly reading column 3. Labels
 * become dictionary entries through package.GetKeyByName and numbers come from TryParse; many
 * blocks write to the fund only when at least one answer parsed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quavivex.DataModel.Dictionaries;
using Quavivex.DataModel;

using OfficeOpenXml;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public static partial class FormPFExcelImportService
    {
        /// <summary>
        /// Форма "Section2(b)"
        /// </summary>
        public static void ImportFormPFExcelSection2_2b(ExcelPackage package, HedgeFund fund)
        {
            // row is the worksheet row the current block reads, and questionNumber is the parser
            // key of that block. The 5 here is replaced by the first parser key before it is used.
            int row = 0;
            int questionNumber = 5;
            // The sheet's dictionary style is fetched once and handed to the later GetKeyByName
            // lookups, so their labels are resolved under one style for the whole sheet.
            DictionaryStyleEnum style = package.GetStyle();

            // A workbook without this sheet is passed over quietly, and the fund comes back to the
            // caller unchanged.
            var worksheet = package.Workbook.Worksheets["Section2(b)"];
            if (worksheet == null) return;

            #region 5. Q&A
            // The parser result keys each question number to the cell where its block starts; only
            // the Row of each address is used below. A null result ends the import with no changes
            // made.
            Dictionary<int, ExcelCellAddress> worksheetParser = FormPFWorksheetParser(worksheet);
            if (worksheetParser == null) return;

            #region 5. 

            // Dictionary.First throws on an empty map, so the parser must return at least one
            // entry. Its key seeds questionNumber and its row is the fund-name row. Later blocks
            // reach their rows through ++questionNumber, so a gap in the keys makes the indexer
            // throw KeyNotFoundException.
            KeyValuePair<int, ExcelCellAddress> firstRowKeyValue = worksheetParser.First();
            questionNumber = firstRowKeyValue.Key;
            row = worksheetParser[questionNumber].Row;
            // Scratch text reused by every dictionary lookup below; each block overwrites it
            // before reading it.
            string stringResult;

            //  5.	FUND NAME (if applicable)
            fund.FundName = fund.FundName ?? ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row, 3]);
            // Questions 5 to 7 sit on consecutive rows, so each answer comes from column 3 and row
            // then moves down one. FundName and FundID use ??, so a value already on the fund wins
            // over the sheet.
            row++;

            //  6.	FUND I.D. (if applicable)
            fund.FundID = fund.FundID ?? ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row, 3]);
            row++;

            //  7.	Is this a qualifying hedge fund?
            stringResult = package.GetKeyByName("Boolean", ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row, 3]), package.GetStyle());
            // GetKeyByName turns the label in the cell into a key of the "Boolean" dictionary. An
            // empty key means no recognised answer, and IsQualifying then keeps its earlier value.
            // Otherwise the key is matched to BooleanTypes by FormPFId and that entry's Key
            // becomes the flag.
            if (!string.IsNullOrEmpty(stringResult))
            {
                fund.IsQualifying = Quavivex.DataModel.Dictionaries.BooleanType.BooleanTypes.FirstOrDefault(x => x.FormPFId == stringResult).Key;
            }

            #endregion

            #region 8   Table

            // The exposure table starts one row below its question row. Each of the three part
            // readers takes row by ref and leaves it past the rows it read, so they must run in
            // this order. Each result goes through Append onto the exposures the fund already
            // holds.
            row = worksheetParser[++questionNumber].Row + 1;
            fund.SubAssetClassIndividualHedgeFundExposures = fund.SubAssetClassIndividualHedgeFundExposures.Append<SubAssetClassExposure>(GetExposureTradingPart1(package, worksheet, ref row));
            fund.SubAssetClassIndividualHedgeFundExposures = fund.SubAssetClassIndividualHedgeFundExposures.Append<SubAssetClassExposure>(GetExposureTradingPart2(package, worksheet, ref row));
            fund.SubAssetClassIndividualHedgeFundExposures = fund.SubAssetClassIndividualHedgeFundExposures.Append<SubAssetClassExposure>(GetExposureTradingPart3(package, worksheet, ref row));

            #endregion

            #region 12   Fund's Base Currency

            // The base-currency label on the question row maps to a "Currency" key, which must
            // parse as an int to be matched against FormPFId. If nothing parses or matches,
            // FundBaseCurrency keeps whatever value it had before.
            row = worksheetParser[++questionNumber].Row;
            int intResult;
            stringResult = package.GetKeyByName("Currency", ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row, 3]), style);
            if (int.TryParse(stringResult, out intResult))
            {
                fund.FundBaseCurrency = Currency.FormPFAllCurrencies.FirstOrDefault(x => x.FormPFId == intResult);
            }
            // The other-text on the next row is read whenever a currency object exists, whether
            // just found or already on the fund, and whitespace-only text is stored as null. row
            // moves only inside this branch; the next block is unaffected because it resets row
            // from the parser.
            if (fund.FundBaseCurrency != null)
            {
                fund.FundBaseCurrency.FundBaseCurrecyOtherText = string.IsNullOrWhiteSpace(stringResult = worksheet.Cells[++row, 3].GetCellValue()) ? null : stringResult;
            }

            #endregion

            #region 26   Total portfolio by liquidity period
            // Seven liquidity buckets follow the question. row starts one below it and every read
            // pre-increments, so the buckets sit at question row + 2 through + 8 in column 3. For
            // a question at row 40, the 1-day-or-less share is read from row 42 and the
            // more-than-365-days share from row 48.
            row = worksheetParser[++questionNumber].Row + 1;

            // Every bucket is collected first, with null for a blank or unparsable cell, so the
            // fund is changed only if at least one bucket parsed.
            var portfolioLiquidityLevelAttributionsNAVRatioInfo = new Dictionary<LiquidityPeriodThreshold, decimal?>();

            // decimal.TryParse without a format provider follows the current culture's number
            // format. parseResult0 is just the shared out target for the seven reads.
            portfolioLiquidityLevelAttributionsNAVRatioInfo.Add(LiquidityPeriodThreshold.Period1DayOrLess, decimal.TryParse(worksheet.Cells[++row, 3].GetCellValue(), out decimal parseResult0) ? parseResult0 : (decimal?)null);
            portfolioLiquidityLevelAttributionsNAVRatioInfo.Add(LiquidityPeriodThreshold.Period2To7Days, decimal.TryParse(worksheet.Cells[++row, 3].GetCellValue(), out parseResult0) ? parseResult0 : (decimal?)null);
            portfolioLiquidityLevelAttributionsNAVRatioInfo.Add(LiquidityPeriodThreshold.Period8To30Days, decimal.TryParse(worksheet.Cells[++row, 3].GetCellValue(), out parseResult0) ? parseResult0 : (decimal?)null);
            portfolioLiquidityLevelAttributionsNAVRatioInfo.Add(LiquidityPeriodThreshold.Period31To90Days, decimal.TryParse(worksheet.Cells[++row, 3].GetCellValue(), out parseResult0) ? parseResult0 : (decimal?)null);
            portfolioLiquidityLevelAttributionsNAVRatioInfo.Add(LiquidityPeriodThreshold.Period91To180Days, decimal.TryParse(worksheet.Cells[++row, 3].GetCellValue(), out parseResult0) ? parseResult0 : (decimal?)null);
            portfolioLiquidityLevelAttributionsNAVRatioInfo.Add(LiquidityPeriodThreshold.Period181To365Days, decimal.TryParse(worksheet.Cells[++row, 3].GetCellValue(), out parseResult0) ? parseResult0 : (decimal?)null);
            portfolioLiquidityLevelAttributionsNAVRatioInfo.Add(LiquidityPeriodThreshold.PeriodMoreThan365Days, decimal.TryParse(worksheet.Cells[++row, 3].GetCellValue(), out parseResult0) ? parseResult0 : (decimal?)null);

            // Only buckets with a value become attributions. For example, cells of 30, blank and
            // 70 in the first three buckets, with blanks elsewhere, give two entries. When all
            // seven are null, any attributions already on the fund are kept.
            if (portfolioLiquidityLevelAttributionsNAVRatioInfo.Values.Any(item => item.HasValue))
            {
                fund.PortfolioLiquidityLevelAttributions = portfolioLiquidityLevelAttributionsNAVRatioInfo
                    .Where(x => x.Value.HasValue)
                    .Select(x => new LiquidityLevelAttribution { LiquidityPeriodThreshold = x.Key, PortfolioPercentLiquidatableWithinPeriod = x.Value.Value })
                    .ToArray();
            }
            #endregion

            #region 36   Unencumbered cash valued as of the last day of each month of the fund’s reporting period
            // For unencumbered cash, row is set to the question row itself, so the three
            // pre-increments read the months from the next three rows, first month first, in
            // column 3. GetMonthlyValue<long?> turns those three texts into the fund's monthly
            // value.
            row = worksheetParser[++questionNumber].Row;

            fund.UnencumberedCashMonthlyValue = GetMonthlyValue<long?>(new[]
                {
                    worksheet.Cells[++row, 3].GetCellValue(),
                    worksheet.Cells[++row, 3].GetCellValue(),
                    worksheet.Cells[++row, 3].GetCellValue()
                });

            #endregion

            #region 38   Total number of open positions (including all long positions, short positions and derivative positions)
            // Open positions use the same three-row layout as the cash block but go through
            // GetMonthlyValue<ulong?>, the unsigned type.
            row = worksheetParser[++questionNumber].Row;

            fund.TotalOpenPositions = GetMonthlyValue<ulong?>(new[]
                {
                    worksheet.Cells[++row, 3].GetCellValue(),
                    worksheet.Cells[++row, 3].GetCellValue(),
                    worksheet.Cells[++row, 3].GetCellValue()
                });

            #endregion

            // The largest-position tables start two rows below their question. Each
            // ImportQuestion35or57SubItem call reads one month's table from row onward and moves
            // row past it by ref, so the three calls fill the first, second and third month
            // strictly in that order.
            row = worksheetParser[++questionNumber].Row + 2;

            #region 52

            fund.LargestPositionExposuresFirstMonth = ImportQuestion35or57SubItem(package, worksheet, ref row);
            fund.LargestPositionExposuresSecondMonth = ImportQuestion35or57SubItem(package, worksheet, ref row);
            fund.LargestPositionExposuresThirdMonth = ImportQuestion35or57SubItem(package, worksheet, ref row);

            #endregion

            #region 60   What is the percentage of collateral posted by the hedge fund to the counterparty that can be rehypothecated by the counterparty, or, if no collateral is posted by the hedge fund, the percentage of collateral posted by the counterparty to the hedge fund that can be rehypothecated by the hedge fund?

            // The counterparty array already on the fund is reused, so each slot's existing object
            // is handed to ImportThreePartCounterparty; with no array, five empty slots are
            // passed. An existing array needs at least five elements, because indexes 0 to 4 are
            // read.
            Counterparty[] tempCounterpartyArray = null;
            if (fund.LargestNAVPercentExposureCounterparties == null)
            {
                tempCounterpartyArray = new Counterparty[5];
            }
            else
            {
                tempCounterpartyArray = fund.LargestNAVPercentExposureCounterparties;
            }
            // The lambda captures the local row, so the ref passes inside it move the same counter
            // the method uses. It reads row only when called, which is why row is set from the
            // parser after the lambda is built and just before each call. Array initializer
            // elements run left to right, so the five counterparties come from consecutive blocks
            // in slot order and form a new five-element array.
            Func<Counterparty[], Counterparty[]> importThreePartCounterparty = (x) =>
                {
                    return new Counterparty[]
                    {
                        ImportThreePartCounterparty(package, worksheet, ref row, x[0]),
                        ImportThreePartCounterparty(package, worksheet, ref row, x[1]),
                        ImportThreePartCounterparty(package, worksheet, ref row, x[2]),
                        ImportThreePartCounterparty(package, worksheet, ref row, x[3]),
                        ImportThreePartCounterparty(package, worksheet, ref row, x[4])
                    };
                };

            // The NAV-percent counterparty list begins one row below its question row.
            row = worksheetParser[++questionNumber].Row + 1;
            fund.LargestNAVPercentExposureCounterparties = importThreePartCounterparty(tempCounterpartyArray);

            // The dollar-exposure list goes through the same lambda but with its own question row
            // and the fund's own dollar-exposure array as the starting slots.
            Counterparty[] tempCounterpartyArray2 = null;
            if (fund.LargestDollarExposureCounterparties == null)
            {
                tempCounterpartyArray2 = new Counterparty[5];
            }
            else
            {
                tempCounterpartyArray2 = fund.LargestDollarExposureCounterparties;
            }
            row = worksheetParser[++questionNumber].Row + 1;
            fund.LargestDollarExposureCounterparties = importThreePartCounterparty(tempCounterpartyArray2);

            // Three rehypothecation percentages sit at question row + 2, + 3 and + 4.
            // byte.TryParse accepts only whole numbers from 0 to 255. So "45" is stored as 45,
            // while "45.5", "-1" or "300" fail and store null, replacing any earlier value.
            row = worksheetParser[++questionNumber].Row + 1;
            fund.CounterpartyToFundCollateralMaybeRehypothecatedPercent = (byte.TryParse(worksheet.Cells[++row, 3].GetCellValue(), out byte parseResult1) ? parseResult1 : (byte?)null);
            fund.CounterpartyCollateralHasFundRehypothecatedPercent = (byte.TryParse(worksheet.Cells[++row, 3].GetCellValue(), out parseResult1) ? parseResult1 : (byte?)null);
            fund.FundToCounterpartyCollateralMaybeRehypothecatedPercent = (byte.TryParse(worksheet.Cells[++row, 3].GetCellValue(), out parseResult1) ? parseResult1 : (byte?)null);

            #endregion

            #region 77   Does the fund clear transactions through a central counter party?

            // Central clearing is answered on the question row itself, with no pre-increment. An
            // unrecognised label leaves ClearTransactionsThroughCCP unchanged.
            row = worksheetParser[++questionNumber].Row;
            stringResult = package.GetKeyByName("Boolean", ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row, 3]), style);
            if (!string.IsNullOrEmpty(stringResult))
            {
                fund.ClearTransactionsThroughCCP = Quavivex.DataModel.Dictionaries.BooleanType.BooleanTypes.FirstOrDefault(x => x.FormPFId == stringResult).Key;
            }

            #endregion

            #region 80

            // VaR answers are gathered into a string-keyed map first, so the profile is built only
            // if something parsed. From question row R: the flag is at R+1, R+2 is skipped, then
            // confidence R+3, horizon R+4, weighting method R+5 and its other-text R+6, weighting
            // factor R+7, calculation method R+8 and its other-text R+9, and lookback R+10. R+11
            // is skipped, and the monthly ratios follow at R+12 to R+14.
            row = worksheetParser[++questionNumber].Row;
            Dictionary<string, object> objectDictionary = new Dictionary<string, object>();
            stringResult = package.GetKeyByName("Boolean", ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[++row, 3]), style);
            // When no BooleanTypes entry matches, this stores null rather than false, so a blank
            // flag does not count as an answer in the any-value check below.
            objectDictionary["IsVarCalculatedRegularly"] = Quavivex.DataModel.Dictionaries.BooleanType.BooleanTypes.FirstOrDefault(x => x.FormPFId == stringResult) != null ? Quavivex.DataModel.Dictionaries.BooleanType.BooleanTypes.First(x => x.FormPFId == stringResult).Key : (bool?)null;
            row++;
            // Confidence must be a whole number from 0 to 255; a value such as 99.5 fails to parse
            // and is stored as null.
            objectDictionary["ConfidenceIntervalPercent"] = (byte.TryParse(worksheet.Cells[++row, 3].GetCellValue(), out byte parseResult3) ? parseResult3 : (byte?)null);
            objectDictionary["TimeHorizonDays"] = decimal.TryParse(worksheet.Cells[++row, 3].GetCellValue(), out decimal parseResult4) ? parseResult4 : (decimal?)null;

            stringResult = package.GetKeyByName("VARWeightingMethod", ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[++row, 3]), style);

            // A weighting-method label with no FormPFId match is stored as null, and the cast in
            // the configuration below carries that null into VARWeightingMethod.
            objectDictionary["VARWeightingMethod"] = Quavivex.DataModel.Dictionaries.VARWeightingMethod.Methods.FirstOrDefault(x => x.FormPFId == stringResult) != null ? Quavivex.DataModel.Dictionaries.VARWeightingMethod.Methods.First(x => x.FormPFId == stringResult) : null;
            objectDictionary["VARWeightingMethodOtherDescription"] = (string)worksheet.Cells[++row, 3].GetCellValue();
            objectDictionary["WeightingFactor"] = decimal.TryParse(worksheet.Cells[++row, 3].GetCellValue(), out decimal parseResult6) ? parseResult6 : (decimal?)null;

            stringResult = package.GetKeyByName("VARCalculationMethod", ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[++row, 3]), style);

            // Calculation methods follow the same pattern as weighting methods, looked up in
            // AllVARCalculationMethods by FormPFId, with null when there is no match.
            objectDictionary["VARCalculationMethod"] = Quavivex.DataModel.Dictionaries.VARCalculationMethod.AllVARCalculationMethods.FirstOrDefault(x => x.FormPFId == stringResult) != null ? Quavivex.DataModel.Dictionaries.VARCalculationMethod.AllVARCalculationMethods.First(x => x.FormPFId == stringResult) : null;
            objectDictionary["VARCalculationMethodOtherDescription"] = (string)worksheet.Cells[++row, 3].GetCellValue();
            objectDictionary["HistoricalLookbackPeriodYears"] = decimal.TryParse(worksheet.Cells[++row, 3].GetCellValue(), out decimal parseResult7) ? parseResult7 : (decimal?)null;
            row++;
            objectDictionary["VARMonthlyNAVRatio0"] = decimal.TryParse(worksheet.Cells[++row, 3].GetCellValue(), out decimal parseResult8) ? parseResult8 : (decimal?)null;
            objectDictionary["VARMonthlyNAVRatio1"] = decimal.TryParse(worksheet.Cells[++row, 3].GetCellValue(), out decimal parseResult9) ? parseResult9 : (decimal?)null;
            objectDictionary["VARMonthlyNAVRatio2"] = decimal.TryParse(worksheet.Cells[++row, 3].GetCellValue(), out decimal parseResult10) ? parseResult10 : (decimal?)null;

            // Any non-null entry, even a lone flag, creates a new MarketRiskProfile that replaces
            // the fund's earlier one, and a missing flag becomes false. The configuration stays
            // null when every entry other than the flag is null. Otherwise, blank confidence and
            // horizon become 0 while the other fields stay null. The three monthly ratios are
            // stored under keys 0, 1 and 2 in sheet order.
            if (objectDictionary.Values.Any(x => x != null))
            {
                fund.MarketRiskProfile = new MarketRiskProfile()
                {
                    IsVarCalculatedRegularly = objectDictionary["IsVarCalculatedRegularly"] as bool? ?? false,
                    VarRiskMeasure = new RiskMeasure()
                    {
                        RiskMetric = Quavivex.DataModel.Dictionaries.RiskMetric.VAR,
                        VARCalculationConfigurations = (!objectDictionary.Any(x => (x.Key == "ConfidenceIntervalPercent" || x.Key == "TimeHorizonDays" || x.Key == "VARWeightingMethod" || x.Key == "VARWeightingMethodOtherDescription" || x.Key == "WeightingFactor" || x.Key == "VARCalculationMethod" || x.Key == "VARCalculationMethodOtherDescription" || x.Key == "HistoricalLookbackPeriodYears" || x.Key.StartsWith("VARMonthlyNAVRatio")) && x.Value != null)) ? null : new VARCalculationConfiguration()
                        {
                            ConfidenceIntervalPercent = (byte)(objectDictionary["ConfidenceIntervalPercent"] ?? (byte)0),
                            TimeHorizonDays = (decimal)(objectDictionary["TimeHorizonDays"] ?? new decimal(0)),
                            VARWeightingMethod = (Quavivex.DataModel.Dictionaries.VARWeightingMethod)(objectDictionary["VARWeightingMethod"] ?? null),
                            VARWeightingMethodOtherDescription = (string)(objectDictionary["VARWeightingMethodOtherDescription"] ?? null),
                            WeightingFactor = (decimal?)objectDictionary["WeightingFactor"],
                            VARCalculationMethod = (Quavivex.DataModel.Dictionaries.VARCalculationMethod)(objectDictionary["VARCalculationMethod"] ?? null),
                            VARCalculationMethodOtherDescription = (string)(objectDictionary["VARCalculationMethodOtherDescription"] ?? null),
                            HistoricalLookbackPeriodYears = (decimal?)objectDictionary["HistoricalLookbackPeriodYears"],
                            VARMonthlyNAVRatio = new MonthlyValue<decimal?>()
                            {
                                MonthlyValues = new Dictionary<int, decimal?>()
                                {
                                    { 0, (decimal?)objectDictionary["VARMonthlyNAVRatio0"] },
                                    { 1, (decimal?) objectDictionary["VARMonthlyNAVRatio1"]},
                                    { 2, (decimal?)objectDictionary["VARMonthlyNAVRatio2"] }
                                }
                            }
                        }
                    }
                };
            }

            // The map is dropped here, and a fresh one is built for the borrowing questions, so no
            // VaR keys can reach that block's any-value check.
            objectDictionary = null;

            #endregion

            #region 83-90

            // Other risk metrics fill the rows between this question and the next. For a question
            // at row 50 with the next at row 56, row starts at 51 and the loop reads rows 52 to
            // 55. The parser must also hold key questionNumber + 1, or the indexer throws.
            row = worksheetParser[++questionNumber].Row + 1;
            var riskMetricValues = new List<RiskMetricValue>();
            while (worksheetParser[questionNumber + 1].Row - 1 > row)
            {
                // Column 2 holds the metric label and column 5 any other-text. A row whose label
                // maps to no entry of FormPFNotVARRiskMeasures adds nothing, but the loop still
                // moves past it.
                stringResult = package.GetKeyByName("RiskMetric", ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[++row, 2]), style);
                var riskMetric = Quavivex.DataModel.Dictionaries.RiskMetric.FormPFNotVARRiskMeasures.FirstOrDefault(x => x.FormPFId == stringResult);
                if (riskMetric != null)
                {
                    // Each row gets its own copy of the shared FormPFNotVARRiskMeasures entry,
                    // which carries the row's other-text.
                    var riskMetricValue = new RiskMetricValue()
                    {
                        RiskMetric = riskMetric.CopyWithOtherRiskMetric(ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row, 5]))
                    };
                    riskMetricValues.Add(riskMetricValue);
                }
            }
            // RiskMetrics is written only when at least one row matched. It is written into
            // fund.MarketRiskProfile, which must already be set, either before the import or by
            // the VaR block above.
            if (riskMetricValues.Any())
            {
                fund.MarketRiskProfile.RiskMetrics = riskMetricValues.ToArray();
            }

            #endregion

            #region 92-101

            // Reads column 3 of whatever row holds at call time, so each sensitivity block must
            // call it only after row points at that factor's relevance row.
            Func<MarketFactorRelevance> MarketFactorRelevanceReader = () =>
                {
                    // GetValueFromAssetKey resolves the relevance label through the
                    // "MarketFactorRelevance" dictionary. A null result means that factor gets no
                    // sensitivity and its block only advances row.
                    return package.GetValueFromAssetKey<MarketFactorRelevance>("MarketFactorRelevance", worksheet.Cells[row, 3].GetCellValue());
                };

            // The first factor's heading follows the question; its relevance row comes next.
            row = worksheetParser[++questionNumber].Row + 2;

            #region Equity price changes
            // Each factor occupies seven rows: its heading, the relevance row, one skipped row, then
            // four move rows at row+2..row+5 with the long effect in column 3 and the short effect
            // in column 7.
            MarketFactorRelevance marketFactorRelevance = MarketFactorRelevanceReader();
            // A present relevance creates the equity sensitivity with four fixed moves. A move
            // whose long or short cell is blank keeps a null effect but is still listed. With the
            // relevance at row 122, Increase5P reads row 124 in columns 3 and 7, and Decrease20P
            // reads row 127.
            if (marketFactorRelevance != null)
            {
                fund.MarketRiskProfile.EquityPricesSensitivity = new MarketFactorSensitivity()
                {
                    MarketFactor = MarketFactor.EquityPrices,
                    MarketFactorRelevance = marketFactorRelevance,
                    ChangesInMarketFactor = new ChangesInMarketFactor[4]
                    {
                        new ChangesInMarketFactor
                        {
                            // The move order follows the sheet top to bottom: increase then
                            // decrease of the smaller step, then increase then decrease of the
                            // larger step.
                            MarketMoveMeasure = MarketMoveMeasure.Increase5P,
                            EffectOnLongComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+2, 3].GetCellValue(), out decimal parseResult) ? parseResult : (decimal?)null,
                            EffectOnShortComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+2, 7].GetCellValue(), out parseResult) ? parseResult : (decimal?)null
                        },
                        new ChangesInMarketFactor
                        {
                            MarketMoveMeasure = MarketMoveMeasure.Decrease5P,
                            EffectOnLongComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+3, 3].GetCellValue(), out parseResult) ? parseResult : (decimal?)null,
                            EffectOnShortComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+3, 7].GetCellValue(), out parseResult) ? parseResult : (decimal?)null
                        },
                        new ChangesInMarketFactor
                        {
                            MarketMoveMeasure = MarketMoveMeasure.Increase20P,
                            EffectOnLongComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+4, 3].GetCellValue(), out parseResult) ? parseResult : (decimal?)null,
                            EffectOnShortComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+4, 7].GetCellValue(), out parseResult) ? parseResult : (decimal?)null
                        },
                        new ChangesInMarketFactor
                        {
                            MarketMoveMeasure = MarketMoveMeasure.Decrease20P,
                            EffectOnLongComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+5, 3].GetCellValue(), out parseResult) ? parseResult : (decimal?)null,
                            EffectOnShortComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+5, 7].GetCellValue(), out parseResult) ? parseResult : (decimal?)null
                        }
                    }
                };
            }
            // Advances past the seven-row block whether or not the factor was read, keeping the next
            // factor aligned; the last factor skips this because row is reassigned from the parser
            // next.
            row += 7;
            #endregion

            #region Risk-free interest rate (basis points) changes
            // Risk-free rates use the same seven-row layout one block lower. With the equity
            // relevance at row 122, this reads row 129 and takes its basis-point moves from rows
            // 131 to 134.
            MarketFactorRelevance marketFactorRelevance2 = MarketFactorRelevanceReader();
            if (marketFactorRelevance2 != null)
            {
                fund.MarketRiskProfile.RiskFreeInterestRatesSensitivity = new MarketFactorSensitivity()
                {
                    MarketFactor = MarketFactor.RiskFreeInterestRates,
                    MarketFactorRelevance = marketFactorRelevance2,
                    ChangesInMarketFactor = new ChangesInMarketFactor[4]
                    {
                        new ChangesInMarketFactor
                        {
                            MarketMoveMeasure = MarketMoveMeasure.Increase25BP,
                            EffectOnLongComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+2, 3].GetCellValue(), out decimal parseResult) ? parseResult : (decimal?)null,
                            EffectOnShortComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+2, 7].GetCellValue(), out parseResult) ? parseResult : (decimal?)null
                        },
                        new ChangesInMarketFactor
                        {
                            MarketMoveMeasure = MarketMoveMeasure.Decrease25BP,
                            EffectOnLongComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+3, 3].GetCellValue(), out parseResult) ? parseResult : (decimal?)null,
                            EffectOnShortComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+3, 7].GetCellValue(), out parseResult) ? parseResult : (decimal?)null
                        },
                        new ChangesInMarketFactor
                        {
                            MarketMoveMeasure = MarketMoveMeasure.Increase75BP,
                            EffectOnLongComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+4, 3].GetCellValue(), out parseResult) ? parseResult : (decimal?)null,
                            EffectOnShortComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+4, 7].GetCellValue(), out parseResult) ? parseResult : (decimal?)null
                        },
                        new ChangesInMarketFactor
                        {
                            MarketMoveMeasure = MarketMoveMeasure.Decrease75BP,
                            EffectOnLongComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+5, 3].GetCellValue(), out parseResult) ? parseResult : (decimal?)null,
                            EffectOnShortComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+5, 7].GetCellValue(), out parseResult) ? parseResult : (decimal?)null
                        }
                    }
                };
            }
            row += 7;
            #endregion

            #region Credit spreads (basis points) changes
            // Credit spreads sit 14 rows below the equity relevance and use the Increase50BP to
            // Decrease250BP moves.
            MarketFactorRelevance marketFactorRelevance3 = MarketFactorRelevanceReader();
            if (marketFactorRelevance3 != null)
            {
                fund.MarketRiskProfile.CreditSpreadsSensitivity = new MarketFactorSensitivity()
                {
                    MarketFactor = MarketFactor.CreditSpreads,
                    MarketFactorRelevance = marketFactorRelevance3,
                    ChangesInMarketFactor = new ChangesInMarketFactor[4]
                    {
                        new ChangesInMarketFactor
                        {
                            MarketMoveMeasure = MarketMoveMeasure.Increase50BP,
                            EffectOnLongComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+2, 3].GetCellValue(), out decimal parseResult) ? parseResult : (decimal?)null,
                            EffectOnShortComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+2, 7].GetCellValue(), out parseResult) ? parseResult : (decimal?)null
                        },
                        new ChangesInMarketFactor
                        {
                            MarketMoveMeasure = MarketMoveMeasure.Decrease50BP,
                            EffectOnLongComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+3, 3].GetCellValue(), out parseResult) ? parseResult : (decimal?)null,
                            EffectOnShortComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+3, 7].GetCellValue(), out parseResult) ? parseResult : (decimal?)null
                        },
                        new ChangesInMarketFactor
                        {
                            MarketMoveMeasure = MarketMoveMeasure.Increase250BP,
                            EffectOnLongComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+4, 3].GetCellValue(), out parseResult) ? parseResult : (decimal?)null,
                            EffectOnShortComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+4, 7].GetCellValue(), out parseResult) ? parseResult : (decimal?)null
                        },
                        new ChangesInMarketFactor
                        {
                            MarketMoveMeasure = MarketMoveMeasure.Decrease250BP,
                            EffectOnLongComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+5, 3].GetCellValue(), out parseResult) ? parseResult : (decimal?)null,
                            EffectOnShortComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+5, 7].GetCellValue(), out parseResult) ? parseResult : (decimal?)null
                        }
                    }
                };
            }
            row += 7;
            #endregion

            #region Currency rates changes
            // Currency rates use the same Increase5P to Decrease20P moves as equity prices but
            // write to their own sensitivity property, 21 rows below the equity relevance.
            MarketFactorRelevance marketFactorRelevance4 = MarketFactorRelevanceReader();
            if (marketFactorRelevance4 != null)
            {
                fund.MarketRiskProfile.CurrencyRatesSensitivity = new MarketFactorSensitivity()
                {
                    MarketFactor = MarketFactor.CurrencyRates,
                    MarketFactorRelevance = marketFactorRelevance4,
                    ChangesInMarketFactor = new ChangesInMarketFactor[4]
                    {
                        new ChangesInMarketFactor
                        {
                            MarketMoveMeasure = MarketMoveMeasure.Increase5P,
                            EffectOnLongComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+2, 3].GetCellValue(), out decimal parseResult) ? parseResult : (decimal?)null,
                            EffectOnShortComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+2, 7].GetCellValue(), out parseResult) ? parseResult : (decimal?)null
                        },
                        new ChangesInMarketFactor
                        {
                            MarketMoveMeasure = MarketMoveMeasure.Decrease5P,
                            EffectOnLongComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+3, 3].GetCellValue(), out parseResult) ? parseResult : (decimal?)null,
                            EffectOnShortComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+3, 7].GetCellValue(), out parseResult) ? parseResult : (decimal?)null
                        },
                        new ChangesInMarketFactor
                        {
                            MarketMoveMeasure = MarketMoveMeasure.Increase20P,
                            EffectOnLongComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+4, 3].GetCellValue(), out parseResult) ? parseResult : (decimal?)null,
                            EffectOnShortComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+4, 7].GetCellValue(), out parseResult) ? parseResult : (decimal?)null
                        },
                        new ChangesInMarketFactor
                        {
                            MarketMoveMeasure = MarketMoveMeasure.Decrease20P,
                            EffectOnLongComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+5, 3].GetCellValue(), out parseResult) ? parseResult : (decimal?)null,
                            EffectOnShortComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+5, 7].GetCellValue(), out parseResult) ? parseResult : (decimal?)null
                        }
                    }
                };
            }
            row += 7;
            #endregion

            #region Commodity prices changes
            // Commodity prices sit 28 rows below the equity relevance and use the Increase10P to
            // Decrease40P moves.
            MarketFactorRelevance marketFactorRelevance5 = MarketFactorRelevanceReader();
            if (marketFactorRelevance5 != null)
            {
                fund.MarketRiskProfile.CommodityPricesSensitivity = new MarketFactorSensitivity()
                {
                    MarketFactor = MarketFactor.CommodityPrices,
                    MarketFactorRelevance = marketFactorRelevance5,
                    ChangesInMarketFactor = new ChangesInMarketFactor[4]
                    {
                        new ChangesInMarketFactor
                        {
                            MarketMoveMeasure = MarketMoveMeasure.Increase10P,
                            EffectOnLongComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+2, 3].GetCellValue(), out decimal parseResult) ? parseResult : (decimal?)null,
                            EffectOnShortComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+2, 7].GetCellValue(), out parseResult) ? parseResult : (decimal?)null
                        },
                        new ChangesInMarketFactor
                        {
                            MarketMoveMeasure = MarketMoveMeasure.Decrease10P,
                            EffectOnLongComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+3, 3].GetCellValue(), out parseResult) ? parseResult : (decimal?)null,
                            EffectOnShortComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+3, 7].GetCellValue(), out parseResult) ? parseResult : (decimal?)null
                        },
                        new ChangesInMarketFactor
                        {
                            MarketMoveMeasure = MarketMoveMeasure.Increase40P,
                            EffectOnLongComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+4, 3].GetCellValue(), out parseResult) ? parseResult : (decimal?)null,
                            EffectOnShortComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+4, 7].GetCellValue(), out parseResult) ? parseResult : (decimal?)null
                        },
                        new ChangesInMarketFactor
                        {
                            MarketMoveMeasure = MarketMoveMeasure.Decrease40P,
                            EffectOnLongComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+5, 3].GetCellValue(), out parseResult) ? parseResult : (decimal?)null,
                            EffectOnShortComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+5, 7].GetCellValue(), out parseResult) ? parseResult : (decimal?)null
                        }
                    }
                };
            }
            row += 7;
            #endregion

            #region Option implied volatility changes
            // Option implied volatility sits 35 rows below the equity relevance and uses the
            // Increase4PP to Decrease10PP moves.
            MarketFactorRelevance marketFactorRelevance6 = MarketFactorRelevanceReader();
            if (marketFactorRelevance6 != null)
            {
                fund.MarketRiskProfile.OptionImpliedVolatilitySensitivity = new MarketFactorSensitivity()
                {
                    MarketFactor = MarketFactor.OptionImpliedVolatility,
                    MarketFactorRelevance = marketFactorRelevance6,
                    ChangesInMarketFactor = new ChangesInMarketFactor[4]
                    {
                        new ChangesInMarketFactor
                        {
                            MarketMoveMeasure = MarketMoveMeasure.Increase4PP,
                            EffectOnLongComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+2, 3].GetCellValue(), out decimal parseResult) ? parseResult : (decimal?)null,
                            EffectOnShortComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+2, 7].GetCellValue(), out parseResult) ? parseResult : (decimal?)null
                        },
                        new ChangesInMarketFactor
                        {
                            MarketMoveMeasure = MarketMoveMeasure.Decrease4PP,
                            EffectOnLongComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+3, 3].GetCellValue(), out parseResult) ? parseResult : (decimal?)null,
                            EffectOnShortComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+3, 7].GetCellValue(), out parseResult) ? parseResult : (decimal?)null
                        },
                        new ChangesInMarketFactor
                        {
                            MarketMoveMeasure = MarketMoveMeasure.Increase10PP,
                            EffectOnLongComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+4, 3].GetCellValue(), out parseResult) ? parseResult : (decimal?)null,
                            EffectOnShortComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+4, 7].GetCellValue(), out parseResult) ? parseResult : (decimal?)null
                        },
                        new ChangesInMarketFactor
                        {
                            MarketMoveMeasure = MarketMoveMeasure.Decrease10PP,
                            EffectOnLongComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+5, 3].GetCellValue(), out parseResult) ? parseResult : (decimal?)null,
                            EffectOnShortComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+5, 7].GetCellValue(), out parseResult) ? parseResult : (decimal?)null
                        }
                    }
                };
            }
            row += 7;
            #endregion

            #region Default rates (ABS) changes
            // The ABS default-rate factor, 42 rows below the equity relevance, uses the
            // Increase1PP to Decrease5PP moves; the corporate bonds and CDS factor after it reuses
            // them but writes to a separate property.
            MarketFactorRelevance marketFactorRelevance7 = MarketFactorRelevanceReader();
            if (marketFactorRelevance7 != null)
            {
                fund.MarketRiskProfile.DefaultRatesABSSensitivity = new MarketFactorSensitivity()
                {
                    MarketFactor = MarketFactor.DefaultRatesABS,
                    MarketFactorRelevance = marketFactorRelevance7,
                    ChangesInMarketFactor = new ChangesInMarketFactor[4]
                    {
                        new ChangesInMarketFactor
                        {
                            MarketMoveMeasure = MarketMoveMeasure.Increase1PP,
                            EffectOnLongComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+2, 3].GetCellValue(), out decimal parseResult) ? parseResult : (decimal?)null,
                            EffectOnShortComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+2, 7].GetCellValue(), out parseResult) ? parseResult : (decimal?)null
                        },
                        new ChangesInMarketFactor
                        {
                            MarketMoveMeasure = MarketMoveMeasure.Decrease1PP,
                            EffectOnLongComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+3, 3].GetCellValue(), out parseResult) ? parseResult : (decimal?)null,
                            EffectOnShortComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+3, 7].GetCellValue(), out parseResult) ? parseResult : (decimal?)null
                        },
                        new ChangesInMarketFactor
                        {
                            MarketMoveMeasure = MarketMoveMeasure.Increase5PP,
                            EffectOnLongComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+4, 3].GetCellValue(), out parseResult) ? parseResult : (decimal?)null,
                            EffectOnShortComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+4, 7].GetCellValue(), out parseResult) ? parseResult : (decimal?)null
                        },
                        new ChangesInMarketFactor
                        {
                            MarketMoveMeasure = MarketMoveMeasure.Decrease5PP,
                            EffectOnLongComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+5, 3].GetCellValue(), out parseResult) ? parseResult : (decimal?)null,
                            EffectOnShortComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+5, 7].GetCellValue(), out parseResult) ? parseResult : (decimal?)null
                        }
                    }
                };
            }
            row += 7;
            #endregion

            #region Default rates (Corporate Bonds & CDS) Change
            // The last factor sits 49 rows below the equity relevance. With the equity relevance
            // at row 122, this reads row 171 and takes its moves from rows 173 to 176.
            MarketFactorRelevance marketFactorRelevance8 = MarketFactorRelevanceReader();
            if (marketFactorRelevance8 != null)
            {
                fund.MarketRiskProfile.DefaultRatesCorporateBondsAndCDSSensitivity = new MarketFactorSensitivity()
                {
                    MarketFactor = MarketFactor.DefaultRatesCorporateBondsAndCDS,
                    MarketFactorRelevance = marketFactorRelevance8,
                    ChangesInMarketFactor = new ChangesInMarketFactor[4]
                    {
                        new ChangesInMarketFactor
                        {
                            MarketMoveMeasure = MarketMoveMeasure.Increase1PP,
                            EffectOnLongComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+2, 3].GetCellValue(), out decimal parseResult) ? parseResult : (decimal?)null,
                            EffectOnShortComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+2, 7].GetCellValue(), out parseResult) ? parseResult : (decimal?)null
                        },
                        new ChangesInMarketFactor
                        {
                            MarketMoveMeasure = MarketMoveMeasure.Decrease1PP,
                            EffectOnLongComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+3, 3].GetCellValue(), out parseResult) ? parseResult : (decimal?)null,
                            EffectOnShortComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+3, 7].GetCellValue(), out parseResult) ? parseResult : (decimal?)null
                        },
                        new ChangesInMarketFactor
                        {
                            MarketMoveMeasure = MarketMoveMeasure.Increase5PP,
                            EffectOnLongComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+4, 3].GetCellValue(), out parseResult) ? parseResult : (decimal?)null,
                            EffectOnShortComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+4, 7].GetCellValue(), out parseResult) ? parseResult : (decimal?)null
                        },
                        new ChangesInMarketFactor
                        {
                            MarketMoveMeasure = MarketMoveMeasure.Decrease5PP,
                            EffectOnLongComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+5, 3].GetCellValue(), out parseResult) ? parseResult : (decimal?)null,
                            EffectOnShortComponentOfPortfolioPercentNAV = decimal.TryParse(worksheet.Cells[row+5, 7].GetCellValue(), out parseResult) ? parseResult : (decimal?)null
                        }
                    }
                };
            }
            #endregion

            #endregion

            #region 102  Please provide the monthly values of outstanding unsecured borrowings of the fund as of the last day of each month of the fund’s reporting period, including borrowings from major financial institutions (as defined in Instruction 16), other U.S. creditors and non-U.S. creditors.

            // Answers from the unsecured and secured borrowing questions go into one map, so
            // HedgeFundFinancing is built once from all of them. The unsecured amount is at
            // question row + 2, and its four creditor-type percentages are at + 3 to + 6. Each is
            // passed by row number to GetQuestion43MonthlyValue with the type to parse into.
            row = worksheetParser[++questionNumber].Row + 1;
            objectDictionary = new Dictionary<string, object>();
            // Amounts use ulong? and shares use byte?. Each type argument here must match the
            // MonthlyValue type read back with as below, or that field ends up null.
            objectDictionary["UnsecuredBorrowingAmount"] = GetQuestion43MonthlyValue<ulong?>(worksheet, ++row);

            objectDictionary["UnsecuredBorrowingUSFinancialInstitutionPercent"] = GetQuestion43MonthlyValue<byte?>(worksheet, ++row);
            objectDictionary["UnsecuredBorrowingNonUSFinancialInstitutionPercent"] = GetQuestion43MonthlyValue<byte?>(worksheet, ++row);
            objectDictionary["UnsecuredBorrowingOtherUSCreditorsPercent"] = GetQuestion43MonthlyValue<byte?>(worksheet, ++row);
            objectDictionary["UnsecuredBorrowingOtherNonUSCreditorsPercent"] = GetQuestion43MonthlyValue<byte?>(worksheet, ++row);
            #endregion

            #region 102.1.      (If applicable) Please provide the monthly values of outstanding secured borrowings of the fund…

            row++;  //  Empty row
            // Secured borrowing follows in three groups of eight rows: prime brokerage, reverse
            // repo, then other. Each group holds the amount, cash, securities and other
            // collateral, then four creditor percentages. With the question at row 300, prime
            // brokerage is rows 308 to 315, reverse repo 316 to 323, and other 324 to 331.
            objectDictionary["SecuredBorrowingPrimeBrokerageAmount"] = GetQuestion43MonthlyValue<ulong?>(worksheet, ++row);
            // Collateral amounts use the signed long?, unlike the unsigned borrowing amounts above
            // them.
            objectDictionary["SecuredBorrowingPrimeBrokerageCashCollateralAmount"] = GetQuestion43MonthlyValue<long?>(worksheet, ++row);
            objectDictionary["SecuredBorrowingPrimeBrokerageSecuritiesCollateralAmount"] = GetQuestion43MonthlyValue<long?>(worksheet, ++row);
            objectDictionary["SecuredBorrowingPrimeBrokerageOtherCollateralAmount"] = GetQuestion43MonthlyValue<long?>(worksheet, ++row);
            objectDictionary["SecuredBorrowingPrimeBrokerageUSFinancialInstitutionPercent"] = GetQuestion43MonthlyValue<byte?>(worksheet, ++row);
            objectDictionary["SecuredBorrowingPrimeBrokerageNonUSFinancialInstitutionPercent"] = GetQuestion43MonthlyValue<byte?>(worksheet, ++row);
            objectDictionary["SecuredBorrowingPrimeBrokerageOtherUSCreditorsPercent"] = GetQuestion43MonthlyValue<byte?>(worksheet, ++row);
            objectDictionary["SecuredBorrowingPrimeBrokerageOtherNonUSCreditorsPercent"] = GetQuestion43MonthlyValue<byte?>(worksheet, ++row);
            objectDictionary["SecuredBorrowingReverseRepoAmount"] = GetQuestion43MonthlyValue<ulong?>(worksheet, ++row);
            objectDictionary["SecuredBorrowingReverseRepoCashCollateralAmount"] = GetQuestion43MonthlyValue<long?>(worksheet, ++row);
            objectDictionary["SecuredBorrowingReverseRepoSecuritiesCollateralAmount"] = GetQuestion43MonthlyValue<long?>(worksheet, ++row);
            objectDictionary["SecuredBorrowingReverseRepoOtherCollateralAmount"] = GetQuestion43MonthlyValue<long?>(worksheet, ++row);
            objectDictionary["SecuredBorrowingReverseRepoUSFinancialInstitutionPercent"] = GetQuestion43MonthlyValue<byte?>(worksheet, ++row);
            objectDictionary["SecuredBorrowingReverseRepoNonUSFinancialInstitutionPercent"] = GetQuestion43MonthlyValue<byte?>(worksheet, ++row);
            objectDictionary["SecuredBorrowingReverseRepoOtherUSCreditorsPercent"] = GetQuestion43MonthlyValue<byte?>(worksheet, ++row);
            objectDictionary["SecuredBorrowingReverseRepoOtherNonUSCreditorsPercent"] = GetQuestion43MonthlyValue<byte?>(worksheet, ++row);
            objectDictionary["SecuredBorrowingOtherAmount"] = GetQuestion43MonthlyValue<ulong?>(worksheet, ++row);
            objectDictionary["SecuredBorrowingOtherCashCollateralAmount"] = GetQuestion43MonthlyValue<long?>(worksheet, ++row);
            objectDictionary["SecuredBorrowingOtherSecuritiesCollateralAmount"] = GetQuestion43MonthlyValue<long?>(worksheet, ++row);
            objectDictionary["SecuredBorrowingOtherOtherCollateralAmount"] = GetQuestion43MonthlyValue<long?>(worksheet, ++row);
            objectDictionary["SecuredBorrowingOtherUSFinancialInstitutionPercent"] = GetQuestion43MonthlyValue<byte?>(worksheet, ++row);
            objectDictionary["SecuredBorrowingOtherNonUSFinancialInstitutionPercent"] = GetQuestion43MonthlyValue<byte?>(worksheet, ++row);
            objectDictionary["SecuredBorrowingOtherOtherUSCreditorsPercent"] = GetQuestion43MonthlyValue<byte?>(worksheet, ++row);
            objectDictionary["SecuredBorrowingOtherOtherNonUSCreditorsPercent"] = GetQuestion43MonthlyValue<byte?>(worksheet, ++row);
            #endregion

            #region 103

            // Any non-null entry replaces fund.HedgeFundFinancing with a new object, discarding
            // earlier financing data. This must stay ahead of the blocks below, which create the
            // object only when it is null and then add their own fields to it. Each as cast yields
            // null when its entry is null or holds a different MonthlyValue type.
            if (objectDictionary.Values.Any(x => x != null))
            {
                fund.HedgeFundFinancing = new HedgeFundFinancing()
                {
                    UnsecuredBorrowingAmount = objectDictionary["UnsecuredBorrowingAmount"] as Quavivex.DataModel.MonthlyValue<ulong?>,
                    UnsecuredBorrowingUSFinancialInstitutionPercent = objectDictionary["UnsecuredBorrowingUSFinancialInstitutionPercent"] as Quavivex.DataModel.MonthlyValue<byte?>,
                    UnsecuredBorrowingNonUSFinancialInstitutionPercent = objectDictionary["UnsecuredBorrowingNonUSFinancialInstitutionPercent"] as Quavivex.DataModel.MonthlyValue<byte?>,
                    UnsecuredBorrowingOtherUSCreditorsPercent = objectDictionary["UnsecuredBorrowingOtherUSCreditorsPercent"] as Quavivex.DataModel.MonthlyValue<byte?>,
                    UnsecuredBorrowingOtherNonUSCreditorsPercent = objectDictionary["UnsecuredBorrowingOtherNonUSCreditorsPercent"] as Quavivex.DataModel.MonthlyValue<byte?>,
                    SecuredBorrowingPrimeBrokerageAmount = objectDictionary["SecuredBorrowingPrimeBrokerageAmount"] as Quavivex.DataModel.MonthlyValue<ulong?>,
                    SecuredBorrowingPrimeBrokerageCashCollateralAmount = objectDictionary["SecuredBorrowingPrimeBrokerageCashCollateralAmount"] as Quavivex.DataModel.MonthlyValue<long?>,
                    SecuredBorrowingPrimeBrokerageSecuritiesCollateralAmount = objectDictionary["SecuredBorrowingPrimeBrokerageSecuritiesCollateralAmount"] as Quavivex.DataModel.MonthlyValue<long?>,
                    SecuredBorrowingPrimeBrokerageOtherCollateralAmount = objectDictionary["SecuredBorrowingPrimeBrokerageOtherCollateralAmount"] as Quavivex.DataModel.MonthlyValue<long?>,
                    SecuredBorrowingPrimeBrokerageUSFinancialInstitutionPercent = objectDictionary["SecuredBorrowingPrimeBrokerageUSFinancialInstitutionPercent"] as Quavivex.DataModel.MonthlyValue<byte?>,
                    SecuredBorrowingPrimeBrokerageNonUSFinancialInstitutionPercent = objectDictionary["SecuredBorrowingPrimeBrokerageNonUSFinancialInstitutionPercent"] as Quavivex.DataModel.MonthlyValue<byte?>,
                    SecuredBorrowingPrimeBrokerageOtherUSCreditorsPercent = objectDictionary["SecuredBorrowingPrimeBrokerageOtherUSCreditorsPercent"] as Quavivex.DataModel.MonthlyValue<byte?>,
                    SecuredBorrowingPrimeBrokerageOtherNonUSCreditorsPercent = objectDictionary["SecuredBorrowingPrimeBrokerageOtherNonUSCreditorsPercent"] as Quavivex.DataModel.MonthlyValue<byte?>,
                    SecuredBorrowingReverseRepoAmount = objectDictionary["SecuredBorrowingReverseRepoAmount"] as Quavivex.DataModel.MonthlyValue<ulong?>,
                    SecuredBorrowingReverseRepoCashCollateralAmount = objectDictionary["SecuredBorrowingReverseRepoCashCollateralAmount"] as Quavivex.DataModel.MonthlyValue<long?>,
                    SecuredBorrowingReverseRepoSecuritiesCollateralAmount = objectDictionary["SecuredBorrowingReverseRepoSecuritiesCollateralAmount"] as Quavivex.DataModel.MonthlyValue<long?>,
                    SecuredBorrowingReverseRepoOtherCollateralAmount = objectDictionary["SecuredBorrowingReverseRepoOtherCollateralAmount"] as Quavivex.DataModel.MonthlyValue<long?>,
                    SecuredBorrowingReverseRepoUSFinancialInstitutionPercent = objectDictionary["SecuredBorrowingReverseRepoUSFinancialInstitutionPercent"] as Quavivex.DataModel.MonthlyValue<byte?>,
                    SecuredBorrowingReverseRepoNonUSFinancialInstitutionPercent = objectDictionary["SecuredBorrowingReverseRepoNonUSFinancialInstitutionPercent"] as Quavivex.DataModel.MonthlyValue<byte?>,
                    SecuredBorrowingReverseRepoOtherUSCreditorsPercent = objectDictionary["SecuredBorrowingReverseRepoOtherUSCreditorsPercent"] as Quavivex.DataModel.MonthlyValue<byte?>,
                    SecuredBorrowingReverseRepoOtherNonUSCreditorsPercent = objectDictionary["SecuredBorrowingReverseRepoOtherNonUSCreditorsPercent"] as Quavivex.DataModel.MonthlyValue<byte?>,
                    SecuredBorrowingOtherAmount = objectDictionary["SecuredBorrowingOtherAmount"] as Quavivex.DataModel.MonthlyValue<ulong?>,
                    SecuredBorrowingOtherCashCollateralAmount = objectDictionary["SecuredBorrowingOtherCashCollateralAmount"] as Quavivex.DataModel.MonthlyValue<long?>,
                    SecuredBorrowingOtherSecuritiesCollateralAmount = objectDictionary["SecuredBorrowingOtherSecuritiesCollateralAmount"] as Quavivex.DataModel.MonthlyValue<long?>,
                    SecuredBorrowingOtherOtherCollateralAmount = objectDictionary["SecuredBorrowingOtherOtherCollateralAmount"] as Quavivex.DataModel.MonthlyValue<long?>,
                    SecuredBorrowingOtherUSFinancialInstitutionPercent = objectDictionary["SecuredBorrowingOtherUSFinancialInstitutionPercent"] as Quavivex.DataModel.MonthlyValue<byte?>,
                    SecuredBorrowingOtherNonUSFinancialInstitutionPercent = objectDictionary["SecuredBorrowingOtherNonUSFinancialInstitutionPercent"] as Quavivex.DataModel.MonthlyValue<byte?>,
                    SecuredBorrowingOtherOtherUSCreditorsPercent = objectDictionary["SecuredBorrowingOtherOtherUSCreditorsPercent"] as Quavivex.DataModel.MonthlyValue<byte?>,
                    SecuredBorrowingOtherOtherNonUSCreditorsPercent = objectDictionary["SecuredBorrowingOtherOtherNonUSCreditorsPercent"] as Quavivex.DataModel.MonthlyValue<byte?>
                };
            }

            objectDictionary = null;
            #endregion

            #region 104   Please provide the value of currently outstanding derivative positions held by the fund as of the last day of each month of the fund’s reporting period.  For purposes of this Item 104, (i) the value of a derivative is determined in accordance with the hedge fund’s valuation policies and procedures used to prepare its financial statement (where available), which policies and procedures should be consistently applied from month to month and (ii) positive values are to be expressed as positive numbers and negative values are to be reported as negative numbers.

            // Derivative values take the three months from the rows after the question row, in
            // column 3, through GetMonthlyValue<decimal?>, a signed type.
            row = worksheetParser[++questionNumber].Row;
            fund.AggregateValueOfDerivativePositions = GetMonthlyValue<decimal?>(new[]
                {
                    ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[++row, 3]),
                    ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[++row, 3]),
                    ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[++row, 3])
                });

            // This next key starts its block one row lower, and each row holds all three months
            // side by side in columns 3, 5 and 7. The pre-increment sits in the first element and
            // elements are evaluated left to right, so columns 5 and 7 read the same advanced row.
            // Net mark-to-market is at question row + 2.
            row = worksheetParser[++questionNumber].Row + 1;
            fund.AggregateNetMarkToMarketValueOfDerivativePositionsNotCCPCleared = GetMonthlyValue<decimal?>(new[]
                {
                    ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[++row, 3]),
                    ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row, 5]),
                    ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row, 7])
                });

            // Collateral posted in cash, in securities and as other assets takes the next three
            // rows, + 3 to + 5, each with the same three-column month layout.
            fund.NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedInCash = GetMonthlyValue<decimal?>(new[]
                {
                    ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[++row, 3]),
                    ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row, 5]),
                    ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row, 7])
                });
            fund.NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedSecurities = GetMonthlyValue<decimal?>(new[]
                {
                    ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[++row, 3]),
                    ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row, 5]),
                    ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row, 7])
                });
            fund.NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedOther = GetMonthlyValue<decimal?>(new[]
                {
                    ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[++row, 3]),
                    ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row, 5]),
                    ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row, 7])
                });
            #endregion

            #region 105 (For the last day of the period) Please provide the total amount of financing of the fund that remains available as of the end of the fund’s reporting period (see Instruction 27).

            // Total available financing is at question row + 1. A parsed amount creates the
            // financing object only if the borrowing block did not, so data set there is kept.
            row = worksheetParser[++questionNumber].Row;
            if (decimal.TryParse(ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[++row, 3]), out decimal parseResult11))
            {
                if (fund.HedgeFundFinancing == null) fund.HedgeFundFinancing = new HedgeFundFinancing();
                fund.HedgeFundFinancing.TotalFinancingAmountAvailable = parseResult11;
            }
            #endregion

            #region 106   (For each liquidity bucket) Please provide the total amount of financing of the fund that remains available as of the end of the fund’s reporting period
            // Per-bucket available financing starts two rows further down, at question row + 3.
            // GetQuestion46or50PeriodValues gets row by value and does not move it, and only
            // buckets that have values are stored.
            row += 2;
            var questionEx = GetQuestion46or50PeriodValues(worksheet, row);
            if (questionEx.Values.Any(item => item.HasValue))
            {
                if (fund.HedgeFundFinancing == null) fund.HedgeFundFinancing = new HedgeFundFinancing();
                fund.HedgeFundFinancing.TotalFinancingAmountInLiquidityPeriod = questionEx
                    .Where(x => x.Value.HasValue)
                    .Select(x => new LiquidityPeriodThresholdDecimalValue { Period = x.Key, Value = x.Value.Value })
                    .ToArray();
            }
            questionEx = null;
            #endregion

            #region 107   Make/Update a list of all financial institutions in which the fund has liabilities that are greater than or equal to 5% of the fund’s net asset value
            // Creditor rows run from question row + 2 up to two rows above the next question. For
            // a question at row 400 with the next at 410, the loop reads rows 402 to 408. Column 2
            // holds the institution label, column 3 the other-name text, and column 6 the dollar
            // amount.
            row = worksheetParser[++questionNumber].Row + 1;
            var TempMajorFinancialInstitutionsCreditorsDollarAmounts = new List<MajorFinancialInstitutionsCreditorsDollarAmount>();
            while (worksheetParser[questionNumber + 1].Row - 2 > row)
            {
                stringResult = package.GetKeyByName("MajorFinancialInstitution", ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[++row, 2]), style);
                var tempMajorFinancialInstitutionsCreditorsDollarAmount = Quavivex.DataModel.Dictionaries.MajorFinancialInstitution.AllInstitutionsWithNA.FirstOrDefault(x => x.FormPFId == stringResult);

                // Only labels that match AllInstitutionsWithNA become entries. An unparsable
                // amount is recorded as 0 rather than left out.
                if (tempMajorFinancialInstitutionsCreditorsDollarAmount != null)
                {
                    // As with risk metrics, each row gets its own copy of the shared entry, which
                    // carries the row's other-name text.
                    TempMajorFinancialInstitutionsCreditorsDollarAmounts.Add(new MajorFinancialInstitutionsCreditorsDollarAmount()
                    {
                        MajorFinancialInstitution = tempMajorFinancialInstitutionsCreditorsDollarAmount.CopyWithOtherName(ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row, 3])),
                        DollarAmount = (decimal.TryParse(ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row, 6]), out decimal parseResult14) ? parseResult14 : 0)
                    });
                }
            }
            // The creditor list is set only when at least one row matched, and it then replaces
            // any earlier list on the financing object.
            if (TempMajorFinancialInstitutionsCreditorsDollarAmounts.Any())
            {
                if (fund.HedgeFundFinancing == null) fund.HedgeFundFinancing = new HedgeFundFinancing();
                fund.HedgeFundFinancing.MajorFinancialInstitutionsCreditorsDollarAmount = TempMajorFinancialInstitutionsCreditorsDollarAmounts.ToArray<MajorFinancialInstitutionsCreditorsDollarAmount>();
            }
            #endregion

            #region 108-110

            // The side-pocket ratio is at question row + 1. A parsed value creates a new
            // InvestorRedemptionsAndLiquidityProfile holding only that ratio, replacing any
            // earlier profile, so this step must come before the later ones that add to the
            // profile.
            row = worksheetParser[++questionNumber].Row;
            if (decimal.TryParse(ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[++row, 3]), out decimal parseResult12))
            {
                fund.InvestorRedemptionsAndLiquidityProfile = new InvestorRedemptionsAndLiquidityProfile()
                {
                    SidePocketArrangementRatio = parseResult12
                };

            }
            // The yes/no/NA side-pocket answer at question row + 2 is matched by Id rather than
            // FormPFId. NA stores null, Yes stores true, and any other matched answer stores
            // false.
            stringResult = package.GetKeyByName("YesNoNAQuestion", ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[++row, 3]), style);
            var qestionItem = Quavivex.DataModel.Dictionaries.YesNoNAQuestion.Answers.FirstOrDefault(x => x.Id.ToString() == stringResult);
            if (qestionItem != null)
            {
                if (fund.InvestorRedemptionsAndLiquidityProfile == null)
                {
                    fund.InvestorRedemptionsAndLiquidityProfile = new InvestorRedemptionsAndLiquidityProfile();
                }
                fund.InvestorRedemptionsAndLiquidityProfile.HaveAdditionalAssetsBeenPlacesInASidePocketThisPeriod = !qestionItem.Equals(YesNoNAQuestion.NA) ? qestionItem.Equals(YesNoNAQuestion.Yes) : (bool?)null;
            }

            // Withdrawal rights come from a Boolean label one row below this question's row. An
            // unmatched label leaves the field untouched.
            row = worksheetParser[++questionNumber].Row;
            stringResult = package.GetKeyByName("Boolean", ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[++row, 3]), style);
            var tempBoolResult = Quavivex.DataModel.Dictionaries.BooleanType.BooleanTypes.FirstOrDefault(x => x.FormPFId == stringResult);
            if (tempBoolResult != null)
            {
                if (fund.InvestorRedemptionsAndLiquidityProfile == null)
                {
                    fund.InvestorRedemptionsAndLiquidityProfile = new InvestorRedemptionsAndLiquidityProfile();
                }
                fund.InvestorRedemptionsAndLiquidityProfile.FundProvidesWithdrawalRights = tempBoolResult.Key;
            }

            #endregion

            #region 111   Please provide the following information for each class. Currency changes should reflect investor material restrictions permitted based on, e.g., through the operation of gates, lock-ups or other material restrictions on redemptions.
            // The per-class ratios start after one skipped row. With withdrawal rights at question
            // row Q, row is Q + 1 after that read, becomes Q + 2 here, and the four ratios come
            // from Q + 3 to Q + 6.
            row++;

            // Each ratio is a whole byte, and is null when blank, negative, fractional or above
            // 255.
            var question158or160FormPFNAVRatioValue = new Dictionary<string, byte?>();

            question158or160FormPFNAVRatioValue.Add("WithdrawalSuspensionMaybeSubjectedNAVRatio", byte.TryParse(worksheet.Cells[++row, 3].GetCellValue(), out byte parseResult13) ? parseResult13 : (byte?)null);
            question158or160FormPFNAVRatioValue.Add("WithdrawalMaterialRestrictionMaybeSubjectedNAVRatio", byte.TryParse(worksheet.Cells[++row, 3].GetCellValue(), out parseResult13) ? parseResult13 : (byte?)null);
            question158or160FormPFNAVRatioValue.Add("WithdrawalSuspensionIsSubjectedNAVRatio", byte.TryParse(worksheet.Cells[++row, 3].GetCellValue(), out parseResult13) ? parseResult13 : (byte?)null);
            question158or160FormPFNAVRatioValue.Add("WithdrawalMaterialRestrictionIsSubjectedNAVRatio", byte.TryParse(worksheet.Cells[++row, 3].GetCellValue(), out parseResult13) ? parseResult13 : (byte?)null);

            // If any ratio parsed, all four are written, so a blank ratio overwrites an earlier
            // value with null.
            if (question158or160FormPFNAVRatioValue.Values.Any(item => item.HasValue))
            {
                if (fund.InvestorRedemptionsAndLiquidityProfile == null)
                {
                    fund.InvestorRedemptionsAndLiquidityProfile = new InvestorRedemptionsAndLiquidityProfile();
                }
                fund.InvestorRedemptionsAndLiquidityProfile.WithdrawalSuspensionMaybeSubjectedNAVRatio = question158or160FormPFNAVRatioValue["WithdrawalSuspensionMaybeSubjectedNAVRatio"];
                fund.InvestorRedemptionsAndLiquidityProfile.WithdrawalMaterialRestrictionMaybeSubjectedNAVRatio = question158or160FormPFNAVRatioValue["WithdrawalMaterialRestrictionMaybeSubjectedNAVRatio"];
                fund.InvestorRedemptionsAndLiquidityProfile.WithdrawalSuspensionIsSubjectedNAVRatio = question158or160FormPFNAVRatioValue["WithdrawalSuspensionIsSubjectedNAVRatio"];
                fund.InvestorRedemptionsAndLiquidityProfile.WithdrawalMaterialRestrictionIsSubjectedNAVRatio = question158or160FormPFNAVRatioValue["WithdrawalMaterialRestrictionIsSubjectedNAVRatio"];
            }


            #endregion

            #region 112

            // Investor liquidity buckets start one row below this question. As with the financing
            // buckets, only buckets with a value are stored, and the profile is created if it is
            // missing.
            row = worksheetParser[++questionNumber].Row + 1;
            var investorLiquidityNAVRatioInfo = GetQuestion46or50PeriodValues(worksheet, row);
            if (investorLiquidityNAVRatioInfo.Values.Any(item => item.HasValue))
            {
                if (fund.InvestorRedemptionsAndLiquidityProfile == null)
                {
                    fund.InvestorRedemptionsAndLiquidityProfile = new InvestorRedemptionsAndLiquidityProfile();
                }
                fund.InvestorRedemptionsAndLiquidityProfile.InvestorLiquidityNAVRatio = investorLiquidityNAVRatioInfo
                    .Where(x => x.Value.HasValue)
                    .Select(x => new LiquidityPeriodThresholdDecimalValue { Period = x.Key, Value = x.Value.Value })
                    .ToArray();
            }
            investorLiquidityNAVRatioInfo = null;

            #endregion
            #endregion
        }
    }
}
