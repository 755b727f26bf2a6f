namespace Quavivex.DataModelOld
{
    using System;

    using Quavivex.DataModelOld.Dictionaries;

    /// <summary>
    /// The liquidity period threshold borrowing.
    /// </summary>
    [Serializable]
    public class LiquidityPeriodThresholdBorrowing
    {
        /// <summary>
        /// Gets or sets the period.
        /// </summary>
        public LiquidityPeriodThreshold Period { get; set; }

        /// <summary>
        /// Gets or sets the us financial institution amount by term.
        /// </summary>
        public ulong USFinancialInstitutionAmountByTerm { get; set; }

        /// <summary>
        /// Gets or sets the non us financial institution amount by term.
        /// </summary>
        public ulong NonUSFinancialInstitutionAmountByTerm { get; set; }

        /// <summary>
        /// Gets or sets the other us creditors amount by term.
        /// </summary>
        public ulong OtherUSCreditorsAmountByTerm { get; set; }

        /// <summary>
        /// Gets or sets the other non us creditors amount by term.
        /// </summary>
        public ulong OtherNonUSCreditorsAmountByTerm { get; set; }
    }
}
