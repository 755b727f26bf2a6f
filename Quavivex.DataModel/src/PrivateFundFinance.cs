using System;

namespace Quavivex.DataModel
{
    #region PrivateFundFinance

    /// <summary>
    /// Defines the <see cref="PrivateFundFinance" />.
    /// </summary>
    [Serializable]
    public  class PrivateFundFinance
    {
        #region Properties

        /// <summary>
        /// Gets or sets the GrossAssetValue.
        /// </summary>
        public long GrossAssetValue { get; set; }

        /// <summary>
        /// Gets or sets the NetAssetValue.
        /// </summary>
        public long NetAssetValue { get; set; }

        /// <summary>
        /// Gets or sets the EquityValueInOtherFunds.
        /// </summary>
        public long EquityValueInOtherFunds { get; set; }

        /// <summary>
        /// Gets or sets the ParallelManagedAccountValue.
        /// </summary>
        public long ParallelManagedAccountValue { get; set; }

        /// <summary>
        /// Gets or sets the BorrowedTotalAmount.
        /// </summary>
        public ulong? BorrowedTotalAmount { get; set; }

        /// <summary>
        /// Gets or sets the BorrowedFromUSFinancialInstitutionAmount.
        /// </summary>
        public byte? BorrowedFromUSFinancialInstitutionAmount { get; set; }

        /// <summary>
        /// Gets or sets the BorrowedFromNonUSFinancialInstitutionAmount.
        /// </summary>
        public byte? BorrowedFromNonUSFinancialInstitutionAmount { get; set; }

        /// <summary>
        /// Gets or sets the BorrowedFromUSNonFinancialInstitutionAmount.
        /// </summary>
        public byte? BorrowedFromUSNonFinancialInstitutionAmount { get; set; }

        /// <summary>
        /// Gets or sets the BorrowedFromNonUSNonFinancialInstitutionAmount.
        /// </summary>
        public byte? BorrowedFromNonUSNonFinancialInstitutionAmount { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether HasDerivativesPositions.
        /// </summary>
        public bool? HasDerivativesPositions { get; set; }

        /// <summary>
        /// Gets or sets the DerivativesPositionsValue.
        /// </summary>
        public ulong? DerivativesPositionsValue { get; set; }
        /// <summary>Gets or sets the FairValueLevel1AssetsAmount.
        /// 
        /// </summary>
        public long? FairValueLevel1AssetsAmount { get; set; }
        /// <summary>Gets or sets the FairValueLevel2AssetsAmount.
        /// 
        /// </summary>
        public long? FairValueLevel2AssetsAmount { get; set; }
        /// <summary>Gets or sets the FairValueLevel3AssetsAmount.
        /// 
        /// </summary>
        public long? FairValueLevel3AssetsAmount { get; set; }
        /// <summary>Gets or sets the CostBasedAssetsAmount.
        /// 
        /// </summary>
        public long? CostBasedAssetsAmount { get; set; }
        /// <summary>Gets or sets the FairValueLevel1LiabilitiesAmount.
        /// 
        /// </summary>
        public long? FairValueLevel1LiabilitiesAmount { get; set; }
        /// <summary>Gets or sets the FairValueLevel2LiabilitiesAmount.
        /// 
        /// </summary>
        public long? FairValueLevel2LiabilitiesAmount { get; set; }
        /// <summary>Gets or sets the FairValueLevel3LiabilitiesAmount.
        /// 
        /// </summary>
        public long? FairValueLevel3LiabilitiesAmount { get; set; }
        /// <summary>Gets or sets the CostBasedLiabilitiesAmount.
        /// 
        /// </summary>
        public long? CostBasedLiabilitiesAmount { get; set; }
        #endregion
    }

    #endregion
}
