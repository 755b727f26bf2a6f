/*
 * Round-trips a populated filing through Excel. Filing builds the data, and ExportAndImport writes
 * the general and fund workbooks into a fresh temporary folder, then reads back whatever workbooks
 * that folder holds into a new filing. Normalized turns each side into comparable JSON, and
 * AssertRoundTrip ties these steps together for one part of the filing and one dictionary style,
 * so each theory runs once with key-style cells and once with value-style cells. Some tests reopen
 * the saved workbooks, change cells in memory and import from those changed packages. The last
 * tests check folder loading without a general workbook and the dictionary sheet lookups on their
 * own.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using OfficeOpenXml;
using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;
using Quavivex.DataModel.Report.ReportDefinition;
using Quavivex.Services;
using Quavivex.Services.ReportDataModelTranslationServices;
using Xunit;

namespace Quavivex.Tests
{
    /// <summary>
    /// The filing of the XML round trip goes out as workbooks through SaveExcel and
    /// comes back through LoadFormPFGeneral, LoadFormPFFunds and FormPFImportService.
    /// </summary>
    public class ExcelRoundTripTests
    {
        /// <summary>
        /// Values the workbooks do not carry: the related person's type and SEC number prefix, a
        /// fund's own CFTC and prior ADV flags, and the qualifying flag outside the hedge fund.
        /// </summary>
        static readonly string[] NotInWorkbooks = { "RelatedPersonType", "SECNumberType", "SECNumberString", "FundInternalId", "CFTCFund", "PriorADVFund" };

        /// <summary>
        /// Starts from TestFilings.Build() and fills in answers across the general section and each
        /// of the three funds, so each sheet under test has values to carry. The casts take
        /// Funds[0] as the hedge fund, Funds[1] as the liquidity fund and Funds[2] as the private
        /// equity fund. A built filing in any other order would throw InvalidCastException here.
        /// </summary>
        static FormPFFiling Filing()
        {
            var filing = TestFilings.Build();
            filing.IsSingleHedgeFundAdvisor = false;
            filing.AssetClassesAggregateHedgeFundTurnover = new[] { new AssetClassTurnover { AssetClass = AssetClass.CorporateBonds, MonthlyTurnover = new MonthlyValue<ulong?>(new List<ulong?> { 10, 20, 30 }) } };
            filing.SubAssetClassAggregateHedgeFundExposures = new[] { new SubAssetClassExposure { SubAssetClass = AssetClass.ListedEquityIssuedByFinancialInstitutions, MonthlyLongValueMeasure = Monthly<decimal?>(1, 2, 3), MonthlyShortValueMeasure = Monthly<decimal?>(4, 5, 6) } };
            filing.GeoAggregateHedgeFundExposures = new[] { new GeoExposure { Region = Region.Africa, PercentNAV = 12.5m }, new GeoExposure { Country = Country.Brazil, PercentNAV = 3m } };
            var hedge = (HedgeFund)filing.Funds[0];
            hedge.IsMultiStrategy = true;
            hedge.FundBaseCurrency = Currency.FormPFAllCurrencies[1];
            hedge.StrategyAllocations = new[] { new StrategyAllocation { Strategy = Strategy.MacroCommodity, StrategyNAVPercent = 60, StrategyCapitalPercent = 55 } };
            hedge.HFTStrategyAllocation = HFTStrategyAllocation.Percent10To25;
            hedge.LargestNAVPercentExposureCounterparties = new[] { new Counterparty { Entity = new Entity { Name = "Bank A" }, AffiliatedInstitution = MajorFinancialInstitution.AllInstitutionsWithNA[1], CounterpartyExposureNAVRatio = 4.5m, CollateralCash = 100, CollateralSecurities = 200, CollateralPosted = 300 } };
            // The first slot is left null. Normalized drops null array slots on both sides, so
            // only Bank B is compared, whether or not the import keeps an empty slot before it.
            hedge.LargestDollarExposureCounterparties = new[] { null, new Counterparty { Entity = new Entity { Name = "Bank B" }, AffiliatedInstitution = MajorFinancialInstitution.AllInstitutionsWithNA[2], CounterpartyExposureCurrencyValue = 900 } };
            hedge.CounterpartyToFundCollateralMaybeRehypothecatedPercent = 20;
            hedge.SubAssetClassIndividualHedgeFundExposures = new[] { new SubAssetClassExposure { SubAssetClass = AssetClass.ListedEquityIssuedByFinancialInstitutions, MonthlyLongValueMeasure = Monthly<decimal?>(1, 2, 3), MonthlyShortValueMeasure = Monthly<decimal?>(4, 5, 6) } };
            hedge.UnencumberedCashMonthlyValue = Monthly<long?>(7, 8, 9);
            hedge.TotalOpenPositions = Monthly<ulong?>(11, 12, 13);
            hedge.LargestPositionExposuresFirstMonth = new[] { new PositionExposure { NAVRatio = 6.5m, AssetClass = AssetClass.FormPFFundExposureAssetClasses[0] } };
            hedge.AggregateValueOfDerivativePositions = Monthly<decimal?>(21, 22, 23);
            hedge.MarketRiskProfile = new MarketRiskProfile { IsVarCalculatedRegularly = true, RiskMetrics = new[] { new RiskMetricValue { RiskMetric = RiskMetric.FormPFNotVARRiskMeasures[0] } } };
            // VarRiskMeasure and EquityPricesSensitivity are used here without being assigned, so
            // these lines rely on MarketRiskProfile creating them itself; otherwise they throw
            // NullReferenceException.
            hedge.MarketRiskProfile.VarRiskMeasure.VARCalculationConfigurations = new VARCalculationConfiguration { ConfidenceIntervalPercent = 99, TimeHorizonDays = 10, VARWeightingMethod = VARWeightingMethod.Methods[0], VARCalculationMethod = VARCalculationMethod.HistoricalSimulation, HistoricalLookbackPeriodYears = 3, VARMonthlyNAVRatio = Monthly<decimal?>(1.1m, 1.2m, 1.3m) };
            hedge.MarketRiskProfile.EquityPricesSensitivity.MarketFactorRelevance = MarketFactorRelevance.RelevantFormallyTested;
            // Each of the four moves becomes one entry whose long effect is the move's own
            // MoveValue and whose short effect is its negation. For example, a move value of 5
            // gives 5 and -5, so the signs of both columns are checked.
            hedge.MarketRiskProfile.EquityPricesSensitivity.ChangesInMarketFactor = new[] { MarketMoveMeasure.Increase5P, MarketMoveMeasure.Decrease5P, MarketMoveMeasure.Increase20P, MarketMoveMeasure.Decrease20P }.Select(move => new ChangesInMarketFactor { MarketMoveMeasure = move, EffectOnLongComponentOfPortfolioPercentNAV = move.MoveValue, EffectOnShortComponentOfPortfolioPercentNAV = -move.MoveValue }).ToArray();
            hedge.HedgeFundFinancing = new HedgeFundFinancing { TotalFinancingAmountAvailable = 5000, UnsecuredBorrowingAmount = Monthly<ulong?>(31, 32, 33), SecuredBorrowingReverseRepoCashCollateralAmount = Monthly<long?>(41, 42, 43), TotalFinancingAmountInLiquidityPeriod = new[] { new LiquidityPeriodThresholdDecimalValue { Period = LiquidityPeriodThreshold.Period8To30Days, Value = 25 } }, MajorFinancialInstitutionsCreditorsDollarAmount = new[] { new MajorFinancialInstitutionsCreditorsDollarAmount { MajorFinancialInstitution = MajorFinancialInstitution.AllInstitutionsWithNA[3], DollarAmount = 77 } } };
            hedge.InvestorRedemptionsAndLiquidityProfile = new InvestorRedemptionsAndLiquidityProfile { FundProvidesWithdrawalRights = true, WithdrawalSuspensionMaybeSubjectedNAVRatio = 15, SidePocketArrangementRatio = 2.5m, HaveAdditionalAssetsBeenPlacesInASidePocketThisPeriod = false, InvestorLiquidityNAVRatio = new[] { new LiquidityPeriodThresholdDecimalValue { Period = LiquidityPeriodThreshold.Period31To90Days, Value = 35 } } };
            hedge.PortfolioLiquidityLevelAttributions = new[] { new LiquidityLevelAttribution { LiquidityPeriodThreshold = LiquidityPeriodThreshold.Period2To7Days, PortfolioPercentLiquidatableWithinPeriod = 45 } };
            hedge.TradingAndClearingMechanismAttribution = new TradingAndClearingMechanismAttribution { SecuritiesTradedOTCRatio = 30, DerivativesTradedExchangeRatio = 70 };
            hedge.NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedInCash = Monthly<decimal?>(51, 52, 53);
            hedge.ClearTransactionsThroughCCP = true;
            var liquidity = (LiquidityFund)filing.Funds[1];
            liquidity.IsQualifying = false;
            // Here T is inferred from the literals: 100L gives MonthlyValue<long> and 30m gives
            // MonthlyValue<decimal>. The hedge fund lines instead name long? or decimal?
            // explicitly.
            liquidity.NAV = Monthly(100L, 200L, 300L);
            liquidity.WAM = Monthly(30m, 31m, 32m);
            liquidity.InvestorsInformation = new LiquidityFundInvestors { NumberOfOutstandingShares = 4000, TopBeneficiarOwnerEquityPercent = 12, EquityPercentPurchasedUsingSecuritiesLendingCollateral = 3, WithdrawalSuspensionIsSubjectedNAVRatio = 4, InvestorLiquidity = new[] { new LiquidityPeriodThresholdDecimalValue { Period = LiquidityPeriodThreshold.Period2To7Days, Value = 60 } } };
            liquidity.IsAmortizedCostMethodUsed = true;
            liquidity.DoesFundComplyWithRule2a7RiskCondition = false;
            liquidity.DoesFundComplyWithRule2a7DiversificationCondition = false;
            liquidity.NAVPerShare = Monthly(1m, 1.01m, 0.99m);
            liquidity.SevenDaysGrossYield = Monthly(0.5m, 0.6m, 0.7m);
            liquidity.DailyLiquidAssetsDollarValue = Monthly(5L, 6L, 7L);
            liquidity.LargestPositionExposuresSecondMonth = new[] { new PositionExposure { NAVRatio = 8.5m, AssetClass = AssetClass.FormPFFundExposureAssetClasses[2] } };
            liquidity.ProductExposuresByMaturities = new[] { new ProductExposuresByMaturities { LiquidityExposureProductType = LiquidityExposureProductType.InstrumentsNonABCP, Period = LiquidityPeriodThreshold.Period2To7Days, Value = 250 } };
            liquidity.Financing = new LiquidityFundFinancing { BorrowedTotalAmountGreaterThan5PercentNAV = true, UnsecuredBorrowing = new[] { new LiquidityPeriodThresholdBorrowing { Period = LiquidityPeriodThreshold.Period8To30Days, USFinancialInstitutionAmountByTerm = 1, NonUSFinancialInstitutionAmountByTerm = 2, OtherUSCreditorsAmountByTerm = 3, OtherNonUSCreditorsAmountByTerm = 4 } }, SecuredBorrowing = new[] { new LiquidityPeriodThresholdBorrowing { Period = LiquidityPeriodThreshold.PeriodMoreThan397Days, OtherNonUSCreditorsAmountByTerm = 8 } }, HasCommittedLiquidityFacilities = true, CommittedLiquidityFacilitiesAmount = 5000 };
            var equity = (PrivateEquityFund)filing.Funds[2];
            equity.IsQualifying = false;
            equity.IsObligatedToPortfolioCompany = true;
            equity.ObligatedTotalValue = 700;
            equity.PortfolioCompanyDebtToEquityRatioAverage = 1.5m;
            equity.PortfolioCompanyHadDefaultFlag = true;
            equity.PortfolioCompanyAggregateBorrowingsPIKPercent = 9;
            equity.PortfolioCompanyHasBridgeLoans = true;
            equity.FinancingLoans = new[] { new PrivateEquityFinancingLoan { Creditor = MajorFinancialInstitution.AllInstitutionsWithNA[4], DrawnAmount = 100, UndrawnAmount = 50 } };
            equity.DoesControlFinancialIndustryPortfolioCompanies = true;
            equity.FinancingCompanies = new[] { new PrivateEquityFinancingCompany { LegalName = "Portfolio Bank", NAICIndustry = NAICIndustryClassification.NAICItemsWithNA[5], LEI = "LEI-PB", PortfolioCompanyDebtToEquityRatio = 2.5m, PortfolioCompanyGrossAssetValue = 9000, PortfolioCompanyGrossAssetValueInvestedPercent = 40, Country = Country.UnitedStates, State = USState.States[1], City = "Albany", Street1Address = "1 Main St", PortfolioCompanyBeneficiallyOwned = 51 } };
            equity.InvestmentIndustries = new[] { new InvestmentIndustries { NAICIndustryClassification = NAICIndustryClassification.NAICItemsWithNA[3], Value = 25 } };
            equity.InvestmentRegions = new[] { new InvestmentRegions { Region = Region.Africa, Value = 30 } };
            equity.InvestmentCountries = new[] { new InvestmentCountries { Country = Country.Japan, Value = 15 } };
            equity.PortfolioCompanyInvestedAmount = 123456;
            return filing;
        }

        /// <summary>
        /// Builds a three-month value with the months in argument order. A nullable T must be given
        /// explicitly, since literal arguments alone would infer a non-nullable type, such as int
        /// for 1, 2, 3.
        /// </summary>
        static MonthlyValue<T> Monthly<T>(T first, T second, T third)
        {
            return new MonthlyValue<T>(new List<T> { first, second, third });
        }

        /// <summary>
        /// The loaders take the folder, not the file, so they read every workbook in it. A folder
        /// from NewFolder therefore limits the import to this one export.
        /// </summary>
        static FormPFFiling ExportAndImport(FormPFFiling filing, DictionaryStyleEnum style, string folder)
        {
            ExcelFileManager.SaveExcel(Path.Combine(folder, "Q2 report.xlsx"), ReportType.FormPF,
                FormPFExcelExportService.FormPFGeneralSectionExcelExport(filing, style),
                FormPFExcelExportService.FormPFFundsExcelExport(filing, style),
                filing.Funds.Select(fund => fund.FundName).ToArray());
            // The import sees only what was stored on disk, so fields the workbooks never write
            // come back empty. NotInWorkbooks lists those fields so the comparison can leave them
            // out.
            return FormPFExcelImportService.FormPFImportService(ExcelFileManager.LoadFormPFGeneral(folder), ExcelFileManager.LoadFormPFFunds(folder));
        }

        static string NewFolder()
        {
            // A GUID in format N gives a 32-character hex name without hyphens, so each call
            // creates its own folder under the temp path, and parallel tests never read each
            // other's workbooks.
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "quavivex-" + Guid.NewGuid().ToString("N"))).FullName;
        }

        /// <summary>
        /// JSON of a part of the filing without the values the workbooks do not carry, without
        /// empty array slots, and with an empty array read as none.
        /// </summary>
        static JToken Normalized(object part)
        {
            // Serializes the part with Json.NET's default settings. The cast to JContainer assumes
            // the part is an object or a collection, which is what every caller passes.
            var token = (JContainer)JToken.FromObject(part);
            // Drops these properties at any depth, wherever their class sits in the tree. ToList
            // takes a snapshot first, because removing nodes while Descendants is still being
            // enumerated would break the enumeration.
            foreach (var property in token.Descendants().OfType<JProperty>().Where(property => NotInWorkbooks.Contains(property.Name)).ToList())
            {
                property.Remove();
            }
            // Runs before the empty-array step: [null, X] becomes [X], and [null] becomes [],
            // which the next loop then turns into null.
            foreach (var slot in token.Descendants().OfType<JValue>().Where(value => value.Type == JTokenType.Null && value.Parent is JArray).ToList())
            {
                slot.Remove();
            }
            // Only arrays held directly by a property are replaced, so an array that is empty on
            // one side and null on the other compares equal. An empty array nested directly inside
            // another array is left as it is.
            foreach (var array in token.Descendants().OfType<JArray>().Where(array => !array.HasValues && array.Parent is JProperty).ToList())
            {
                array.Replace(JValue.CreateNull());
            }
            return token;
        }

        /// <summary>
        /// The original and the imported filing go through the same part selector and Normalized,
        /// and their JSON text is compared. Property order and number formatting must therefore
        /// match as well as the values; for example, 12.5 and 12.50 as decimals would differ.
        /// </summary>
        static void AssertRoundTrip(DictionaryStyleEnum style, Func<FormPFFiling, object> part)
        {
            var filing = Filing();
            var imported = ExportAndImport(filing, style, NewFolder());
            // The workbooks are read in folder order; the funds are matched back by name.
            imported.Funds = filing.Funds.Select(fund => imported.Funds.Single(back => back.FundName == fund.FundName)).ToArray();
            // The reordering above uses Single, which throws unless each original fund name
            // appears exactly once among the imported funds. A lost or duplicated fund therefore
            // fails before this comparison.
            Assert.Equal(Normalized(part(filing)).ToString(), Normalized(part(imported)).ToString());
        }

        /// <summary>
        /// The general answers are copied into a new FormPFFiling holding only general-section
        /// properties, so fund data is left out and every other property keeps its default on both
        /// sides. Asset rows where both RegulatoryAssetsUnderManagement and
        /// NetAssetsUnderManagement are 0 are filtered out on both sides.
        /// </summary>
        [Theory]
        [InlineData(DictionaryStyleEnum.KeyStyle)]
        [InlineData(DictionaryStyleEnum.ValueStyle)]
        public void GeneralWorkbookComesBack(DictionaryStyleEnum style)
        {
            // Section 2a writes a row for every fund type; those the filing lacks come back as 0.
            AssertRoundTrip(style, filing => new { Filing = new FormPFFiling { FilingType = filing.FilingType, ReportingPeriodEndDate = filing.ReportingPeriodEndDate, ReportingPeriodType = filing.ReportingPeriodType, FirmInfo = filing.FirmInfo, RelatedPersons = filing.RelatedPersons, MainSignature = filing.MainSignature, RelatedPersonSignatures = filing.RelatedPersonSignatures, QuestionComments = filing.QuestionComments, IsSingleHedgeFundAdvisor = filing.IsSingleHedgeFundAdvisor, SubAssetClassAggregateHedgeFundExposures = filing.SubAssetClassAggregateHedgeFundExposures, AssetClassesAggregateHedgeFundTurnover = filing.AssetClassesAggregateHedgeFundTurnover, GeoAggregateHedgeFundExposures = filing.GeoAggregateHedgeFundExposures }, Assets = filing.AssetsFunds.Where(assets => assets.RegulatoryAssetsUnderManagement != 0 || assets.NetAssetsUnderManagement != 0) });
        }

        /// <summary>
        /// The whole hedge fund object is compared, so every field Filing sets on it must come back
        /// unless NotInWorkbooks names it or Normalized drops it.
        /// </summary>
        [Theory]
        [InlineData(DictionaryStyleEnum.KeyStyle)]
        [InlineData(DictionaryStyleEnum.ValueStyle)]
        public void HedgeFundWorkbookComesBack(DictionaryStyleEnum style)
        {
            AssertRoundTrip(style, filing => filing.Funds[0]);
        }

        /// <summary>
        /// Compares the whole liquidity fund, including its borrowing tables by period and its
        /// monthly values.
        /// </summary>
        [Theory]
        [InlineData(DictionaryStyleEnum.KeyStyle)]
        [InlineData(DictionaryStyleEnum.ValueStyle)]
        public void LiquidityFundWorkbookComesBack(DictionaryStyleEnum style)
        {
            AssertRoundTrip(style, filing => filing.Funds[1]);
        }

        /// <summary>
        /// Compares the whole private equity fund, including the financing company with its
        /// address, country and state.
        /// </summary>
        [Theory]
        [InlineData(DictionaryStyleEnum.KeyStyle)]
        [InlineData(DictionaryStyleEnum.ValueStyle)]
        public void PrivateEquityFundWorkbookComesBack(DictionaryStyleEnum style)
        {
            AssertRoundTrip(style, filing => filing.Funds[2]);
        }

        /// <summary>
        /// Answer 1a left blank: the firm's other answers are still read.
        /// </summary>
        [Fact]
        public void GeneralWorkbookWithoutAnswer1aComesBack()
        {
            var filing = Filing();
            var folder = NewFolder();
            // Only the files on disk are needed here; the returned filing is discarded.
            ExportAndImport(filing, DictionaryStyleEnum.KeyStyle, folder);
            // Loads a second copy of the general workbook so that one cell can be cleared before
            // import.
            var general = ExcelFileManager.LoadFormPFGeneral(folder);
            // The change stays in the loaded package and is never saved, so the import must be
            // given this same general object rather than reload from the folder.
            general.Workbook.Worksheets["Section1(a)"].Cells["F2"].Value = null;

            var imported = FormPFExcelImportService.FormPFImportService(general, ExcelFileManager.LoadFormPFFunds(folder));

            // The flag and the legal name must come back as exported, showing that a blank F2 on
            // Section1(a) does not stop the firm's other answers from being read.
            Assert.Equal(filing.FirmInfo.IsLargeLiquidityFundAdvisor, imported.FirmInfo.IsLargeLiquidityFundAdvisor);
            Assert.Equal(filing.FirmInfo.LegalName, imported.FirmInfo.LegalName);
        }

        /// <summary>
        /// Two risk metrics, or two creditors whose other names are typed into the workbook,
        /// under one code keep their own "other" text.
        /// </summary>
        [Fact]
        public void HedgeFundWorkbookKeepsEachOtherText()
        {
            var filing = Filing();
            var hedge = (HedgeFund)filing.Funds[0];
            // Both metrics copy the same first non-VaR measure and differ only in their other
            // text, so they share one code in the workbook.
            hedge.MarketRiskProfile.RiskMetrics = new[] { "Metric A", "Metric B" }.Select(text => new RiskMetricValue { RiskMetric = RiskMetric.FormPFNotVARRiskMeasures[0].CopyWithOtherRiskMetric(text) }).ToArray();
            // Both creditors are Other, with amounts 77 and 78. No other name is set here; the
            // workbook edit below supplies it.
            hedge.HedgeFundFinancing.MajorFinancialInstitutionsCreditorsDollarAmount = new[] { 77m, 78m }.Select(amount => new MajorFinancialInstitutionsCreditorsDollarAmount { MajorFinancialInstitution = MajorFinancialInstitution.Other, DollarAmount = amount }).ToArray();
            var folder = NewFolder();
            ExportAndImport(filing, DictionaryStyleEnum.KeyStyle, folder);
            var funds = ExcelFileManager.LoadFormPFFunds(folder);
            // Single requires exactly one fund workbook to have a Section2(b) sheet. That sheet is
            // then edited in memory only.
            var sheet = funds.Single(fund => fund.Workbook.Worksheets["Section2(b)"] != null).Workbook.Worksheets["Section2(b)"];
            // Scans every used row. Since the export used key style, column 2 holds each entry's
            // FormPFId, so the rows for Other creditors are found by that code.
            for (var row = 1; row <= sheet.Dimension.End.Row; row++)
            {
                if (sheet.Cells[row, 2].Text == MajorFinancialInstitution.Other.FormPFId && sheet.Cells[row, 6].Value != null)
                {
                    // The expected names show that column 6 reads 77 and 78 for the two creditors,
                    // so the row with 77 gets "Lender 77" in column 3, and each name is tied to
                    // its own row.
                    sheet.Cells[row, 3].Value = "Lender " + sheet.Cells[row, 6].Text;
                }
            }

            // Imports from the edited fund packages, together with the general workbook as saved,
            // and picks the hedge fund by name.
            var imported = (HedgeFund)FormPFExcelImportService.FormPFImportService(ExcelFileManager.LoadFormPFGeneral(folder), funds).Funds.Single(fund => fund.FundName == hedge.FundName);

            // Both metric entries, each with its own other text, must come back in their original
            // order.
            Assert.Equal(Normalized(hedge.MarketRiskProfile.RiskMetrics).ToString(), Normalized(imported.MarketRiskProfile.RiskMetrics).ToString());
            // Names are compared in order: Lender 77 first, then Lender 78.
            Assert.Equal(new[] { "Lender 77", "Lender 78" }, imported.HedgeFundFinancing.MajorFinancialInstitutionsCreditorsDollarAmount.Select(creditor => creditor.MajorFinancialInstitution.OtherMajorFinancialInstitutionName));
        }

        [Fact]
        public void FolderWithoutGeneralWorkbookIsRefused()
        {
            var folder = NewFolder();
            // With no general export, SaveExcel writes no file at all, as the next line asserts.
            ExcelFileManager.SaveExcel(Path.Combine(folder, "funds only.xlsx"), ReportType.FormPF, null, FormPFExcelExportService.FormPFFundsExcelExport(Filing()));
            Assert.Empty(Directory.GetFiles(folder));
            // Writes one fund workbook straight to disk, bypassing SaveExcel, so the folder holds
            // a fund workbook but no general one.
            File.WriteAllBytes(Path.Combine(folder, "Fund1.xlsx"), FormPFExcelExportService.FormPFFundsExcelExport(Filing()).First().GetAsByteArray());
            // Without a general workbook, the general load returns null, while the fund load still
            // finds the single file.
            Assert.Null(ExcelFileManager.LoadFormPFGeneral(folder));
            Assert.Single(ExcelFileManager.LoadFormPFFunds(folder));
        }

        [Theory]
        [InlineData(DictionaryStyleEnum.KeyStyle, "PF-AMEND")]
        [InlineData(DictionaryStyleEnum.ValueStyle, "Amendment Filing")]
        public void DictionarySheetTurnsCellTextIntoItsCode(DictionaryStyleEnum style, string cellText)
        {
            // A new package gets a Dictionary sheet filled for the given style, and every lookup
            // below reads from that package.
            var package = new ExcelPackage();
            package.Workbook.Worksheets.Add("Dictionary").GenerateFormPFDictionaries(package.Workbook, style);
            Assert.Equal(style, package.GetStyle());
            // Key style puts the code in the cell and value style puts the readable text, as the
            // two InlineData cases show for FilingType.Amendment.
            Assert.Equal(cellText, FilingType.Amendment.GetResult(x => x.FormPFId, style));
            // The upper-cased text must still resolve to PF-AMEND, so the name lookup has to
            // ignore case in both styles.
            Assert.Equal("PF-AMEND", package.GetKeyByName("FilingType", cellText.ToUpperInvariant(), style));
            // Country text is looked up in the Countries dictionary and maps back to the ISO2 code
            // in either style.
            Assert.Equal("JP", package.GetKeyByName("Countries", Country.Japan.GetResult(x => x.ISO2Code, style), style));
            // Text with no dictionary entry gives null rather than throwing.
            Assert.Null(package.GetKeyByName("FilingType", "no such filing", style));
            // GetValueFromAssetKey returns the dictionary object itself, compared by equality with
            // the entry the cell text came from.
            Assert.Equal(MarketFactorRelevance.RelevantFormallyTested, package.GetValueFromAssetKey<MarketFactorRelevance>("MarketFactorRelevance", MarketFactorRelevance.RelevantFormallyTested.GetResult(x => x.FormPFId, style)));
        }
    }
}
