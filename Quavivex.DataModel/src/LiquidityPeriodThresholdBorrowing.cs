/*
 * For one LiquidityPeriodThreshold period, holds amounts split four ways: US and non-US financial
 * institutions, and other US and non-US creditors. As ulongs they cannot be negative and default
 * to 0.
 */
using System;
using Quavivex.DataModel.Dictionaries;

namespace Quavivex.DataModel
{
    [Serializable]
    public class LiquidityPeriodThresholdBorrowing
    {
        public LiquidityPeriodThreshold Period { get; set; }

        public ulong USFinancialInstitutionAmountByTerm { get; set; }

        public ulong NonUSFinancialInstitutionAmountByTerm { get; set; }

        public ulong OtherUSCreditorsAmountByTerm { get; set; }

        public ulong OtherNonUSCreditorsAmountByTerm { get; set; }
    }
}
