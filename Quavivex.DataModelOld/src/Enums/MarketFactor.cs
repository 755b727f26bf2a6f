namespace Quavivex.DataModelOld.Enums
{
    /// <summary>
    /// Form PF Structured Data Item: - 28.Risk Measures - 28.1 Value At Risk (Item Details): MarketFactors
    /// </summary>
    public enum MarketFactor
    {
        /// <summary>
        /// Market factor is 'equity prices'.
        /// </summary>
        EquityPrices = 0,

        /// <summary>
        /// Market factor is 'risk free interest rates'.
        /// </summary>
        RiskFreeInterestRates = 1,

        /// <summary>
        /// Market factor is 'credit spreads'.
        /// </summary>
        CreditSpreads = 2,

        /// <summary>
        /// Market factor is 'currency rates'.
        /// </summary>
        CurrencyRates = 3,

        /// <summary>
        /// Market factor is 'commodity prices'.
        /// </summary>
        CommodityPrices = 4,

        /// <summary>
        /// Market factor is 'option implied volatility'.
        /// </summary>
        OptionImpliedVolatility = 5,

        /// <summary>
        /// Market factor is 'default rates (ABS)'.
        /// </summary>
        DefaultRatesABS = 6,

        /// <summary>
        /// Market factor is 'default rates (corporate bonds and CDS)'.
        /// </summary>
        DefaultRatesCorporateBondsAndCDS = 7
    }
}
