/*
 * Borrowing and exposure figures: nullable decimal amounts for unsecured borrowing, three kinds of
 * secured borrowing, and derivative and short-position exposure. Null means no figure rather than
 * zero. Two Counterparty lists sit alongside these amounts.
 */
using System;
using Quavivex.DataModel.Dictionaries;

namespace Quavivex.DataModel
{
    [Serializable]
    public class BorrowingAndExposureRiskProfile
    {
        public decimal? UnsecuredBorrowingAmount { get; set; }

        public decimal? SecuredBorrowingPrimeBrokerageAmount { get; set; }

        public decimal? SecuredBorrowingReverseRepoAmount { get; set; }

        public decimal? SecuredBorrowingOtherAmount { get; set; }

        public decimal? ExchangedTradedDerivativesGrossExposureLessMarginValue { get; set; }

        public decimal? OTCDerivativesGrossExposureLessMarginValue { get; set; }

        public decimal? ShortPositionBorrowedSecuritiesValue { get; set; }

        public Counterparty[] GrossExposureOfFinancialOrLegalStructuresControlledByFund { get; set; }

        /// <summary>
        /// Unlike the amounts above, the two leverage rates are not nullable and default to 0.
        /// </summary>
        public decimal LeverageRateGrossMethod { get; set; }

        public decimal LeverageRateCommitmentMethod { get; set; }

        public Counterparty[] LargestSourcesOfBorrowedCashAndSecurities { get; set; }
    }
}
