/*
 * Holds a hedge fund's borrowing figures: unsecured borrowing, then secured borrowing from prime
 * brokerage, reverse repo and other sources. Each kind has an amount, a collateral split and a
 * split of percentages by creditor type, mostly held per month through MonthlyValue. There is no
 * constructor, so every property starts null or zero, and a caller must create each MonthlyValue
 * before indexing it.
 */
using System;

namespace Quavivex.DataModel
{
    #region HedgeFundFinancing

    /// <summary>
    /// Defines the <see cref="HedgeFundFinancing" />.
    /// </summary>
    [Serializable]
    public  class HedgeFundFinancing
    {
        /// <summary>
        /// Borrowing amounts in this class use ulong?, so they cannot be negative, while the
        /// collateral amounts use signed long?.
        /// </summary>
        public MonthlyValue<ulong?> UnsecuredBorrowingAmount { get; set; }

        /// <summary>
        /// The four creditor-type percentages for each borrowing kind are separate byte? series
        /// holding whole numbers from 0 to 255. Nothing here checks that they add up to 100.
        /// </summary>
        public MonthlyValue<byte?> UnsecuredBorrowingUSFinancialInstitutionPercent { get; set; }

        public MonthlyValue<byte?> UnsecuredBorrowingNonUSFinancialInstitutionPercent { get; set; }

        public MonthlyValue<byte?> UnsecuredBorrowingOtherUSCreditorsPercent { get; set; }

        public MonthlyValue<byte?> UnsecuredBorrowingOtherNonUSCreditorsPercent { get; set; }

        public MonthlyValue<ulong?> SecuredBorrowingPrimeBrokerageAmount { get; set; }

        /// <summary>
        /// Cash, securities and other collateral are kept per month beside the prime brokerage
        /// amount; no code here ties them to that amount.
        /// </summary>
        public MonthlyValue<long?> SecuredBorrowingPrimeBrokerageCashCollateralAmount { get; set; }

        public MonthlyValue<long?> SecuredBorrowingPrimeBrokerageSecuritiesCollateralAmount { get; set; }

        public MonthlyValue<long?> SecuredBorrowingPrimeBrokerageOtherCollateralAmount { get; set; }

        public MonthlyValue<byte?> SecuredBorrowingPrimeBrokerageUSFinancialInstitutionPercent
        {
            get; set;
        }

        public MonthlyValue<byte?>
            SecuredBorrowingPrimeBrokerageNonUSFinancialInstitutionPercent { get; set; }

        public MonthlyValue<byte?> SecuredBorrowingPrimeBrokerageOtherUSCreditorsPercent { get; set; }

        public MonthlyValue<byte?> SecuredBorrowingPrimeBrokerageOtherNonUSCreditorsPercent
        {
            get; set;
        }

        public MonthlyValue<ulong?> SecuredBorrowingReverseRepoAmount { get; set; }

        public MonthlyValue<long?> SecuredBorrowingReverseRepoCashCollateralAmount { get; set; }

        public MonthlyValue<long?> SecuredBorrowingReverseRepoSecuritiesCollateralAmount { get; set; }

        public MonthlyValue<long?> SecuredBorrowingReverseRepoOtherCollateralAmount { get; set; }

        public MonthlyValue<byte?> SecuredBorrowingReverseRepoUSFinancialInstitutionPercent { get; set; }

        public MonthlyValue<byte?> SecuredBorrowingReverseRepoNonUSFinancialInstitutionPercent
        {
            get; set;
        }

        public MonthlyValue<byte?> SecuredBorrowingReverseRepoOtherUSCreditorsPercent { get; set; }

        public MonthlyValue<byte?> SecuredBorrowingReverseRepoOtherNonUSCreditorsPercent { get; set; }

        public MonthlyValue<ulong?> SecuredBorrowingOtherAmount { get; set; }

        public MonthlyValue<long?> SecuredBorrowingOtherCashCollateralAmount { get; set; }

        public MonthlyValue<long?> SecuredBorrowingOtherSecuritiesCollateralAmount { get; set; }

        public MonthlyValue<long?> SecuredBorrowingOtherOtherCollateralAmount { get; set; }

        public MonthlyValue<byte?> SecuredBorrowingOtherUSFinancialInstitutionPercent { get; set; }

        public MonthlyValue<byte?> SecuredBorrowingOtherNonUSFinancialInstitutionPercent { get; set; }

        public MonthlyValue<byte?> SecuredBorrowingOtherOtherUSCreditorsPercent { get; set; }

        public MonthlyValue<byte?> SecuredBorrowingOtherOtherNonUSCreditorsPercent { get; set; }

        /// <summary>
        /// Unlike the figures above, total available financing is a single decimal rather than a
        /// per-month series, and it defaults to 0 rather than null.
        /// </summary>
        public decimal TotalFinancingAmountAvailable { get; set; }

        /// <summary>
        /// Holds one entry per liquidity period threshold; the array is null until assigned and
        /// keeps whatever order the caller supplies.
        /// </summary>
        public LiquidityPeriodThresholdDecimalValue[] TotalFinancingAmountInLiquidityPeriod { get; set; }

        public MajorFinancialInstitutionsCreditorsDollarAmount[] MajorFinancialInstitutionsCreditorsDollarAmount
        {
            get; set;
        }
    }

    #endregion
}
