using System;

namespace Quavivex.DataModel
{
    #region LiquidityFundInvestors

    /// <summary>
    /// Defines the <see cref="LiquidityFundInvestors" />.
    /// </summary>
    [Serializable]
    public  class LiquidityFundInvestors
    {
        /// <summary>
        /// Gets or sets the NumberOfOutstandingShares.
        /// </summary>
        public ulong NumberOfOutstandingShares { get; set; }

        /// <summary>
        /// Gets or sets the TopBeneficiarOwnerEquityPercent.
        /// </summary>
        public byte TopBeneficiarOwnerEquityPercent { get; set; }

        /// <summary>
        /// Gets or sets the NumberOfInvestorsBeneficiallyOwnMore5Percent.
        /// </summary>
        public ulong NumberOfInvestorsBeneficiallyOwnMore5Percent { get; set; }

        /// <summary>
        /// Gets or sets the EquityPercentPurchasedUsingSecuritiesLendingCollateral.
        /// </summary>
        public byte EquityPercentPurchasedUsingSecuritiesLendingCollateral { get; set; }

        /// <summary>
        /// Non-nullable bytes: an unreported value reads as 0, which cannot be told apart from a
        /// reported zero.
        /// </summary>
        public byte WithdrawalSuspensionMaybeSubjectedNAVRatio { get; set; }

        public byte WithdrawalMaterialRestrictionMaybeSubjectedNAVRatio { get; set; }

        public byte WithdrawalSuspensionIsSubjectedNAVRatio { get; set; }

        public byte WithdrawalMaterialRestrictionIsSubjectedNAVRatio { get; set; }

        /// <summary>
        /// Gets or sets the InvestorLiquidity.
        /// </summary>
        public LiquidityPeriodThresholdDecimalValue[] InvestorLiquidity { get; set; }
    }

    #endregion
}
