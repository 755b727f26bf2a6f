using Quavivex.DataModelOld.Dictionaries;
using System;

namespace Quavivex.DataModelOld
{
    /// <summary>
    /// Form PF Structured Data Item: - 10.Strategy Allocation (Item Details): Strategy
    /// </summary>
    [Serializable]
    public class StrategyAllocation
    {
        /// <summary>
        /// Item details of 10.Strategy Allocation.
        /// </summary>
        private Strategy _strategy;

        /// <summary>
        /// Item details of 10.Strategy Allocation.
        /// </summary>
        private bool _isPrimaryFundStrategy;

        /// <summary>
        /// Item details of 10.Strategy Allocation.
        /// </summary>
        private decimal? _strategyNAVPercent;

        /// <summary>
        /// Item details of 10.Strategy Allocation.
        /// </summary>
        private decimal? _strategyCapitalPercent;

        /// <summary>
        /// Form PF Structured Data Item: - 10.Strategy Allocation (Item Details): Strategy
        /// </summary>
        public Strategy Strategy { get => _strategy; set => _strategy = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 10.Strategy Allocation (Item Details): IsPrimaryFundStrategy
        /// </summary>
        public bool IsPrimaryFundStrategy { get => _isPrimaryFundStrategy; set => _isPrimaryFundStrategy = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 10.Strategy Allocation (Item Details): StrategyNAVPercent
        /// </summary>
        public decimal? StrategyNAVPercent { get => _strategyNAVPercent; set => _strategyNAVPercent = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 10.Strategy Allocation (Item Details): StrategyCapitalPercent
        /// </summary>
        public decimal? StrategyCapitalPercent { get => _strategyCapitalPercent; set => _strategyCapitalPercent = value; }
    }
}
