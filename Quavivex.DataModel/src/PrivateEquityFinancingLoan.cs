using System;
using Quavivex.DataModel.Dictionaries;

namespace Quavivex.DataModel
{
    #region PrivateEquityFinancingLoan

    /// <summary>
    /// Defines the <see cref="PrivateEquityFinancingLoan" />.
    /// </summary>
    [Serializable]
    public  class PrivateEquityFinancingLoan
    {
        #region Properties

        /// <summary>
        /// Gets or sets the Creditor.
        /// </summary>
        public MajorFinancialInstitution Creditor { get; set; }

        /// <summary>
        /// Gets or sets the CreditorOtherName.
        /// </summary>
        public string CreditorOtherName { get; set; }

        /// <summary>
        /// Gets or sets DrawnAmount.
        /// </summary>
        public long DrawnAmount { get; set; }

        /// <summary>
        /// Gets or sets UndrawnAmount.
        /// </summary>
        public long UndrawnAmount { get; set; }

        #endregion
    }

    #endregion
}
