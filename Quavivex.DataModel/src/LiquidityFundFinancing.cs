using System;

namespace Quavivex.DataModel
{
    #region LiquidityFundFinancing

    /// <summary>
    /// Defines the <see cref="LiquidityFundFinancing" />.
    /// </summary>
    [Serializable]
    public  class LiquidityFundFinancing
    {
        /// <summary>
        /// Gets or sets a value indicating whether BorrowedTotalAmountGreaterThan5PercentNAV.
        /// </summary>
        public bool BorrowedTotalAmountGreaterThan5PercentNAV { get; set; }

        /// <summary>
        /// Gets or sets the UnsecuredBorrowing.
        /// </summary>
        public LiquidityPeriodThresholdBorrowing[] UnsecuredBorrowing { get; set; }

        /// <summary>
        /// Gets or sets the SecuredBorrowing.
        /// </summary>
        public LiquidityPeriodThresholdBorrowing[] SecuredBorrowing { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether HasCommittedLiquidityFacilities.
        /// </summary>
        public bool HasCommittedLiquidityFacilities { get; set; }

        /// <summary>
        /// Gets or sets the CommittedLiquidityFacilitiesAmount.
        /// </summary>
        public ulong? CommittedLiquidityFacilitiesAmount { get; set; }
    }

    #endregion
}
