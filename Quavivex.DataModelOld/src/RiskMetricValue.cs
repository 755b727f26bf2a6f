using Quavivex.DataModelOld.Dictionaries;
using System;

namespace Quavivex.DataModelOld
{
    /// <summary>
    /// Form PF Structured Data Item: - 29.Liquidity Attribution (Item Details): LiquidityElectionType
    /// </summary>
    [Serializable]
    public class RiskMetricValue
    {
        /// <summary>
        /// Item details of 29.Liquidity Attribution
        /// </summary>
        private RiskMetric _riskMetric;

        /// <summary>
        /// Form PF Structured Data Item: - 29.Liquidity Attribution (Item Details): LiquidityElectionType
        /// </summary>
        public RiskMetric RiskMetric { get => _riskMetric; set => _riskMetric = value; }
    }
}
