/*
 * Serializable pair linking a liquidity period threshold to the portfolio percentage liquidatable
 * within it.
 */
namespace Quavivex.DataModelOld
{
    using System;
    using Quavivex.DataModelOld.Dictionaries;

    [Serializable]
    public class LiquidityLevelAttribution
    {
        public LiquidityPeriodThreshold LiquidityPeriodThreshold { get; set; }
        public decimal PortfolioPercentLiquidatableWithinPeriod { get; set; }
    }
}
