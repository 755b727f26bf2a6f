/*
 * Serializable record of a liquidity fund's financing: borrowing split by period threshold, plus
 * committed liquidity facilities.
 */
using System;

namespace Quavivex.DataModelOld
{
    // HF-ILRSAR Item 6 Liquidity Fund Financing 
    [Serializable]
    public class LiquidityFundFinancing
    {
        public bool BorrowedTotalAmountGreaterThan5PercentNAV { get; set; }
        public LiquidityPeriodThresholdBorrowing[] UnsecuredBorrowing { get; set; }
        public LiquidityPeriodThresholdBorrowing[] SecuredBorrowing { get; set; }
        public bool HasCommittedLiquidityFacilities { get; set; }
        /// <summary>
        /// Nullable, so an absent facilities amount stays distinct from zero.
        /// </summary>
        public UInt64? CommittedLiquidityFacilitiesAmount { get; set; }
    }
}
