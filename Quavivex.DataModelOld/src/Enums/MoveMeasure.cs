namespace Quavivex.DataModelOld.Enums
{
    /// <summary>
    /// Form PF Structured Data Item: - 28.Risk Measures - 28.1 Value At Risk (Item Details): MarketFactorMoveMeasures
    /// </summary>
    public enum MoveMeasure
    {
        /// <summary>
        /// Move measure is 'basis point'.
        /// </summary>
        BasisPoint = 0,

        /// <summary>
        /// Move measure is 'percent'.
        /// </summary>
        Percent = 1,

        /// <summary>
        /// Move measure is 'percentage point'.
        /// </summary>
        PercentagePoint = 2
    }
}
