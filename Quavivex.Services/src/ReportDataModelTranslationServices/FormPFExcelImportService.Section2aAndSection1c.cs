/*
 * Reads hedge fund answers from named worksheets of an EPPlus workbook into Form PF model objects.
 * Each section method finds its worksheet and uses FormPFWorksheetParser to map cell numbers to
 * addresses. It then walks rows down from those anchor cells, reading answers from fixed columns
 * and turning displayed text into keys through ExcelDictionaryHelpers.GetKeyByName. Repeated grids
 * go through GetSharedRow in a fixed enum order, one row per item, and only results of the
 * expected type are kept. Several collections are replaced only when at least one row was found,
 * so values already on the filing or fund survive an empty grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;
using Quavivex.ReportDataModels;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    #region DynamicExcelParsing
    public static partial class FormPFExcelImportService
    {

        #region Sections
        #region Section 2A
        /// <summary>
        /// Section 2(a): SubAssetClassAggregateHedgeFundExposures, AssetClassesAggregateHedgeFundTurnover, GeoAggregateHedgeFundExposures, 
        /// </summary>
        /// <param name="package"></param>
        /// <param name="formPfFiling"></param>
        private static void ImportFormPFExcelSection2_2a(ExcelPackage package, FormPFFiling formPfFiling)
        {
            var style = ExcelDictionaryHelpers.GetStyle(package); //In case not 9.0
            const string worksheetName = "Section2(a)";
            var currentWorksheet = package.Workbook.Worksheets[worksheetName];
            // The dictionary is keyed by cell number, and the indexer lookups below need cells 26,
            // 27 and 28 to exist on this sheet, or they throw KeyNotFoundException.
            Dictionary<int, ExcelCellAddress> cellNumberAddresses = FormPFWorksheetParser(currentWorksheet);
            int checkStep = 26; //SetRowTo CellNumber
            int rowNumber = 0;
            string stringResult;
            string data;

            #region 2.a.ii Net Fund Exposures by Asset Class: Trading-Related HedgeFund Exposures
            rowNumber = cellNumberAddresses[checkStep].Row;
            // The answer sits in column C of the anchor row; a null key leaves
            // IsSingleHedgeFundAdvisor as it was.
            stringResult = ExcelDictionaryHelpers.GetKeyByName(package,"Boolean", ExcelDictionaryHelpers.GetCellValue(currentWorksheet.Cells["C" + rowNumber]), style);
            if (stringResult != null)
            {
                formPfFiling.IsSingleHedgeFundAdvisor = BooleanType.BooleanTypes.FirstOrDefault(item => item.FormPFId == stringResult).Key;
            }
            // Moves two rows down, to where the first exposure grid starts.
            rowNumber += 2;

            //A Net Fund Exposures by Asset Class and Location: Trading-Related Hedge Fund Exposures - Odd grid with weird rows
            formPfFiling.SubAssetClassAggregateHedgeFundExposures = Append(formPfFiling.SubAssetClassAggregateHedgeFundExposures, GetExposureTradingPart1(package, currentWorksheet, ref rowNumber));
            formPfFiling.SubAssetClassAggregateHedgeFundExposures = Append(formPfFiling.SubAssetClassAggregateHedgeFundExposures, GetExposureTradingPart2(package, currentWorksheet, ref rowNumber));
            formPfFiling.SubAssetClassAggregateHedgeFundExposures = Append(formPfFiling.SubAssetClassAggregateHedgeFundExposures, GetExposureTradingPart3(package, currentWorksheet, ref rowNumber));
             #endregion

            #region 2b AssetClassesAggregateHedgeFundTurnover,
            var assetClassTurnoverList = new List<AssetClassTurnover>();
            // The turnover block is re-anchored from cell 27 rather than counted on from the
            // exposure grid, so it does not depend on how many rows the three parts consumed.
            rowNumber = cellNumberAddresses[++checkStep].Row;
            data = ExcelDictionaryHelpers.GetCellValue(currentWorksheet.Cells["A" + rowNumber]); //Find starting point
            rowNumber += 2;

            // The lambda captures rowNumber and advances it past every asset class row, read or
            // blank, since the sheet has one row per asset class.
            Action<AssetClass> addRowToListIfComplete = new Action<AssetClass>((item) =>
            {
                    var row = GetSharedRow(currentWorksheet, rowNumber, AssetClass.RowNumberAssetClassTurnover, enumName: "AssetClass", enumValue: item, enumKeyName: "AssetClass");
                    if (row is AssetClassTurnover)
                    {
                        assetClassTurnoverList.Add((AssetClassTurnover)row);
                    }
                    rowNumber++;
            });

            // Example: if cell 27 is on row 100, listed equity, corporate and convertible bonds
            // are read from rows 102 to 104, row 105 is skipped, the six sovereign and municipal
            // rows are 106 to 111, row 112 is skipped, and futures is row 113.
            addRowToListIfComplete(AssetClass.ListedEquity);
            addRowToListIfComplete(AssetClass.CorporateBonds);
            addRowToListIfComplete(AssetClass.ConvertibleBonds);
            // Skips the gap row between asset class groups; without it every later asset class
            // would be read one row too high.
            rowNumber++;

            addRowToListIfComplete(AssetClass.SovereignBondsUSTreasury);
            addRowToListIfComplete(AssetClass.SovereignBondsAgencySecurities);
            addRowToListIfComplete(AssetClass.SovereignBondsGSEBonds);
            addRowToListIfComplete(AssetClass.SovereignBondsNonUSG10Countries);
            addRowToListIfComplete(AssetClass.SovereignBondsOther);
            addRowToListIfComplete(AssetClass.MunicipalBondsUSStateLocal);
            rowNumber++;

            addRowToListIfComplete(AssetClass.Futures);

            // If no turnover row came back complete, any turnover already on the filing is kept.
            if (assetClassTurnoverList.Any())
            {
                formPfFiling.AssetClassesAggregateHedgeFundTurnover = new AssetClassTurnover[] {};
                formPfFiling.AssetClassesAggregateHedgeFundTurnover = assetClassTurnoverList.ToArray();
            }
         #endregion

            #region 2c GeoAggregateHedgeFundExposures

            // Re-anchors on cell 28; the +3 steps over the heading rows to the first region row.
            rowNumber = cellNumberAddresses[++checkStep].Row;
            rowNumber += 3;

            var geoExposuresList = new List<GeoExposure>();
            Action<Region> geoExposuresRow = new Action<Region>(item =>
            {
                var row = GetSharedRow(currentWorksheet, rowNumber, (p, i) => GeoExposure.RowSearchLogic(p, i), enumName: "Region", enumValue: item, enumKeyName: "Region");
                if(row is GeoExposure)
                {
                    geoExposuresList.Add((GeoExposure) row);
                }
                rowNumber++;
            });
            // Example: with cell 28 on row 200, the eight regions are read from rows 203 to 210,
            // leaving rowNumber at 211.
            geoExposuresRow(Region.Africa);
            geoExposuresRow(Region.AsiaAndPacificNotMiddleEast);
            geoExposuresRow(Region.EuropeEEA);
            geoExposuresRow(Region.EuropeNotEEA);
            geoExposuresRow(Region.MiddleEast);
            geoExposuresRow(Region.NorthAmerica);
            geoExposuresRow(Region.SouthAmerica);
            geoExposuresRow(Region.Supranational);
            // Skips the two rows between the region block and the country block, so with the
            // example above the countries start on row 213.
            rowNumber += 2;

            
            // Country rows are read with the same row logic as regions; only results that are
            // GeoExposure are kept.
            Action<Country> countriesList = new Action<Country>(item =>
            {
                var row = GetSharedRow(currentWorksheet, rowNumber, checkRowType: (p, i) => GeoExposure.RowSearchLogic(p, i), enumName: "Country", enumValue: item, enumKeyName: "Country");
                if (row is GeoExposure)
                {
                    geoExposuresList.Add((GeoExposure)row);
                }
                rowNumber++;
            });
            // Countries continue the same list as regions, so the resulting array holds region
            // rows first, then country rows, each in call order.
            countriesList(Country.Brazil);
            countriesList(Country.ChinaAndHongKong);
            countriesList(Country.India);
            countriesList(Country.Japan);
            countriesList(Country.RussianFederation);
            countriesList(Country.UnitedStates);

            // Existing geographic exposures are replaced only when at least one region or country
            // row was read.
            if (geoExposuresList.Any())
            {
                formPfFiling.GeoAggregateHedgeFundExposures = geoExposuresList.ToArray();
            }
            #endregion

        }
        #endregion
        #region Hedge Fund Fund
        /// <summary>
        /// Builds a fresh hedge fund from three sections in this order. Section 1(c) fills fund
        /// name and ID only when they are still null, and it reuses counterparty arrays already on
        /// the fund, so anything Section 1(b) sets first takes precedence.
        /// </summary>
        public static HedgeFund ImportFormPFExcelHedgeFund(ExcelPackage package)
        {
            var currentHedgeFund = new HedgeFund() {FundType = FundType.HedgeFund };
            ImportFormPFExcelSection1_1b(package, currentHedgeFund);
            ImportFormPFExcelSection1_1c(package, currentHedgeFund);
            ImportFormPFExcelSection2_2b(package, currentHedgeFund);
           
            return currentHedgeFund;
        }

        public static void ImportFormPFExcelSection1_1c(ExcelPackage package, HedgeFund fund)
        {
            int checkStep = 5; //Set to specific Cell Number you're looking for
            var style = ExcelDictionaryHelpers.GetStyle(package); //In case not 9.0
            ExcelWorksheet worksheet = package.Workbook.Worksheets["Section1(c)"];
            // A workbook without this sheet leaves the fund untouched.
            if (worksheet == null) return;
            Dictionary<int, ExcelCellAddress> cellNumberAddresses = FormPFWorksheetParser(worksheet);

            if (cellNumberAddresses == null) return;
            // The initial 5 is replaced by the first key the parser returned. Each later anchor is
            // that key plus one, two and so on, so the sheet's cell numbers must run consecutively
            // from it.
            checkStep = cellNumberAddresses.First().Key;
            int row = cellNumberAddresses[checkStep].Row;
            string stringResult;
            decimal decimalResult;
            string data;

            // Column 5 is column E. The assignment inside the second indexer moves row down by
            // one, to the fund ID line.
            fund.FundName = fund.FundName ?? ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row, 5]); //Fund Name
            fund.FundID = fund.FundID ?? ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row = row + 1, 5]); //Fund ID

            // Reads the answer from column E of this anchor's own row.
            row = cellNumberAddresses[++checkStep].Row; //Fund Primary Strategy - Skip top header Row by adding one to the row number
            stringResult = ExcelDictionaryHelpers.GetKeyByName(package, "StrategyType", ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row, 5]), style);
            // Both a key and a matching StrategyType entry are required; otherwise IsMultiStrategy
            // keeps its earlier value.
            if (stringResult != null && StrategyType.StrategyTypes.FirstOrDefault(item => item.FormPFId == stringResult) != null)
            {
                fund.IsMultiStrategy = StrategyType.StrategyTypes.First(item => item.FormPFId == stringResult).Key;
            }

            // The +2 skips the question and the table header. Strategies are then read in this fixed
            // order, one row each, whether or not the row holds values.
            row = cellNumberAddresses[++checkStep].Row + 2; // Fund Primary Strategy
            // The lambda captures row, so each call reads the current row and moves it down by
            // one. Example: with the anchor on row 40, reading starts at row 42, and the 22
            // strategies fill rows 42 to 63.
            Action<List<StrategyAllocation>, Strategy> addRowToListIfComplete = new Action<List<StrategyAllocation>, Strategy>
                ((list, item) =>
                {
                    
                    var rowResult = GetSharedRow(worksheet, row, (p, i) => StrategyAllocation.RowSearchLogic(p, i), enumName: "Strategy", enumValue: item, enumKeyName: "Strategy");
                    if (rowResult is StrategyAllocation)
                    {
                        list.Add((StrategyAllocation)rowResult);
                    }
                    row++;
                });
            var listResult = new List<StrategyAllocation>();
            addRowToListIfComplete(listResult, Strategy.EquityMarketNeutral);
            addRowToListIfComplete(listResult, Strategy.EquityLongShort);
            addRowToListIfComplete(listResult, Strategy.EquityShortBias);
            addRowToListIfComplete(listResult, Strategy.EquityLongBias);
            addRowToListIfComplete(listResult, Strategy.MacroActiveTrading);
            addRowToListIfComplete(listResult, Strategy.MacroCommodity);
            addRowToListIfComplete(listResult, Strategy.MacroCurrency);
            addRowToListIfComplete(listResult, Strategy.MacroGlobalMacro);
            addRowToListIfComplete(listResult, Strategy.RelativeValueFixedIncomeAssetBacked);
            addRowToListIfComplete(listResult, Strategy.RelativeValueFixedIncomeConvertibleArbitrage);
            addRowToListIfComplete(listResult, Strategy.RelativeValueFixedIncomeCorporate);
            addRowToListIfComplete(listResult, Strategy.RelativeValueFixedIncomeSovereign);
            addRowToListIfComplete(listResult, Strategy.RelativeValueVolatilityArbitrage);
            addRowToListIfComplete(listResult, Strategy.EventDrivenDistressedRestructuring);
            addRowToListIfComplete(listResult, Strategy.EventDrivenRiskArbitrageMergerArbitrage);
            addRowToListIfComplete(listResult, Strategy.EventDrivenEquitySpecialSituations);
            addRowToListIfComplete(listResult, Strategy.CreditLongShort);
            addRowToListIfComplete(listResult, Strategy.CreditAssetBasedLending);
            addRowToListIfComplete(listResult, Strategy.ManagedFuturesCTAFundamental);
            addRowToListIfComplete(listResult, Strategy.ManagedFuturesCTAQuantitative);
            addRowToListIfComplete(listResult, Strategy.InvestmentInOtherFunds);
            addRowToListIfComplete(listResult, Strategy.Other);

            // With no strategy rows found, any earlier allocations on the fund are kept.
            if (listResult.Any()) // check to see if some were found
            {
                fund.StrategyAllocations = listResult.ToArray();
            }

            row = cellNumberAddresses[++checkStep].Row; // Fund HFT Strategy 
            stringResult = ExcelDictionaryHelpers.GetKeyByName(package, "HFTStrategyAllocation" , ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row, 5]), style);
            // Unlike the fields above, this is assigned even when nothing matches, so an
            // unrecognized or blank answer sets it to null over any earlier value.
            fund.HFTStrategyAllocation  = HFTStrategyAllocation.AllAllocations.FirstOrDefault(item => item.FormPFId == stringResult);


            // An array already on the fund is passed on and filled further; otherwise a new
            // five-slot array is used.
            Counterparty[] largestNAVPercentExposureCounterpartiesArray = null;
            if (fund.LargestNAVPercentExposureCounterparties ==
                null)
            {
                largestNAVPercentExposureCounterpartiesArray = new Counterparty[5];
            }
            else
            {
                largestNAVPercentExposureCounterpartiesArray = fund.LargestNAVPercentExposureCounterparties;
            }

            // row is a captured local, so passing it by ref lets GetCounterparty leave it past the
            // rows it read. The filled array is returned so the caller can store it back on the
            // fund.
            Func<Counterparty[], bool, Counterparty[]> counterpartyRows =
                new Func<Counterparty[], bool, Counterparty[]>((x, y) =>
                {
                    GetCounterparty(package, worksheet, ref row, y, ref x);
                    return x;
                });

            // The +1 skips the header row of the counterparty table.
            row = cellNumberAddresses[++checkStep].Row + 1; //Largest Counterparties

            // The same wrapper serves both tables; only the boolean passed to GetCounterparty
            // differs, false here and true for the dollar exposure table.
            fund.LargestNAVPercentExposureCounterparties = counterpartyRows(largestNAVPercentExposureCounterpartiesArray, false);
            Counterparty[] largestDollarExposureCounterpartiesArray = null;
            if (fund.LargestDollarExposureCounterparties ==
                null)
            {
                largestDollarExposureCounterpartiesArray = new Counterparty[5];
            }
            else
            {
                largestDollarExposureCounterpartiesArray = fund.LargestDollarExposureCounterparties;
            }

            // Re-anchors on the next cell, so this table's start does not depend on how far the
            // first counterparty read advanced row.
            row = cellNumberAddresses[++checkStep].Row + 1; //Largest Counterparties
            fund.LargestDollarExposureCounterparties = counterpartyRows(largestDollarExposureCounterpartiesArray, true);

            // The +2 skips the question and header rows. Ten values are then read from column E at
            // offsets 0, 1, 3, 4, 6, 7, 9, 10, 11 and 12; offsets 2, 5 and 8 are not read.
            // Example: with the anchor on row 80, securities exchange is row 82 and other
            // transactions is row 94.
            row = cellNumberAddresses[++checkStep].Row + 2; //Attribution
            var resultDictionary = new Dictionary<string, decimal?>();
            // decimal.TryParse uses the current culture's number format; blank or unparseable
            // cells become null rather than zero.
            resultDictionary.Add("SecuritiesTradedExchangeRatio",
                decimal.TryParse(ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row, 5]), out decimalResult)
                    ? decimalResult
                    : (decimal?) null);
            resultDictionary.Add("SecuritiesTradedOTCRatio",
                decimal.TryParse(ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row + 1, 5]), out decimalResult)
                    ? decimalResult
                    : (decimal?) null);
            resultDictionary.Add("DerivativesTradedExchangeRatio",
                decimal.TryParse(ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row + 3, 5]), out decimalResult)
                    ? decimalResult
                    : (decimal?) null);
            resultDictionary.Add("DerivativesTradedOTCRatio",
                decimal.TryParse(ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row + 4, 5]), out decimalResult)
                    ? decimalResult
                    : (decimal?) null);
            resultDictionary.Add("DerivativesTradedCCPClearedRatio",
                decimal.TryParse(ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row + 6, 5]), out decimalResult)
                    ? decimalResult
                    : (decimal?) null);
            resultDictionary.Add("DerivativesTradedBilaterallyClearedRatio",
                decimal.TryParse(ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row + 7, 5]), out decimalResult)
                    ? decimalResult
                    : (decimal?) null);
            resultDictionary.Add("RepoTradedCCPClearedRatio",
                decimal.TryParse(ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row + 9, 5]), out decimalResult)
                    ? decimalResult
                    : (decimal?) null);
            resultDictionary.Add("RepoTradedBilaterallyClearedRatio",
                decimal.TryParse(ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row + 10, 5]), out decimalResult)
                    ? decimalResult
                    : (decimal?) null);
            resultDictionary.Add("RepoTradedTriPartyRepoRatio",
                decimal.TryParse(ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row + 11, 5]), out decimalResult)
                    ? decimalResult
                    : (decimal?) null);
            resultDictionary.Add("OtherTransactionPercent",
                decimal.TryParse(ExcelDictionaryHelpers.GetCellValue(worksheet.Cells[row + 12, 5]), out decimalResult)
                    ? decimalResult
                    : (decimal?) null);

            // The attribution object is built only when at least one of the ten values parsed; if
            // none did, any attribution already on the fund is kept.
            if (resultDictionary.Any(item => item.Value.HasValue ) )// true if they're some, false if not
            {
                fund.TradingAndClearingMechanismAttribution = new TradingAndClearingMechanismAttribution()
                {
                    SecuritiesTradedOTCRatio = resultDictionary["SecuritiesTradedOTCRatio"],
                    SecuritiesTradedExchangeRatio = resultDictionary["SecuritiesTradedExchangeRatio"],
                    DerivativesTradedOTCRatio = resultDictionary["DerivativesTradedOTCRatio"],
                    DerivativesTradedExchangeRatio = resultDictionary["DerivativesTradedExchangeRatio"],
                    DerivativesTradedCCPClearedRatio = resultDictionary["DerivativesTradedCCPClearedRatio"],
                    DerivativesTradedBilaterallyClearedRatio = resultDictionary["DerivativesTradedBilaterallyClearedRatio"],
                    RepoTradedCCPClearedRatio = resultDictionary["RepoTradedCCPClearedRatio"],
                    RepoTradedBilaterallyClearedRatio = resultDictionary["RepoTradedBilaterallyClearedRatio"],
                    RepoTradedTriPartyRepoRatio = resultDictionary["RepoTradedTriPartyRepoRatio"],
                    OtherTransactionPercent = resultDictionary["OtherTransactionPercent"],
                };
            }
        }
        #endregion
        #endregion
    }
    #endregion
}
