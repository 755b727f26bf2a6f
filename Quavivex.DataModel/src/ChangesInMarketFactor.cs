/*
 * For one MarketMoveMeasure, holds nullable decimal effects on the long and the short component of
 * the portfolio; null means no figure was given.
 */
using System;
using Quavivex.DataModel.Dictionaries;

namespace Quavivex.DataModel
{
    [Serializable]
    public class ChangesInMarketFactor
    {
        public MarketMoveMeasure MarketMoveMeasure { get; set; }

        public decimal? EffectOnLongComponentOfPortfolioPercentNAV { get; set; }

        public decimal? EffectOnShortComponentOfPortfolioPercentNAV { get; set; }
    }
}
