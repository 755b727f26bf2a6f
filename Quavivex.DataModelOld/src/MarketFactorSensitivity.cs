/*
 * Serializable description of one market factor, its relevance, and the array of changes in that
 * factor.
 */
using Quavivex.DataModelOld.Dictionaries;

namespace Quavivex.DataModelOld
{
    using System;

    [Serializable]
    public class MarketFactorSensitivity
    {
        public MarketFactor MarketFactor { get; set; }
        public MarketFactorRelevance MarketFactorRelevance { get; set; }
        public ChangesInMarketFactor[] ChangesInMarketFactor { get; set; }
    }
}
