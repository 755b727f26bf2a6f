namespace Quavivex.DataModelOld
{
    using Quavivex.DataModelOld.Dictionaries;

    /// <summary>
    /// The influenced company.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage(
        "StyleCop.CSharp.LayoutRules", 
        "SA1502:ElementMustNotBeOnSingleLine", 
        Justification = "Reviewed. Suppression is OK here.")]
    [System.Serializable]
    public class InfluencedCompany
    {
        #region Fields

        /// <summary>
        /// The entity.
        /// </summary>
        private Entity entity;

        /// <summary>
        /// The voting rights rate.
        /// </summary>
        private decimal votingRightsRate;

        /// <summary>
        /// The transaction type.
        /// </summary>
        private TransactionType transactionType;

        /// <summary>
        /// The transaction type other.
        /// </summary>
        private string transactionTypeOther;
        #endregion

        /// <summary>
        /// Gets or sets the entity.
        /// </summary>
        public Entity Entity
        {
            get
            {
                // Null until it is assigned. Nothing here requires it to be set.
                return this.entity;
            }

            set
            {
                this.entity = value;
            }
        }

        /// <summary>
        /// Gets or sets the voting rights rate.
        /// </summary>
        public decimal VotingRightsRate
        {
            get
            {
                // This is a plain decimal, so it defaults to 0 and cannot express "not supplied".
                // No range is enforced, so values over 1 or over 100 are accepted whichever scale
                // is meant.
                return this.votingRightsRate;
            }

            set
            {
                this.votingRightsRate = value;
            }
        }

        /// <summary>
        /// Gets or sets the transaction type.
        /// </summary>
        public TransactionType TransactionType
        {
            get
            {
                return this.transactionType;
            }

            set
            {
                // This is stored independently of TransactionTypeOther. Changing it does not clear
                // or check the free-text value.
                this.transactionType = value;
            }
        }

        /// <summary>
        /// Gets or sets the transaction type other.
        /// </summary>
        public string TransactionTypeOther
        {
            get
            {
                return this.transactionTypeOther;
            }

            set
            {
                // This is free text with no length or content check, and it is kept even when
                // TransactionType changes.
                this.transactionTypeOther = value;
            }
        }
    }
}
