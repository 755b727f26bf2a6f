using System;
using Quavivex.DataModel.Dictionaries;
using Newtonsoft.Json;

namespace Quavivex.DataModel
{
    #region MarketRiskProfile

    /// <summary>
    /// Defines the <see cref="MarketRiskProfile" />.
    /// </summary>
    [Serializable]
    public  class MarketRiskProfile
    {
        #region Fields
        /// <summary>
        /// Held as free text with no parsing or validation; the property passes values through
        /// unchanged.
        /// </summary>
        private string _expectedAnnualInvestmentReturn;
        #endregion

        #region Constructor

        /// <summary>
        /// Each sensitivity is created with its MarketFactor already set, so callers fill in only
        /// relevance and changes. The VaR measure is likewise tagged with RiskMetric.VAR.
        /// </summary>
        public MarketRiskProfile()
        {
            EquityPricesSensitivity = new MarketFactorSensitivity{ MarketFactor = MarketFactor.EquityPrices };
            RiskFreeInterestRatesSensitivity = new MarketFactorSensitivity { MarketFactor = MarketFactor.RiskFreeInterestRates };
            CreditSpreadsSensitivity = new MarketFactorSensitivity { MarketFactor = MarketFactor.CreditSpreads };
            CurrencyRatesSensitivity = new MarketFactorSensitivity { MarketFactor = MarketFactor.CurrencyRates };
            CommodityPricesSensitivity = new MarketFactorSensitivity { MarketFactor = MarketFactor.CommodityPrices };
            OptionImpliedVolatilitySensitivity = new MarketFactorSensitivity { MarketFactor = MarketFactor.OptionImpliedVolatility };
            DefaultRatesABSSensitivity = new MarketFactorSensitivity { MarketFactor = MarketFactor.DefaultRatesABS };
            DefaultRatesCorporateBondsAndCDSSensitivity = new MarketFactorSensitivity { MarketFactor = MarketFactor.DefaultRatesCorporateBondsAndCDS };
            // RiskMetrics and RiskMeasures are not created here and stay null until assigned.
            VarRiskMeasure = new RiskMeasure {RiskMetric = RiskMetric.VAR};
        }

        #endregion

        /// <summary>Gets or sets the ExpectedAnnualInvestmentReturn.
        /// Represents the Expected Annual Investment Return</summary>
        public string ExpectedAnnualInvestmentReturn
        {
            get {
                return _expectedAnnualInvestmentReturn;
            }
            // Stores any value, including null or empty, as given.
            set {
                
                _expectedAnnualInvestmentReturn = value;
            }
        }

        /// <summary>
        /// Gets or sets the IsVarCalculatedRegularly.
        /// </summary>
        public bool IsVarCalculatedRegularly { get; set; }

        /// <summary>
        /// Gets or sets the RiskMetrics.
        /// </summary>
        public RiskMetricValue[] RiskMetrics { get; set; }
        /// <summary>Gets or sets the EquityPricesSensitivity.
        /// 
        /// </summary>
        public MarketFactorSensitivity EquityPricesSensitivity { get; set; }

        /// <summary>Gets or sets the RiskFreeInterestRatesSensitivity.
        /// 
        /// </summary>
        public MarketFactorSensitivity RiskFreeInterestRatesSensitivity { get; set; }

        /// <summary>Gets or sets the CreditSpreadsSensitivity.
        /// 
        /// </summary>
        public MarketFactorSensitivity CreditSpreadsSensitivity { get; set; }

        /// <summary>Gets or sets the CurrencyRatesSensitivity.
        /// 
        /// </summary>
        public MarketFactorSensitivity CurrencyRatesSensitivity { get; set; }

        /// <summary>Gets or sets the CommodityPricesSensitivity.
        /// 
        /// </summary>
        public MarketFactorSensitivity CommodityPricesSensitivity { get; set; }

        /// <summary>Gets or sets the OptionImpliedVolatilitySensitivity.
        /// 
        /// </summary>
        public MarketFactorSensitivity OptionImpliedVolatilitySensitivity { get; set; }

        /// <summary>Gets or sets the DefaultRatesABSSensitivity.
        /// 
        /// </summary>
        public MarketFactorSensitivity DefaultRatesABSSensitivity { get; set; }

        /// <summary>Gets or sets the DefaultRatesCorporateBondsAndCDSSensitivity.
        /// 
        /// </summary>
        public MarketFactorSensitivity DefaultRatesCorporateBondsAndCDSSensitivity { get; set; }
        /// <summary>Gets or sets the RiskMeasures.
        /// 
        /// </summary>
        public RiskMeasure[] RiskMeasures { get; set; }
        /// <summary>Gets or sets the VarRiskMeasure.
        /// 
        /// </summary>
        public RiskMeasure VarRiskMeasure { get; set; }
    }

    #endregion
}
