/*
 * Pairs one market move measure with its optional effect, in percent of NAV, on the long and short
 * portfolio components.
 */
using System;
using Quavivex.DataModelOld.Dictionaries;

namespace Quavivex.DataModelOld
{
    [Serializable]
    public class ChangesInMarketFactor
    {
        public MarketMoveMeasure MarketMoveMeasure { get; set; }
        public decimal? EffectOnLongComponentOfPortfolioPercentNAV { get; set; }
        public decimal? EffectOnShortComponentOfPortfolioPercentNAV { get; set; }
    }
}
