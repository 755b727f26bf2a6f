/*
 * Serializable record of borrowing amounts, derivative and short-position exposures, counterparty
 * lists and leverage rates, with no logic of its own.
 */
using System;

namespace Quavivex.DataModelOld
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
        /// Unlike the nullable amounts above, both leverage rates default to 0, so an unset rate
        /// reads the same as a zero rate.
        /// </summary>
        public decimal LeverageRateGrossMethod { get; set; }
        public decimal LeverageRateCommitmentMethod { get; set; }
        public Counterparty[] LargestSourcesOfBorrowedCashAndSecurities { get; set; }
    }
}
