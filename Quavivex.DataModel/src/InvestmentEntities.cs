/*
 * Serializable data classes for a private fund's filing: performance, investor concentrations,
 * risk measures with VaR settings, exposures, trading and clearing ratios, strategy allocations,
 * share classes, signatures, assumptions, comments and SEC file numbers. Most are plain property
 * bags with no behaviour. StrategyAllocation.RowSearchLogic turns the text cells of one sheet row
 * into an allocation, or into null so the row can be skipped. SECNumber converts between a prefix
 * type plus number and the text form "80x-nnnnn" in both directions. Its getter and setter
 * round-trip any value its setter accepts.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

using Quavivex.DataModel.Enums;
using Quavivex.DataModel.Dictionaries;

namespace Quavivex.DataModel
{
    [Serializable]
    public class PrivateFundPeriodPerformance
    {
        /// <summary>
        /// The qualifier is required because both imported namespaces declare a
        /// PerformancePeriodType, and an unqualified name would be ambiguous.
        /// </summary>
        public Dictionaries.PerformancePeriodType PeriodType { get; set; }
        /// <summary>
        /// Being non-nullable, an unset date holds DateTime.MinValue rather than null.
        /// </summary>
        public DateTime PeriodLastFiscalDate { get; set; }
        public decimal GrossPerformance { get; set; }
        public decimal PerformanceNetOfManagementAndIncentiveFeesAndAllocations { get; set; }
    }

    [Serializable]
    public class PrivateFundInvestorConcentrations
    {
        /// <summary>
        /// Percentages are stored as byte, so only whole numbers from 0 to 255 fit; fractions
        /// cannot be held.
        /// </summary>
        public byte BeneficiallyOwnedByTop5Percent { get; set; }
        public byte BeneficiallyOwnedByUSPersonsPercent { get; set; }
        public byte BeneficiallyOwnedByNonUSPersonsPercent { get; set; }
        public byte BeneficiallyOwnedByBrokerDealersPercent { get; set; }
        public byte BeneficiallyOwnedByInsuranceCompaniesPercent { get; set; }
        public byte BeneficiallyOwnedByInvestmentCompaniesPercent { get; set; }
        public byte BeneficiallyOwnedByPrivateFundsPercent { get; set; }
        public byte BeneficiallyOwnedByNonProfitsPercent { get; set; }
        public byte BeneficiallyOwnedByPensionPlansPercent { get; set; }
        public byte BeneficiallyOwnedByBankingInstitutionsPercent { get; set; }
        public byte BeneficiallyOwnedByGovernmentEntitiesPercent { get; set; }
        public byte BeneficiallyOwnedByGovernmentPensionsPercent { get; set; }
        public byte BeneficiallyOwnedByForeignInstitutionsPercent { get; set; }
        public byte BeneficiallyOwnedByNonUSIntermediariesPercent { get; set; }
        public byte BeneficiallyOwnedByOthersPercent { get; set; }
    }

    [Serializable]
    public class RiskMetricValue
    {
        public RiskMetric RiskMetric { get; set; }
    }

    [Serializable]
    public class RiskMeasure
    {
        public RiskMetric RiskMetric { get; set; }
        /// <summary>
        /// Each value is nullable, so an unreported figure stays distinct from zero.
        /// </summary>
        public decimal? RiskMeasureValue { get; set; }
        public decimal? RiskMeasureValueLessThan5Years { get; set; }
        public decimal? RiskMeasureValue5to15Years { get; set; }
        public decimal? RiskMeasureValueMoreThan15Years { get; set; }
        public decimal? RiskMeasureValueCurrentMarketLevel { get; set; }
        public decimal? RiskMeasureValueLowerMarketLevel { get; set; }
        public decimal? RiskMeasureValueHigherMarketLevel { get; set; }
        public string RiskMeasureDescription { get; set; }

        /// <summary>
        /// Despite the plural name, this holds one configuration object, which may be null.
        /// </summary>
        public VARCalculationConfiguration VARCalculationConfigurations { get; set; }
    }

    [Serializable]
    public class VARCalculationConfiguration
    {
        /// <summary>
        /// A whole-number percent stored as a byte, for example 99 for a 99% confidence level.
        /// </summary>
        public byte ConfidenceIntervalPercent { get; set; }
        public decimal TimeHorizonDays { get; set; }
        public VARWeightingMethod VARWeightingMethod { get; set; }
        public string VARWeightingMethodOtherDescription { get; set; }
        public decimal? WeightingFactor { get; set; }
        public VARCalculationMethod VARCalculationMethod { get; set; }
        public string VARCalculationMethodOtherDescription { get; set; }
        public decimal? HistoricalLookbackPeriodYears { get; set; }
        public MonthlyValue<decimal?> VARMonthlyNAVRatio { get; set; }
    }

    [Serializable]
    public class SubAssetClassExposure
    {
        public AssetClass SubAssetClass { get; set; }
        public ExposureMeasure ExposureMeasure { get; set; }
        public MonthlyValue<decimal?> MonthlyLongValueMeasure { get; set; }
        public MonthlyValue<decimal?> MonthlyShortValueMeasure { get; set; }
        /// <summary>
        /// Unsigned and nullable, so these totals cannot be negative and may be absent.
        /// </summary>
        public ulong? LongValue { get; set; }
        public ulong? ShortValue { get; set; }
        public ulong? GrossValue { get; set; }
        public bool IsExposureMeasure { get; set; }
    }

    [Serializable]
    public class TradingAndClearingMechanismAttribution
    {
        /// <summary>
        /// Nullable decimals, so an unset ratio is null rather than 0.
        /// </summary>
        public decimal? SecuritiesTradedOTCRatio { get; set; }
        public decimal? SecuritiesTradedExchangeRatio { get; set; }
        public decimal? DerivativesTradedOTCRatio { get; set; }
        public decimal? DerivativesTradedExchangeRatio { get; set; }
        public decimal? DerivativesTradedCCPClearedRatio { get; set; }
        public decimal? DerivativesTradedBilaterallyClearedRatio { get; set; }
        public decimal? RepoTradedCCPClearedRatio { get; set; }
        public decimal? RepoTradedBilaterallyClearedRatio { get; set; }
        public decimal? RepoTradedTriPartyRepoRatio { get; set; }
        public decimal? OtherTransactionPercent { get; set; }
    }

    [Serializable]
    public class StrategyAllocation
    {
        public Strategy Strategy { get; set; }
        public bool IsPrimaryFundStrategy { get; set; }

        public decimal? StrategyNAVPercent { get; set; }
        public decimal? StrategyCapitalPercent { get; set; }

        /// <summary>
        /// Builds the allocation of one strategy from a sheet row (cell texts by column number: NAV
        /// percent in 3, capital percent in 5, the Other strategy's description in 7); null when
        /// the row holds neither percentage.
        /// </summary>
        public static StrategyAllocation RowSearchLogic(string[] cells, object strategy)
        {
            decimal navPercent, capitalPercent;
            // decimal.TryParse uses the current culture and returns false on empty or non-numeric
            // text. For example, cells[3]="12.5" and an empty cells[5] give NAV 12.5 with no
            // capital figure.
            var hasNAV = decimal.TryParse(cells[3], out navPercent);
            var hasCapital = decimal.TryParse(cells[5], out capitalPercent);
            // Rows with neither figure parsable return null, so a caller scanning a sheet can skip
            // them.
            if (!hasNAV && !hasCapital)
            {
                return null;
            }
            // Reads index 7 whatever the strategy is, so the row needs at least eight cells or an
            // IndexOutOfRangeException is thrown.
            var rowStrategy = new Strategy { OtherStrategyDescription = cells[7] };
            // The argument is typed object but cast to Strategy. Any other type throws
            // InvalidCastException, and null throws NullReferenceException. Initialize runs on the
            // new Strategy with the given one's Id, not on the given object.
            rowStrategy.Initialize(((Strategy)strategy).Id);
            // A field that failed to parse becomes null instead of the 0 that TryParse left in it.
            return new StrategyAllocation { Strategy = rowStrategy, StrategyNAVPercent = hasNAV ? navPercent : (decimal?)null, StrategyCapitalPercent = hasCapital ? capitalPercent : (decimal?)null };
        }
    }

    [Serializable]
    public class ShareClass
    {
        public string Name { get; set; }
        public string NCACode { get; set; }
        public string ISIN { get; set; }
        public string CUSIP { get; set; }
        public string SEDOL { get; set; }
        public string Ticker { get; set; }
        public string RIC { get; set; }        
    }

    [Serializable]
    public class ProductExposuresByMaturities
    {
        public LiquidityExposureProductType LiquidityExposureProductType { get; set; }
        /// <summary>
        /// Qualified for the same reason as PeriodType: both imported namespaces declare
        /// LiquidityPeriodThreshold.
        /// </summary>
        public Dictionaries.LiquidityPeriodThreshold Period { get; set; }
        public decimal Value { get; set; }
    }

    [Serializable]
    public class Signature
    {
        public FirmInfo Firm { get; set; }
        public string IndividualName { get; set; }
        public string SignatureField { get; set; }
        public string Title { get; set; }
        public string EmailAddress { get; set; }
        public string TelephoneNumber { get; set; }
        public DateTime SignatureDate { get; set; }
    }

    [Serializable]
    public class ReportingAssumption
    {
        public int QuestionNumber { get; set; }
        public string Description { get; set; }
    }

    [Serializable]
    public class QuestionComment
    {
        public string QuestionNumber { get; set; }   
        public string Comment { get; set; }
    }

    [Serializable]
    public class SECNumber
    {
        public SECNumberType SECNumberType { get; set; }
        /// <summary>
        /// Null means no number is set, and SECNumberString then reads as an empty string.
        /// </summary>
        public uint? Number { get; set; }

        public string SECNumberString
        {
            get 
            { 
                if(!Number.HasValue)
                    return String.Empty;
                var builder = new StringBuilder();
                // An enum value other than the two listed adds no prefix, so only the padded
                // digits are returned.
                switch (SECNumberType)
                {
                    case SECNumberType.SECNumber801:
                        builder.Append("801-");
                        break;
                    case SECNumberType.SECNumber802:
                        builder.Append("802-");
                        break;
                }
                // The number is written zero padded to five digits, so 123 gives "801-00123", which
                // the setter's five-digit pattern accepts back.
                builder.Append(Number.Value.ToString("D5"));
                return builder.ToString();
            }
            set 
            { 
                // Null or empty text clears Number but leaves SECNumberType as it was.
                if(String.IsNullOrEmpty(value))
                {
                    Number = null;
                    return;
                }
                // The anchored pattern needs exactly "801-" or "802-" followed by exactly five
                // digits. Any other text, such as "801-123" or " 801-00123", is ignored and leaves
                // both properties unchanged.
                if(Regex.IsMatch(value, @"^80(1|2)-[0-9]{5,5}$"))
                {
                    // The first three characters decide the prefix type; anything other than "801"
                    // here can only be "802" after the pattern check.
                    if (Regex.Match(value, @"^80(1|2)").Value == "801")
                        SECNumberType = SECNumberType.SECNumber801;
                    else
                        SECNumberType = SECNumberType.SECNumber802;
                    uint temp;
                    // The last five digits are parsed. For example "802-00042" gives the number
                    // 42, and the getter then returns "802-00042".
                    if (UInt32.TryParse(Regex.Match(value, @"[0-9]{5,5}$").Value, out temp))
                        Number = temp;
                    else
                        Number = null;
                }
            }
        }
    }
}
