using System;
using Quavivex.DataModel;
using Newtonsoft.Json;

namespace Quavivex.DataModel
{
    #region PrivateFund

    /// <summary>
    /// Defines the <see cref="PrivateFund" />.
    /// </summary>
    [Serializable]
    public  class PrivateFund : Fund
    {
        #region Constructor
        /// <summary>
        /// Leaves every collection and child object null; callers must assign them before reading.
        /// </summary>
        public PrivateFund()
        {
            
        }
        /// <summary>
        /// Protected, so only derived fund types can be built from an existing Fund; it forwards to
        /// the Fund copy constructor, which copies the identity fields only.
        /// </summary>
        protected PrivateFund(Fund fund) : base( fund) { }
        #endregion
        /// <summary>
        /// Gets or sets a value indicating whether IsMasterFund.
        /// </summary>
        public bool IsMasterFund { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IsParallelFundsAggregated.
        /// </summary>
        public bool IsParallelFundsAggregated { get; set; }

        /// <summary>
        /// Gets or sets ParallelFunds.
        /// </summary>
        public Fund[] ParallelFunds { get; set; }

        /// <summary>
        /// Gets or sets Finance.
        /// </summary>
        public PrivateFundFinance Finance { get; set; }

        /// <summary>
        /// Gets or sets InvestorConcentrations.
        /// </summary>
        public PrivateFundInvestorConcentrations InvestorConcentrations { get; set; }

        /// <summary>
        /// Gets or sets the PeriodPerformances.
        /// </summary>
        public PrivateFundPeriodPerformance[] PeriodPerformances { get; set; }
    }

    #endregion
}
