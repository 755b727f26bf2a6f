using System;
using Quavivex.DataModel.Dictionaries;

namespace Quavivex.DataModel
{
    #region InvestorRedemptionsAndLiquidityProfile

    /// <summary>
    /// Defines the <see cref="InvestorRedemptionsAndLiquidityProfile" />.
    /// </summary>
    [Serializable]
    public  class InvestorRedemptionsAndLiquidityProfile
    {
        #region Properties

        /// <summary>
        /// Gets or sets the FundProvidesWithdrawalRights.
        /// </summary>
        public bool? FundProvidesWithdrawalRights { get; set; }

        /// <summary>
        /// Gets or sets InvestorLiquidityNAVRatio.
        /// </summary>
        public LiquidityPeriodThresholdDecimalValue[] InvestorLiquidityNAVRatio { get; set; }

        /// <summary>
        /// Gets or sets the RedemptionPeriodicity.
        /// </summary>
        public RedemptionPeriodicity RedemptionPeriodicity { get; set; }

        /// <summary>
        /// Gets or sets the InvestorRedemptionNoticePeriod.
        /// </summary>
        public uint? InvestorRedemptionNoticePeriod { get; set; }

        /// <summary>
        /// Gets or sets the InvestorRedemptionLockUpPeriod.
        /// </summary>
        public uint? InvestorRedemptionLockUpPeriod { get; set; }

        /// <summary>
        /// Gets or sets the SidePocketArrangementRatio.
        /// </summary>
        public decimal? SidePocketArrangementRatio { get; set; }

        /// <summary>
        /// Gets or sets the GatesArrangementRatio.
        /// </summary>
        public decimal? GatesArrangementRatio { get; set; }

        /// <summary>
        /// Gets or sets the DealingSuspensionArrangementRatio.
        /// </summary>
        public decimal? DealingSuspensionArrangementRatio { get; set; }

        /// <summary>
        /// Gets or sets the OtherArrangementType.
        /// </summary>
        public string OtherArrangementType { get; set; }

        /// <summary>
        /// Gets or sets the OtherArrangementRatio.
        /// </summary>
        public decimal OtherArrangementRatio { get; set; }

        /// <summary>
        /// Gets or sets the TotalArrangementRatio.
        /// </summary>
        public decimal? TotalArrangementRatio { get; set; }

        /// <summary>
        /// Gets or sets the InvestorPreferentialTreatmentFlag.
        /// </summary>
        public bool? InvestorPreferentialTreatmentFlag { get; set; }

        /// <summary>
        /// Gets or sets the DisclosureTermsPreferentialTreatmentFlag.
        /// </summary>
        public bool? DisclosureTermsPreferentialTreatmentFlag { get; set; }

        /// <summary>
        /// Gets or sets the LiquidityTermsPreferentialTreatmentFlag.
        /// </summary>
        public bool? LiquidityTermsPreferentialTreatmentFlag { get; set; }

        /// <summary>
        /// Gets or sets the FeeTermsPreferentialTreatmentFlag.
        /// </summary>
        public bool? FeeTermsPreferentialTreatmentFlag { get; set; }

        /// <summary>
        /// Gets or sets the OtherTermsPreferentialTreatmentFlag.
        /// </summary>
        public bool? OtherTermsPreferentialTreatmentFlag { get; set; }

        /// <summary>
        /// Gets or sets OwnershipBreakdownByInvestorGroup.
        /// </summary>
        public OwnershipBreakdownByInvestorGroup[] OwnershipBreakdownByInvestorGroup { get; set; }

        /// <summary>
        /// Bytes hold 0 through 255 and stay null when not reported, unlike the non-nullable
        /// versions in LiquidityFundInvestors.
        /// </summary>
        public byte? WithdrawalSuspensionMaybeSubjectedNAVRatio { get; set; }

        public byte? WithdrawalMaterialRestrictionMaybeSubjectedNAVRatio { get; set; }

        public byte? WithdrawalSuspensionIsSubjectedNAVRatio { get; set; }

        public byte? WithdrawalMaterialRestrictionIsSubjectedNAVRatio { get; set; }

        /// <summary>
        /// Null means not answered; false is an explicit no.
        /// </summary>
        public bool?  HaveAdditionalAssetsBeenPlacesInASidePocketThisPeriod { get; set; }

        #endregion
    }

    #endregion
}
