/*
 * Pairs one market factor with its relevance and an array of changes in that factor;
 * MarketRiskProfile's constructor presets MarketFactor on each of its eight sensitivities.
 */
using System;
using Quavivex.DataModel.Dictionaries;

namespace Quavivex.DataModel
{
    #region MarketFactorSensitivity

    [Serializable]
    public  class MarketFactorSensitivity
    {
        #region Properties

        public MarketFactor MarketFactor { get; set; }

        public MarketFactorRelevance MarketFactorRelevance { get; set; }

        public ChangesInMarketFactor[] ChangesInMarketFactor { get; set; }

        #endregion
    }

    #endregion
}
