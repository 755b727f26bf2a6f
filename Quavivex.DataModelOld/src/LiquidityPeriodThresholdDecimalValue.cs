/*
 * Serializable pair of a liquidity period threshold and the decimal value reported for it.
 */
namespace Quavivex.DataModelOld
{
    using System;
    using Quavivex.DataModelOld.Dictionaries;

    [Serializable]
    public class LiquidityPeriodThresholdDecimalValue
    {
        public LiquidityPeriodThreshold Period { get; set; }
        public decimal Value { get; set; }
    }
}
