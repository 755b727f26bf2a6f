using System;

namespace Quavivex.DataModelOld
{
    /// <summary>
    /// A private fund of an old report file, with the members of the data model's PrivateFund.
    /// </summary>
    [Serializable]
    public class PrivateFund : Fund
    {
        public PrivateFund()
        {
        }

        /// <summary>
        /// Only derived fund types are built from an existing Fund, copying its identity fields.
        /// </summary>
        protected PrivateFund(Fund fund) : base(fund) { }

        public bool IsMasterFund { get; set; }

        public bool IsParallelFundsAggregated { get; set; }

        public Fund[] ParallelFunds { get; set; }

        public PrivateFundFinance Finance { get; set; }

        public PrivateFundInvestorConcentrations InvestorConcentrations { get; set; }

        public PrivateFundPeriodPerformance[] PeriodPerformances { get; set; }
    }
}
