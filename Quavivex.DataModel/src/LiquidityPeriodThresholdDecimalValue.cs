using System;
using Quavivex.DataModel.Dictionaries;

namespace Quavivex.DataModel
{
    #region LiquidityPeriodThresholdDecimalValue

    /// <summary>
    /// Defines the <see cref="LiquidityPeriodThresholdDecimalValue" />.
    /// </summary>
    [Serializable]
    public  class LiquidityPeriodThresholdDecimalValue
    {
        #region Properties

        /// <summary>
        /// Gets or sets Period.
        /// </summary>
        public LiquidityPeriodThreshold Period { get; set; }

        /// <summary>
        /// Gets or sets the Value.
        /// </summary>
        public decimal Value { get; set; }

        #endregion
    }

    #endregion
}
