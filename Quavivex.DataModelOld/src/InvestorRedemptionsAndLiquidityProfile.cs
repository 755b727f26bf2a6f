using System;
using Quavivex.DataModelOld.Dictionaries;

namespace Quavivex.DataModelOld
{
    /// <summary>
    /// Serializable so the profile can be persisted with the rest of the report. The nullable
    /// members stay null when a question has no answer.
    /// </summary>
    [Serializable]
    public class InvestorRedemptionsAndLiquidityProfile
    {
        /// <summary>
        /// Fundprovides withdrawal or redemption rights daily,
        /// weekly, monthly, quarterly or on a specified basis?
        /// </summary>
        public bool? FundProvidesWithdrawalRights { get; set; }

        /// <summary>
        /// Each entry pairs a liquidity period threshold with the share of NAV investors could
        /// withdraw within that period.
        /// </summary>
        public LiquidityPeriodThresholdDecimalValue[] InvestorLiquidityNAVRatio { get; set; }

        /// <summary>
        /// Redemption frequency as a dictionary value. It is not nullable, so it keeps the enum
        /// default until it is set.
        /// </summary>
        public RedemptionPeriodicity RedemptionPeriodicity { get; set; }

        /// <summary>
        /// Investor Redemption Notice Period (Do investors have to provide
        /// advance notice of their need to redeem their shares or may they submit
        /// a redemption request on the day they wish to redeem or in some
        /// intermediary time period?)
        /// </summary>
        public uint? InvestorRedemptionNoticePeriod { get; set; }

        /// <summary>
        /// Investor Redemption Lock-Up Period (Do investors have
        /// to commit to their investments for some period of time preventing
        /// them from redeeming shares immediately?)
        /// </summary>
        public uint? InvestorRedemptionLockUpPeriod { get; set; }

        /// <summary>
        /// The percentage of the NAV represented by the fund’s side
        /// pocket assets
        /// </summary>
        public decimal? SidePocketArrangementRatio { get; set; }

        /// <summary>
        /// Does the fund have any alternative arrangements put
        /// in place to enable withdrawals by redeeming investors under
        /// certain circumstances which uses % of the NAV
        /// </summary>
        public decimal? GatesArrangementRatio { get; set; }

        /// <summary>
        /// Suspension of Redemptions (Suspension of redemption
        /// rights is not a tool for managing redemptions or asset-liability
        /// mismatches)
        /// </summary>
        public decimal? DealingSuspensionArrangementRatio { get; set; }

        /// <summary>
        /// Any other liquidity management tools including
        /// redemption in-kind arrangements
        /// </summary>
        public string OtherArrangementType { get; set; }

        /// <summary>
        /// The percentage of the NAV represented by the fund’s other
        /// arrangement types
        /// </summary>
        public decimal OtherArrangementRatio { get; set; }

        /// <summary>
        /// Total percentage of the NAV represented by the fund’s
        /// liquidity management arrangements
        /// </summary>
        public decimal? TotalArrangementRatio { get; set; }

        /// <summary>
        /// Does the Reporting Fund provide certain investors
        /// with preferential terms or has it committed to do so in the
        /// future
        /// </summary>
        public bool? InvestorPreferentialTreatmentFlag { get; set; }

        /// <summary>
        /// The next four flags break down the preferential terms given when
        /// InvestorPreferentialTreatmentFlag is true. Null means no answer was given.
        /// </summary>
        public bool? DisclosureTermsPreferentialTreatmentFlag { get; set; }

        public bool? LiquidityTermsPreferentialTreatmentFlag { get; set; }

        public bool? FeeTermsPreferentialTreatmentFlag { get; set; }

        public bool? OtherTermsPreferentialTreatmentFlag { get; set; }

        /// <summary>
        /// Ownership breakdown by investor group
        /// </summary>
        public OwnershipBreakdownByInvestorGroup[] OwnershipBreakdownByInvestorGroup { get; set; }

        /// <summary>
        /// These four NAV ratios are bytes, so each holds whole percentages only. They repeat items
        /// e to h of LiquidityFundInvestors, where the same values are non-nullable.
        /// </summary>
        public byte? WithdrawalSuspensionMaybeSubjectedNAVRatio { get; set; }

        public byte? WithdrawalMaterialRestrictionMaybeSubjectedNAVRatio { get; set; }

        public byte? WithdrawalSuspensionIsSubjectedNAVRatio { get; set; }

        public byte? WithdrawalMaterialRestrictionIsSubjectedNAVRatio { get; set; }

        /// <summary>
        /// Null means no answer; false means no new side pocket assets were added in the period.
        /// </summary>
        public bool? HaveAdditionalAssetsBeenPlacesInASidePocketThisPeriod { get; set; }
    }
}
