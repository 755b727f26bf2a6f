using System;

namespace Quavivex.DataModelOld
{
    // HF-ILRA: Item 9 Liquidity Fund Investors
    [Serializable]
    public class LiquidityFundInvestors
    {
        // Item a. Number of outstanding shares
        public UInt64 NumberOfOutstandingShares { get; set; }

        // Item b What percentage of fund’s outstanding shares is beneficially
        // owned by the top beneficial owner?
        public byte TopBeneficiarOwnerEquityPercent { get; set; }

        // Item c How many beneficial owners of the fund own more than 5% of
        // shares?
        public UInt64 NumberOfInvestorsBeneficiallyOwnMore5Percent { get; set; }

        // Item d What percentage of the equity investors purchased shares in
        // the fund using the fund’s own securities as collateral as part of a se-
        // curities lending program?
        public byte EquityPercentPurchasedUsingSecuritiesLendingCollateral { get; set; }

        // Item e
        public byte WithdrawalSuspensionMaybeSubjectedNAVRatio { get; set; }

        // Item f
        public byte WithdrawalMaterialRestrictionMaybeSubjectedNAVRatio { get; set; }

        // Item g
        public byte WithdrawalSuspensionIsSubjectedNAVRatio { get; set; }

        // Item h
        public byte WithdrawalMaterialRestrictionIsSubjectedNAVRatio { get; set; }

        /// <summary>
        /// Liquidity profile as period and NAV-percentage pairs, the same shape as
        /// InvestorLiquidityNAVRatio.
        /// </summary>
        public LiquidityPeriodThresholdDecimalValue[] InvestorLiquidity { get; set; }
    }
}
