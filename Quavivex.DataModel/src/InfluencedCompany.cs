using System;
using Quavivex.DataModel.Dictionaries;

namespace Quavivex.DataModel
{
    #region InfluencedCompany

    /// <summary>
    /// Defines the <see cref="InfluencedCompany" />
    /// </summary>
    [Serializable]
    public  class InfluencedCompany
    {
        #region Properties

        /// <summary>
        /// Gets or sets the Entity
        /// </summary>
        public Entity Entity { get; set; }

        /// <summary>
        /// Gets or sets the VotingRightsRate
        /// </summary>
        public decimal VotingRightsRate { get; set; }

        /// <summary>
        /// Gets or sets the TransactionType
        /// </summary>
        public TransactionType TransactionType { get; set; }

        /// <summary>
        /// Gets or sets the TransactionTypeOther
        /// </summary>
        public string TransactionTypeOther { get; set; }

        #endregion
    }

    #endregion
}
