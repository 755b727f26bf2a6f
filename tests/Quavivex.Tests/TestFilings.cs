using System;
using System.Collections.Generic;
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
        public const string HedgeFundId = "805-1000000001";
        public const string LiquidityFundId = "805-1000000002";
        public const string PrivateEquityFundId = "805-1000000003";

        public static FormPFFiling Build()
        {
            return new FormPFFiling
            {
                FilingType = FilingType.Initial,
                ReportingPeriodType = ReportingPeriodType.Q2,
                ReportingPeriodEndDate = new DateTime(2025, 6, 30),
                FirmInfo = new FirmInfo
                {
                    NFAFirmID = "NFA001", LargeTraderID = "12345678", LargeTraderIDSuffix = "0001",
                    IsLargeHedgeFundAdvisor = true, IsLargeLiquidityFundAdvisor = true, IsLargePrivateEquityAdvisor = true
                },
                RelatedPersons = new[]
                {
                    new RelatedPerson
                    {
                        RelatedPersonType = RelatedPersonType.CommodityPoolOperator, LegalName = "Related One LLC",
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
            };
        }

        static Signature Signature(string name, FirmInfo firm)
        {
            return new Signature
            {
                IndividualName = name, SignatureField = "/" + name + "/", Title = "CCO", EmailAddress = "cco@example.com",
                TelephoneNumber = "212-555-0100", SignatureDate = new DateTime(2025, 7, 15), Firm = firm
            };
        }

        static T Fund<T>(T fund, string id, FundType type, string name) where T : PrivateFund
        {
            fund.FundID = id;
            fund.FundType = type;
            fund.FundName = name;
            fund.NFAFirmID = "NFA-" + name;
            fund.LEI = "LEI" + id.Substring(4);
            fund.CFTCFund = true;
            fund.PriorADVFund = false;
            fund.IsQualifying = true;
            fund.IsParallelFundsAggregated = true;
            fund.ParallelFunds = new[] { new Fund { FundName = name + " Parallel", FundID = id.Replace("805-1", "805-2"), NFAFirmID = "NFA-P", LEI = "LEIP" + id.Substring(4), CFTCFund = true } };
            fund.Finance = new PrivateFundFinance
            {
                GrossAssetValue = 900000000, NetAssetValue = 800000000, EquityValueInOtherFunds = 10000, ParallelManagedAccountValue = 20000,
                BorrowedTotalAmount = 100000000, BorrowedFromUSFinancialInstitutionAmount = 40, BorrowedFromNonUSFinancialInstitutionAmount = 30,
                BorrowedFromUSNonFinancialInstitutionAmount = 20, BorrowedFromNonUSNonFinancialInstitutionAmount = 10,
                HasDerivativesPositions = true, DerivativesPositionsValue = 5000000,
                FairValueLevel1AssetsAmount = 1, FairValueLevel2AssetsAmount = 2, FairValueLevel3AssetsAmount = 3, CostBasedAssetsAmount = 4,
                FairValueLevel1LiabilitiesAmount = -1, FairValueLevel2LiabilitiesAmount = -2, FairValueLevel3LiabilitiesAmount = -3, CostBasedLiabilitiesAmount = -4
            };
            fund.InvestorConcentrations = new PrivateFundInvestorConcentrations
            {
                BeneficiallyOwnedByTop5Percent = 55, BeneficiallyOwnedByUSPersonsPercent = 60, BeneficiallyOwnedByNonUSPersonsPercent = 40,
                BeneficiallyOwnedByBrokerDealersPercent = 1, BeneficiallyOwnedByInsuranceCompaniesPercent = 2, BeneficiallyOwnedByInvestmentCompaniesPercent = 3,
                BeneficiallyOwnedByPrivateFundsPercent = 4, BeneficiallyOwnedByNonProfitsPercent = 5, BeneficiallyOwnedByPensionPlansPercent = 6,
                BeneficiallyOwnedByBankingInstitutionsPercent = 7, BeneficiallyOwnedByGovernmentEntitiesPercent = 8, BeneficiallyOwnedByGovernmentPensionsPercent = 9,
                BeneficiallyOwnedByForeignInstitutionsPercent = 10, BeneficiallyOwnedByNonUSIntermediariesPercent = 11, BeneficiallyOwnedByOthersPercent = 34
            };
            fund.PeriodPerformances = new[]
            {
                new PrivateFundPeriodPerformance { PeriodType = PerformancePeriodType.FirstMonth, PeriodLastFiscalDate = new DateTime(2025, 4, 30), GrossPerformance = 1.25m, PerformanceNetOfManagementAndIncentiveFeesAndAllocations = 1.05m },
                new PrivateFundPeriodPerformance { PeriodType = PerformancePeriodType.SecondQuarter, PeriodLastFiscalDate = new DateTime(2025, 6, 30), GrossPerformance = -2.5m, PerformanceNetOfManagementAndIncentiveFeesAndAllocations = -2.75m }
            };
            return fund;
        }

        static HedgeFund BuildHedgeFund()
        {
            var fund = Fund(new HedgeFund(), HedgeFundId, FundType.HedgeFund, "Hedge Alpha");
            return fund;
        }

        static LiquidityFund BuildLiquidityFund()
        {
            var fund = Fund(new LiquidityFund(), LiquidityFundId, FundType.LiquidityFund, "Liquid Beta");
            return fund;
        }

        static PrivateEquityFund BuildPrivateEquityFund()
        {
            var fund = Fund(new PrivateEquityFund(), PrivateEquityFundId, FundType.PrivateEquityFund, "Equity Gamma");
            return fund;
        }

        static MonthlyValue<T> Monthly<T>(T first, T second, T third)
        {
            return new MonthlyValue<T>(new List<T> { first, second, third });
        }
    }
}
