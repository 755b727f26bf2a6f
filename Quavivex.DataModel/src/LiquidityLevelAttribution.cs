using System;
using Quavivex.DataModel.Dictionaries;

namespace Quavivex.DataModel
{
    #region LiquidityLevelAttribution

    /// <summary>
    /// Defines the <see cref="LiquidityLevelAttribution" />.
    /// </summary>
    [Serializable]
    public  class LiquidityLevelAttribution
    {
        #region Properties

        /// <summary>
        /// Gets or sets the LiquidityPeriodThreshold.
        /// </summary>
        public LiquidityPeriodThreshold LiquidityPeriodThreshold { get; set; }

        /// <summary>
        /// Gets or sets the PortfolioPercentLiquidatableWithinPeriod.
        /// </summary>
        public decimal PortfolioPercentLiquidatableWithinPeriod { get; set; }

        #endregion
    }

    #endregion
}
