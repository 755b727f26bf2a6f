/*
 * Serializable market risk section holding an expected return string, a VaR flag, risk metrics and
 * measures, and eight per-factor sensitivities. The constructor pre-creates each sensitivity
 * object tagged with its own MarketFactor value, plus a VaR risk measure, so callers can fill in
 * relevance and changes without null checks. These tags are set only at construction, so replacing
 * a property through its setter drops the tag unless the new object carries one. The RiskMetrics
 * and RiskMeasures arrays start null and must be assigned before use.
 */
namespace Quavivex.DataModelOld
{
    using System;
    using Quavivex.DataModelOld.Dictionaries;

    [Serializable]
    public class MarketRiskProfile
    {
        private string _expectedAnnualInvestmentReturn;

        /// <summary>
        /// Plain backing-field property: the return is kept as free text, so no numeric format is
        /// enforced.
        /// </summary>
        public String ExpectedAnnualInvestmentReturn
        {
            get
            {
                return _expectedAnnualInvestmentReturn;
            }

            set
            {
                _expectedAnnualInvestmentReturn = value;
            }
        }
        public bool IsVarCalculatedRegularly { get; set; }
        public RiskMetricValue[] RiskMetrics { get; set; }
        public MarketFactorSensitivity EquityPricesSensitivity { get; set; }
        public MarketFactorSensitivity RiskFreeInterestRatesSensitivity { get; set; }
        public MarketFactorSensitivity CreditSpreadsSensitivity { get; set; }
        public MarketFactorSensitivity CurrencyRatesSensitivity { get; set; }
        public MarketFactorSensitivity CommodityPricesSensitivity { get; set; }
        public MarketFactorSensitivity OptionImpliedVolatilitySensitivity { get; set; }
        public MarketFactorSensitivity DefaultRatesABSSensitivity { get; set; }
        public MarketFactorSensitivity DefaultRatesCorporateBondsAndCDSSensitivity { get; set; }
        public RiskMeasure[] RiskMeasures { get; set; }
        /// <summary>
        /// Kept apart from the RiskMeasures array, and nothing here adds it to that array.
        /// </summary>
        public RiskMeasure VarRiskMeasure { get; set; }

        public MarketRiskProfile()
        {
            EquityPricesSensitivity = new MarketFactorSensitivity { MarketFactor = MarketFactor.EquityPrices };
            RiskFreeInterestRatesSensitivity = new MarketFactorSensitivity { MarketFactor = MarketFactor.RiskFreeInterestRates };
            CreditSpreadsSensitivity = new MarketFactorSensitivity { MarketFactor = MarketFactor.CreditSpreads };
            CurrencyRatesSensitivity = new MarketFactorSensitivity { MarketFactor = MarketFactor.CurrencyRates };
            CommodityPricesSensitivity = new MarketFactorSensitivity { MarketFactor = MarketFactor.CommodityPrices };
            OptionImpliedVolatilitySensitivity = new MarketFactorSensitivity { MarketFactor = MarketFactor.OptionImpliedVolatility };
            DefaultRatesABSSensitivity = new MarketFactorSensitivity { MarketFactor = MarketFactor.DefaultRatesABS };
            DefaultRatesCorporateBondsAndCDSSensitivity = new MarketFactorSensitivity { MarketFactor = MarketFactor.DefaultRatesCorporateBondsAndCDS };

            // Tagged VAR up front so the VaR entry always exists, even when no other risk measures
            // are supplied.
            VarRiskMeasure = new RiskMeasure { RiskMetric = RiskMetric.VAR };
        }
    }
}
