using System;
using Quavivex.DataModel.Dictionaries;

namespace Quavivex.DataModel
{
    #region MajorFinancialInstitutionsCreditorsDollarAmount

    /// <summary>
    /// Defines the <see cref="MajorFinancialInstitutionsCreditorsDollarAmount" />.
    /// </summary>
    [Serializable]
    public  class MajorFinancialInstitutionsCreditorsDollarAmount
    {
        #region Properties

        /// <summary>
        /// Gets or sets MajorFinancialInstitution.
        /// </summary>
        public MajorFinancialInstitution MajorFinancialInstitution { get; set; }

        /// <summary>
        /// Gets or sets the DollarAmount.
        /// </summary>
        public decimal DollarAmount { get; set; }

        #endregion
    }

    #endregion
}
