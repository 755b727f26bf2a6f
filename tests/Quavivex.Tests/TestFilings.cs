/*
 * Builds one fully populated Form PF filing, which tests use for comparison and for checking the
 * XML and Excel translations. Build sets the filing-level answers and calls the three fund
 * builders. Each fund builder starts from Fund, which fills the fields common to every private
 * fund, and then adds the sections of its own fund kind. Small helpers make signatures,
 * counterparties, market factor sensitivities, seven-period liquidity values and three-month
 * values. Most percentage groups add up to 100. Several lists hold nulls, negatives, repeated
 * asset classes or factors marked not relevant, so edge cases sit beside ordinary values. Every
 * call creates new filing and fund objects, so a test may change them freely.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;
using SECNumberType = Quavivex.DataModel.Enums.SECNumberType;

namespace Quavivex.Tests
{
    /// <summary>
    /// Builds a Form PF filing of a large adviser with real values in every section the XML and
    /// Excel translations cover: one qualifying hedge fund, one liquidity fund and one private
    /// equity fund.
    /// </summary>
    public static class TestFilings
    {
        /// <summary>
        /// Fund derives the LEI from the characters after the first four, and the parallel fund's
        /// id by replacing 805-1 with 805-2. A new id shorter than four characters would throw, and
        /// one without 805-1 would give its parallel fund the same id.
        /// </summary>
        public const string HedgeFundId = "805-1000000001";
        public const string LiquidityFundId = "805-1000000002";
        public const string PrivateEquityFundId = "805-1000000003";

        public static FormPFFiling Build()
        {
            // The firm answers yes to all three large-adviser questions, so every fund section
            // applies. The liquidity entry in AssetsFunds has net assets of -5. The aggregate
            // exposures mix null months, zeros, and a second CashEquivalentsCD row flagged as an
            // exposure measure. Turnover rows take their index: the fourth asset class (i = 3)
            // gets 3000, 3001 and 5. Regions get i * 5, from 0 to 35, and the six countries after
            // them get i + 0.5, from 0.5 to 5.5.
            return new FormPFFiling
            {
                FilingType = FilingType.Initial,
                ReportingPeriodType = ReportingPeriodType.Q2,
                ReportingPeriodEndDate = new DateTime(2025, 6, 30),
                FirmInfo = new FirmInfo
                {
                    LegalName = "Quavivex Test Advisers LP", SECNumber = new SECNumber { SECNumberType = SECNumberType.SECNumber801, Number = 77001 },
                    NFAFirmID = "NFA001", LargeTraderID = "12345678", LargeTraderIDSuffix = "0001",
                    IsLargeHedgeFundAdvisor = true, IsLargeLiquidityFundAdvisor = true, IsLargePrivateEquityAdvisor = true
                },
                RelatedPersons = new[]
                {
                    new RelatedPerson
                    {
                        // The related person's CRD number, legal name and NFA id are repeated in
                        // the firm of the related-person signature below, so the two entries
                        // describe the same firm.
                        RelatedPersonType = RelatedPersonType.SECRegisteredAdviserERAActiveFirm, LegalName = "Related One LLC",
                        CRDNumber = 112233, SECNumber = new SECNumber { SECNumberType = SECNumberType.SECNumber802, Number = 4455 },
                        NFAFirmID = "NFA002", LargeTraderID = "87654321", LargeTraderIDSuffix = "0002"
                    }
                },
                MainSignature = Signature("Ann Main", null),
                RelatedPersonSignatures = new[] { Signature("Bob Related", new FirmInfo { CRDNumber = 112233, LegalName = "Related One LLC", NFAFirmID = "NFA002" }) },
                AssetsFunds = new[]
                {
                    new AssetsFund { FundType = FundType.HedgeFund, RegulatoryAssetsUnderManagement = 2000000000, NetAssetsUnderManagement = 1500000000 },
                    new AssetsFund { FundType = FundType.LiquidityFund, RegulatoryAssetsUnderManagement = 1200000000, NetAssetsUnderManagement = -5 }
                },
                QuestionComments = new[] { new QuestionComment { QuestionNumber = "8", Comment = "Fiscal year ends in June." } },
                Funds = new PrivateFund[] { BuildHedgeFund(), BuildLiquidityFund(), BuildPrivateEquityFund() },
                SubAssetClassAggregateHedgeFundExposures = new[]
                {
                    new SubAssetClassExposure { SubAssetClass = AssetClass.ListedEquityIssuedByFinancialInstitutions, MonthlyLongValueMeasure = Monthly<decimal?>(300m, 310m, 320m), MonthlyShortValueMeasure = Monthly<decimal?>(30m, 31m, null) },
                    new SubAssetClassExposure { SubAssetClass = AssetClass.CashEquivalentsCD, MonthlyLongValueMeasure = Monthly<decimal?>(9m, 8m, 7m), MonthlyShortValueMeasure = Monthly<decimal?>(0m, 0m, 0m) },
                    new SubAssetClassExposure { SubAssetClass = AssetClass.CashEquivalentsCD, MonthlyLongValueMeasure = Monthly<decimal?>(0.5m, 0.75m, 1m), MonthlyShortValueMeasure = Monthly<decimal?>(null, 0m, 0m), IsExposureMeasure = true, ExposureMeasure = ExposureMeasure.Equivalent10YearBond }
                },
                AssetClassesAggregateHedgeFundTurnover = new[]
                {
                    AssetClass.ListedEquity, AssetClass.CorporateBonds, AssetClass.ConvertibleBonds, AssetClass.SovereignBondsUSTreasury,
                    AssetClass.SovereignBondsAgencySecurities, AssetClass.SovereignBondsGSEBonds, AssetClass.SovereignBondsNonUSG10Countries,
                    AssetClass.SovereignBondsOther, AssetClass.MunicipalBondsUSStateLocal, AssetClass.Futures
                }.Select((assetClass, i) => new AssetClassTurnover { AssetClass = assetClass, MonthlyTurnover = Monthly<ulong?>((ulong)i * 1000, (ulong)i * 1000 + 1, 5) }).ToArray(),
                GeoAggregateHedgeFundExposures = new[]
                {
                    Region.Africa, Region.AsiaAndPacificNotMiddleEast, Region.EuropeEEA, Region.EuropeNotEEA,
                    Region.MiddleEast, Region.NorthAmerica, Region.SouthAmerica, Region.Supranational
                }.Select((region, i) => new GeoExposure { Region = region, PercentNAV = i * 5 })
                .Concat(new[] { Country.Brazil, Country.ChinaAndHongKong, Country.India, Country.Japan, Country.RussianFederation, Country.UnitedStates }
                .Select((country, i) => new GeoExposure { Country = country, PercentNAV = i + 0.5m })).ToArray(),
                IsSingleHedgeFundAdvisor = false,
            };
        }

        /// <summary>
        /// Every signature shares the title, contact details and date. The signature field wraps
        /// the name in slashes, and firm may be null.
        /// </summary>
        static Signature Signature(string name, FirmInfo firm)
        {
            return new Signature
            {
                IndividualName = name, SignatureField = "/" + name + "/", Title = "CCO", EmailAddress = "cco@example.com",
                TelephoneNumber = "212-555-0100", SignatureDate = new DateTime(2025, 7, 15), Firm = firm
            };
        }

        /// <summary>
        /// Fills the answers common to every private fund kind and returns the same object, so each
        /// builder can pass a new fund in and keep using the result. Only a HedgeFund is marked
        /// qualifying.
        /// </summary>
        static T Fund<T>(T fund, string id, FundType type, string name) where T : PrivateFund
        {
            fund.FundID = id;
            fund.FundType = type;
            fund.FundName = name;
            fund.NFAFirmID = "NFA-" + name;
            // For HedgeFundId, Substring(4) leaves 1000000001, giving LEI1000000001.
            fund.LEI = "LEI" + id.Substring(4);
            fund.CFTCFund = true;
            fund.PriorADVFund = false;
            fund.IsQualifying = fund is HedgeFund;
            fund.IsParallelFundsAggregated = true;
            // Each fund gets one parallel fund, whose id replaces 805-1 with 805-2: 805-1000000001
            // becomes 805-2000000001.
            fund.ParallelFunds = new[] { new Fund { FundName = name + " Parallel", FundID = id.Replace("805-1", "805-2"), NFAFirmID = "NFA-P", LEI = "LEIP" + id.Substring(4), CFTCFund = true } };
            // The four borrowing splits add up to only 100, far below BorrowedTotalAmount. Every
            // liability amount is negative, so the translations see both signs.
            fund.Finance = new PrivateFundFinance
            {
                GrossAssetValue = 900000000, NetAssetValue = 800000000, EquityValueInOtherFunds = 10000, ParallelManagedAccountValue = 20000,
                BorrowedTotalAmount = 100000000, BorrowedFromUSFinancialInstitutionAmount = 40, BorrowedFromNonUSFinancialInstitutionAmount = 30,
                BorrowedFromUSNonFinancialInstitutionAmount = 20, BorrowedFromNonUSNonFinancialInstitutionAmount = 10,
                HasDerivativesPositions = true, DerivativesPositionsValue = 5000000,
                FairValueLevel1AssetsAmount = 1, FairValueLevel2AssetsAmount = 2, FairValueLevel3AssetsAmount = 3, CostBasedAssetsAmount = 4,
                FairValueLevel1LiabilitiesAmount = -1, FairValueLevel2LiabilitiesAmount = -2, FairValueLevel3LiabilitiesAmount = -3, CostBasedLiabilitiesAmount = -4
            };
            // US and non-US owners split 60 and 40. The owner kinds take 1 to 11 plus 34 for
            // others, and 66 + 34 = 100.
            fund.InvestorConcentrations = new PrivateFundInvestorConcentrations
            {
                BeneficiallyOwnedByTop5Percent = 55, BeneficiallyOwnedByUSPersonsPercent = 60, BeneficiallyOwnedByNonUSPersonsPercent = 40,
                BeneficiallyOwnedByBrokerDealersPercent = 1, BeneficiallyOwnedByInsuranceCompaniesPercent = 2, BeneficiallyOwnedByInvestmentCompaniesPercent = 3,
                BeneficiallyOwnedByPrivateFundsPercent = 4, BeneficiallyOwnedByNonProfitsPercent = 5, BeneficiallyOwnedByPensionPlansPercent = 6,
                BeneficiallyOwnedByBankingInstitutionsPercent = 7, BeneficiallyOwnedByGovernmentEntitiesPercent = 8, BeneficiallyOwnedByGovernmentPensionsPercent = 9,
                BeneficiallyOwnedByForeignInstitutionsPercent = 10, BeneficiallyOwnedByNonUSIntermediariesPercent = 11, BeneficiallyOwnedByOthersPercent = 34
            };
            // There are two performance periods, one of them negative, and in both the net figure
            // is below the gross one.
            fund.PeriodPerformances = new[]
            {
                new PrivateFundPeriodPerformance { PeriodType = PerformancePeriodType.FirstMonth, PeriodLastFiscalDate = new DateTime(2025, 4, 30), GrossPerformance = 1.25m, PerformanceNetOfManagementAndIncentiveFeesAndAllocations = 1.05m },
                new PrivateFundPeriodPerformance { PeriodType = PerformancePeriodType.SecondQuarter, PeriodLastFiscalDate = new DateTime(2025, 6, 30), GrossPerformance = -2.5m, PerformanceNetOfManagementAndIncentiveFeesAndAllocations = -2.75m }
            };
            return fund;
        }

        /// <summary>
        /// Adds every hedge fund section on top of the common answers. The strategy splits add up
        /// to 100, with NAV 60 + 40 and capital 55 + 45.
        /// </summary>
        static HedgeFund BuildHedgeFund()
        {
            var fund = Fund(new HedgeFund(), HedgeFundId, FundType.HedgeFund, "Hedge Alpha");
            fund.IsMultiStrategy = true;
            fund.HFTStrategyAllocation = HFTStrategyAllocation.Percent10To25;
            fund.StrategyAllocations = new[]
            {
                new StrategyAllocation { Strategy = Strategy.EquityLongShort, IsPrimaryFundStrategy = true, StrategyNAVPercent = 60m, StrategyCapitalPercent = 55m },
                new StrategyAllocation { Strategy = Strategy.MacroGlobalMacro, StrategyNAVPercent = 40m, StrategyCapitalPercent = 45m }
            };
            // Counterparty sets only the ranking, name, institution and collateral. The exposure
            // each list reports is set afterwards on its single entry.
            fund.LargestNAVPercentExposureCounterparties = new[] { Counterparty(1, "Percent Bank", MajorFinancialInstitution.Barclays) };
            fund.LargestDollarExposureCounterparties = new[] { Counterparty(1, "Dollar Bank", MajorFinancialInstitution.BNPParibas) };
            fund.LargestDollarExposureCounterparties[0].CounterpartyExposureCurrencyValue = 7000000;
            fund.LargestNAVPercentExposureCounterparties[0].CounterpartyExposureNAVRatio = 12.5m;
            // Each group adds up to 100: securities 30 + 70, derivatives by venue 45 + 55,
            // derivatives by clearing 25 + 75, and repo 10 + 80 + 10.
            fund.TradingAndClearingMechanismAttribution = new TradingAndClearingMechanismAttribution
            {
                SecuritiesTradedOTCRatio = 30m, SecuritiesTradedExchangeRatio = 70m, DerivativesTradedOTCRatio = 45m, DerivativesTradedExchangeRatio = 55m,
                DerivativesTradedCCPClearedRatio = 25m, DerivativesTradedBilaterallyClearedRatio = 75m, RepoTradedCCPClearedRatio = 10m,
                RepoTradedBilaterallyClearedRatio = 80m, RepoTradedTriPartyRepoRatio = 10m, OtherTransactionPercent = 5m
            };
            // The investment-grade bond class appears twice, once as values and once as a bond
            // duration measure with a negative first short month. The first row has a null second
            // short month.
            fund.SubAssetClassIndividualHedgeFundExposures = new[]
            {
                new SubAssetClassExposure { SubAssetClass = AssetClass.ListedEquityOtherListedEquity, MonthlyLongValueMeasure = Monthly<decimal?>(100m, 110m, 120m), MonthlyShortValueMeasure = Monthly<decimal?>(10m, null, 30m) },
                new SubAssetClassExposure { SubAssetClass = AssetClass.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade, MonthlyLongValueMeasure = Monthly<decimal?>(200m, 210m, 220m), MonthlyShortValueMeasure = Monthly<decimal?>(20m, 21m, 22m) },
                new SubAssetClassExposure { SubAssetClass = AssetClass.CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade, MonthlyLongValueMeasure = Monthly<decimal?>(4.5m, 4.25m, 4m), MonthlyShortValueMeasure = Monthly<decimal?>(-1.5m, 2m, 3m), IsExposureMeasure = true, ExposureMeasure = ExposureMeasure.BondDuration },
                new SubAssetClassExposure { SubAssetClass = AssetClass.CashEquivalentsMoneyMarketFunds, MonthlyLongValueMeasure = Monthly<decimal?>(5m, 6m, 7m), MonthlyShortValueMeasure = Monthly<decimal?>(0m, 0m, 0m) }
            };
            // The base currency is the shared Currency lookup instance, not a new object.
            fund.FundBaseCurrency = Currency.UnitedStatesDollar;
            // Seven values fill the seven liquidity periods, and 40 + 10 + 20 + 10 + 10 + 5 + 5 =
            // 100.
            fund.PortfolioLiquidityLevelAttributions = Periods(40m, 10m, 20m, 10m, 10m, 5m, 5m).Select(p => new LiquidityLevelAttribution { LiquidityPeriodThreshold = p.Period, PortfolioPercentLiquidatableWithinPeriod = p.Value }).ToArray();
            fund.UnencumberedCashMonthlyValue = Monthly<long?>(1000, 2000, 3000);
            fund.TotalOpenPositions = Monthly<ulong?>(11, 12, 13);
            // T is inferred as PositionExposure[], one single-entry array per month.
            fund.LargestPositionExposures = Monthly(
                new[] { new PositionExposure { AssetClass = AssetClass.ListedEquityOtherListedEquity, NAVRatio = 6.5m } },
                new[] { new PositionExposure { AssetClass = AssetClass.CashEquivalentsMoneyMarketFunds, NAVRatio = 7.5m } },
                new[] { new PositionExposure { AssetClass = AssetClass.ListedEquityOtherListedEquity, NAVRatio = 8.5m } });
            fund.CounterpartyToFundCollateralMaybeRehypothecatedPercent = 11;
            fund.CounterpartyCollateralHasFundRehypothecatedPercent = 12;
            fund.FundToCounterpartyCollateralMaybeRehypothecatedPercent = 13;
            fund.ClearTransactionsThroughCCP = true;
            // Only equity prices and risk-free rates get moves, four each, which makes them
            // relevant and formally tested. The six other factors are not relevant and have four
            // empty slots.
            fund.MarketRiskProfile = new MarketRiskProfile
            {
                IsVarCalculatedRegularly = true,
                VarRiskMeasure = new RiskMeasure
                {
                    VARCalculationConfigurations = new VARCalculationConfiguration
                    {
                        ConfidenceIntervalPercent = 99, TimeHorizonDays = 10m, VARWeightingMethod = VARWeightingMethod.Exponential, WeightingFactor = 0.94m,
                        VARCalculationMethod = VARCalculationMethod.HistoricalSimulation, HistoricalLookbackPeriodYears = 3m,
                        VARMonthlyNAVRatio = Monthly<decimal?>(1.1m, 1.2m, 1.3m)
                    }
                },
                RiskMetrics = new[] { new RiskMetricValue { RiskMetric = RiskMetric.CS01 } },
                EquityPricesSensitivity = Sensitivity(MarketFactor.EquityPrices, MarketMoveMeasure.Increase5P, MarketMoveMeasure.Decrease5P, MarketMoveMeasure.Increase20P, MarketMoveMeasure.Decrease20P),
                RiskFreeInterestRatesSensitivity = Sensitivity(MarketFactor.RiskFreeInterestRates, MarketMoveMeasure.Increase25BP, MarketMoveMeasure.Decrease25BP, MarketMoveMeasure.Increase75BP, MarketMoveMeasure.Decrease75BP),
                CreditSpreadsSensitivity = Sensitivity(MarketFactor.CreditSpreads),
                CurrencyRatesSensitivity = Sensitivity(MarketFactor.CurrencyRates),
                CommodityPricesSensitivity = Sensitivity(MarketFactor.CommodityPrices),
                OptionImpliedVolatilitySensitivity = Sensitivity(MarketFactor.OptionImpliedVolatility),
                DefaultRatesABSSensitivity = Sensitivity(MarketFactor.DefaultRatesABS),
                DefaultRatesCorporateBondsAndCDSSensitivity = Sensitivity(MarketFactor.DefaultRatesCorporateBondsAndCDS)
            };
            // The unsecured US and non-US percentages add up to 100 each month (50 + 50, 60 + 40,
            // 70 + 30). The financing available puts 25 in the first liquidity period and 75 in
            // the last.
            fund.HedgeFundFinancing = new HedgeFundFinancing
            {
                UnsecuredBorrowingAmount = Monthly<ulong?>(100, 200, 300),
                UnsecuredBorrowingUSFinancialInstitutionPercent = Monthly<byte?>(50, 60, 70),
                UnsecuredBorrowingNonUSFinancialInstitutionPercent = Monthly<byte?>(50, 40, 30),
                SecuredBorrowingPrimeBrokerageAmount = Monthly<ulong?>(1000, 2000, 3000),
                SecuredBorrowingPrimeBrokerageCashCollateralAmount = Monthly<long?>(10, 20, 30),
                SecuredBorrowingPrimeBrokerageUSFinancialInstitutionPercent = Monthly<byte?>(100, 100, 100),
                SecuredBorrowingReverseRepoAmount = Monthly<ulong?>(400, 500, 600),
                SecuredBorrowingReverseRepoSecuritiesCollateralAmount = Monthly<long?>(40, 50, 60),
                SecuredBorrowingReverseRepoNonUSFinancialInstitutionPercent = Monthly<byte?>(100, 100, 100),
                SecuredBorrowingOtherAmount = Monthly<ulong?>(7, 8, 9),
                SecuredBorrowingOtherOtherCollateralAmount = Monthly<long?>(1, 2, 3),
                SecuredBorrowingOtherOtherNonUSCreditorsPercent = Monthly<byte?>(100, 100, 100),
                TotalFinancingAmountAvailable = 9000000m,
                TotalFinancingAmountInLiquidityPeriod = Periods(25m, 0m, 0m, 0m, 0m, 0m, 75m),
                MajorFinancialInstitutionsCreditorsDollarAmount = new[] { new MajorFinancialInstitutionsCreditorsDollarAmount { MajorFinancialInstitution = MajorFinancialInstitution.Barclays, DollarAmount = 3000000m } }
            };
            // The derivative figures count up month by month, from 1 to 3 for the first group
            // through 13 to 15 for the fifth.
            fund.AggregateValueOfDerivativePositions = Monthly<decimal?>(1m, 2m, 3m);
            fund.AggregateNetMarkToMarketValueOfDerivativePositionsNotCCPCleared = Monthly<decimal?>(4m, 5m, 6m);
            fund.NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedInCash = Monthly<decimal?>(7m, 8m, 9m);
            fund.NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedSecurities = Monthly<decimal?>(10m, 11m, 12m);
            fund.NetValueOfCollateralPostedByFundForDerivativePositionsNotCCPClearedOther = Monthly<decimal?>(13m, 14m, 15m);
            // Investor liquidity puts 30 in the fourth period and 70 in the fifth, 100 in all.
            fund.InvestorRedemptionsAndLiquidityProfile = new InvestorRedemptionsAndLiquidityProfile
            {
                FundProvidesWithdrawalRights = true, SidePocketArrangementRatio = 3m, HaveAdditionalAssetsBeenPlacesInASidePocketThisPeriod = true,
                WithdrawalSuspensionMaybeSubjectedNAVRatio = 20, WithdrawalMaterialRestrictionMaybeSubjectedNAVRatio = 21,
                WithdrawalSuspensionIsSubjectedNAVRatio = 2, WithdrawalMaterialRestrictionIsSubjectedNAVRatio = 3,
                InvestorLiquidityNAVRatio = Periods(0m, 0m, 0m, 30m, 70m, 0m, 0m)
            };
            return fund;
        }

        /// <summary>
        /// Adds the liquidity fund sections on top of the common answers. The five rule 2a-7
        /// condition answers alternate false, true, false, true, false.
        /// </summary>
        static LiquidityFund BuildLiquidityFund()
        {
            var fund = Fund(new LiquidityFund(), LiquidityFundId, FundType.LiquidityFund, "Liquid Beta");
            fund.IsAmortizedCostMethodUsed = true;
            fund.IsPennyRoundingMethodUsed = false;
            fund.DoesFundComplyWithRule2a7RiskCondition = false;
            fund.DoesFundComplyWithRule2a7DiversificationCondition = true;
            fund.DoesFundComplyWithComplyRule2a7CreditQualityCondition = false;
            fund.DoesFundComplyWithComplyRule2a7LiquidityCondition = true;
            fund.DoesFundComplyWithComplyRule2a7MaturityCondition = false;
            // The literal suffixes fix T: L gives MonthlyValue<long> and m gives
            // MonthlyValue<decimal>.
            fund.NAV = Monthly(500000000L, 510000000L, 520000000L);
            fund.NAVPerShare = Monthly(1.0001m, 1.0002m, 0.9999m);
            fund.NAVPerShareExcludingCapitalSupport = Monthly(1.0m, 1.0001m, 0.9998m);
            fund.WAM = Monthly(45m, 46m, 47m);
            fund.WAL = Monthly(80m, 81m, 82m);
            fund.SevenDaysGrossYield = Monthly(0.05m, 0.051m, 0.052m);
            fund.DailyLiquidAssetsDollarValue = Monthly(100L, 110L, 120L);
            fund.WeeklyLiquidAssetsDollarValue = Monthly(200L, 210L, 220L);
            fund.CapitalMarketAssetsDollarValue = Monthly(300L, 310L, 320L);
            // US Treasuries appear in two periods, the shortest and the longest.
            fund.ProductExposuresByMaturities = new[]
            {
                new ProductExposuresByMaturities { LiquidityExposureProductType = LiquidityExposureProductType.SovereignBondsUSTreasury, Period = LiquidityPeriodThreshold.Period1DayOrLess, Value = 1000m },
                new ProductExposuresByMaturities { LiquidityExposureProductType = LiquidityExposureProductType.SovereignBondsUSTreasury, Period = LiquidityPeriodThreshold.PeriodMoreThan397Days, Value = 2000m },
                new ProductExposuresByMaturities { LiquidityExposureProductType = LiquidityExposureProductType.InstrumentsUSUnsecured, Period = LiquidityPeriodThreshold.Period31To397Days, Value = 3000m }
            };
            // This fund reports each month's largest positions in a property of its own, unlike
            // the hedge fund's single three-month value.
            fund.LargestPositionExposuresFirstMonth = new[] { new PositionExposure { AssetClass = AssetClass.CashEquivalentsCD, NAVRatio = 12.5m } };
            fund.LargestPositionExposuresSecondMonth = new[] { new PositionExposure { AssetClass = AssetClass.ListedEquityOtherListedEquity, NAVRatio = 3.25m } };
            fund.LargestPositionExposuresThirdMonth = new[] { new PositionExposure { AssetClass = AssetClass.CashEquivalentsCD, NAVRatio = 14m } };
            // Five of the seven thresholds are used. SecuredBorrowing and UnsecuredBorrowing each
            // get one row per period, in this order.
            var borrowingPeriods = new[] { LiquidityPeriodThreshold.Period1DayOrLess, LiquidityPeriodThreshold.Period2To7Days, LiquidityPeriodThreshold.Period8To30Days, LiquidityPeriodThreshold.Period31To397Days, LiquidityPeriodThreshold.PeriodMoreThan397Days };
            // Secured US amounts are i + 1, giving 1 to 5, and unsecured non-US amounts are i +
            // 50, giving 50 to 54. The other creditor amounts stay fixed.
            fund.Financing = new LiquidityFundFinancing
            {
                BorrowedTotalAmountGreaterThan5PercentNAV = true, HasCommittedLiquidityFacilities = true, CommittedLiquidityFacilitiesAmount = 25000000,
                SecuredBorrowing = borrowingPeriods.Select((period, i) => new LiquidityPeriodThresholdBorrowing { Period = period, USFinancialInstitutionAmountByTerm = (ulong)i + 1, NonUSFinancialInstitutionAmountByTerm = 10, OtherUSCreditorsAmountByTerm = 20, OtherNonUSCreditorsAmountByTerm = 30 }).ToArray(),
                UnsecuredBorrowing = borrowingPeriods.Select((period, i) => new LiquidityPeriodThresholdBorrowing { Period = period, USFinancialInstitutionAmountByTerm = 40, NonUSFinancialInstitutionAmountByTerm = (ulong)i + 50, OtherUSCreditorsAmountByTerm = 60, OtherNonUSCreditorsAmountByTerm = 70 }).ToArray()
            };
            // InvestorLiquidity splits 60, 20, 10, 5 and 5 over the first five periods, 100 in
            // all.
            fund.InvestorsInformation = new LiquidityFundInvestors
            {
                NumberOfOutstandingShares = 499000000, TopBeneficiarOwnerEquityPercent = 15, NumberOfInvestorsBeneficiallyOwnMore5Percent = 3,
                EquityPercentPurchasedUsingSecuritiesLendingCollateral = 2, WithdrawalSuspensionMaybeSubjectedNAVRatio = 100,
                WithdrawalMaterialRestrictionMaybeSubjectedNAVRatio = 50, WithdrawalSuspensionIsSubjectedNAVRatio = 0, WithdrawalMaterialRestrictionIsSubjectedNAVRatio = 1,
                InvestorLiquidity = Periods(60m, 20m, 10m, 5m, 5m, 0m, 0m)
            };
            return fund;
        }

        /// <summary>
        /// Adds the private equity sections. The debt-to-equity values stay in order: lowest 0.5,
        /// average 1.5, highest 3.25.
        /// </summary>
        static PrivateEquityFund BuildPrivateEquityFund()
        {
            var fund = Fund(new PrivateEquityFund(), PrivateEquityFundId, FundType.PrivateEquityFund, "Equity Gamma");
            fund.IsObligatedToPortfolioCompany = true;
            fund.ObligatedTotalValue = 40000000;
            fund.PortfolioCompanyDebtToEquityRatioAverage = 1.5m;
            fund.PortfolioCompanyDebtToEquityRatioHighest = 3.25m;
            fund.PortfolioCompanyDebtToEquityRatioLowest = 0.5m;
            fund.PortfolioCompanyAggregateGrossAssetValue = 700000000m;
            // Current borrowings of 20,000,000 and long-term borrowings of 80,000,000 make
            // 100,000,000 in all, of which 12 percent is PIK.
            fund.PortfolioCompanyAggregateBorrowingsCurrent = 20000000m;
            fund.PortfolioCompanyAggregateBorrowingsLongTerm = 80000000m;
            fund.PortfolioCompanyAggregateBorrowingsPIKPercent = 12;
            fund.PortfolioCompanyHadDefaultFlag = true;
            fund.PortfolioCompanyHasBridgeLoans = true;
            fund.FinancingLoans = new[] { new PrivateEquityFinancingLoan { Creditor = MajorFinancialInstitution.UBS, DrawnAmount = 5000000, UndrawnAmount = 1000000 } };
            fund.DoesControlFinancialIndustryPortfolioCompanies = true;
            fund.FinancingCompanies = new[]
            {
                new PrivateEquityFinancingCompany
                {
                    // State and NAIC industry are picked by position, taking the second entry of
                    // each list, so both lists need at least two entries.
                    LegalName = "Portfolio Bank Inc", Street1Address = "1 Main Street", Street2Address = "Floor 2", City = "Albany",
                    State = USState.States[1], Country = Country.UnitedStates, PostalCode = "12207", NAICIndustry = NAICIndustryClassification.NAICItems[1],
                    LEI = "LEIPORTFOLIO0001", PortfolioCompanyDebtToEquityRatio = 2.5m, PortfolioCompanyGrossAssetValue = 90000000,
                    PortfolioCompanyGrossAssetValueInvestedPercent = 35, PortfolioCompanyBeneficiallyOwned = 60
                }
            };
            // The single industry entry takes the first NAIC item with a value of 100.
            fund.InvestmentIndustries = new[] { new InvestmentIndustries { NAICIndustryClassification = NAICIndustryClassification.NAICItems[0], Value = 100 } };
            // Region values are i * 3 cast to byte, giving 0 to 21; the country values below are i
            // + 1, giving 1 to 6.
            fund.InvestmentRegions = new[]
            {
                Region.Africa, Region.AsiaAndPacificNotMiddleEast, Region.EuropeEEA, Region.EuropeNotEEA,
                Region.MiddleEast, Region.NorthAmerica, Region.SouthAmerica, Region.Supranational
            }.Select((region, i) => new InvestmentRegions { Region = region, Value = (byte)(i * 3) }).ToArray();
            fund.InvestmentCountries = new[] { Country.Brazil, Country.ChinaAndHongKong, Country.India, Country.Japan, Country.RussianFederation, Country.UnitedStates }
                .Select((country, i) => new InvestmentCountries { Country = country, Value = (byte)(i + 1) }).ToArray();
            fund.PortfolioCompanyInvestedAmount = 650000000;
            return fund;
        }

        /// <summary>
        /// Every counterparty gets the same collateral: cash 100, securities 200 and posted 300.
        /// </summary>
        static Counterparty Counterparty(int ranking, string name, MajorFinancialInstitution institution)
        {
            return new Counterparty { Ranking = ranking, Entity = new Entity { Name = name }, AffiliatedInstitution = institution, CollateralCash = 100, CollateralSecurities = 200, CollateralPosted = 300 };
        }

        /// <summary>
        /// A factor with moves is relevant and formally tested, its effects in the four slots of the
        /// form; a factor without moves is not relevant and has four empty slots.
        /// </summary>
        static MarketFactorSensitivity Sensitivity(MarketFactor factor, params MarketMoveMeasure[] moves)
        {
            // There are always four slots, which the moves fill from the start. With two moves,
            // slots 2 and 3 stay null; a fifth move would overrun the array.
            var changes = new ChangesInMarketFactor[4];
            for (var i = 0; i < moves.Length; i++)
            {
                // The long effect grows with the slot, from 2 to 5, while the short effect is -1
                // in every slot.
                changes[i] = new ChangesInMarketFactor { MarketMoveMeasure = moves[i], EffectOnLongComponentOfPortfolioPercentNAV = 2 + i, EffectOnShortComponentOfPortfolioPercentNAV = -1 };
            }
            // Relevance depends only on whether any moves were given.
            return new MarketFactorSensitivity
            {
                MarketFactor = factor, ChangesInMarketFactor = changes,
                MarketFactorRelevance = moves.Length == 0 ? MarketFactorRelevance.NotRelevant : MarketFactorRelevance.RelevantFormallyTested
            };
        }

        /// <summary>
        /// One value for each of the seven liquidity periods of the form, from one day or less to
        /// more than a year.
        /// </summary>
        static LiquidityPeriodThresholdDecimalValue[] Periods(params decimal[] values)
        {
            // Each value takes the period at its own position in LiquidityPeriodThreshold.Periods,
            // so the values must follow that order. In Periods(40m, 10m, ...), 40 goes to the
            // first period.
            return values.Select((value, i) => new LiquidityPeriodThresholdDecimalValue { Period = LiquidityPeriodThreshold.Periods[i], Value = value }).ToArray();
        }

        static MonthlyValue<T> Monthly<T>(T first, T second, T third)
        {
            // The three values go into a list in month order. T must be given explicitly where a
            // null or a nullable property needs it, as in Monthly<decimal?>(30m, 31m, null).
            return new MonthlyValue<T>(new List<T> { first, second, third });
        }
    }
}
