using System;
using Quavivex.DataModel.Dictionaries;

namespace Quavivex.DataModel
{
    #region OwnershipBreakdownByInvestorGroup

    /// <summary>
    /// Defines the <see cref="OwnershipBreakdownByInvestorGroup" />.
    /// </summary>
    [Serializable]
    public  class OwnershipBreakdownByInvestorGroup
    {
        #region Properties

        /// <summary>
        /// Gets or sets the InvestorGroup.
        /// </summary>
        public InvestorGroup InvestorGroup { get; set; }

        /// <summary>
        /// Gets or sets the Breakdown.
        /// </summary>
        public decimal Breakdown { get; set; }

        #endregion
    }

    #endregion
}
