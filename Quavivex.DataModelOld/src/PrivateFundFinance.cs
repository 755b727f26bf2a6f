/*
 * Gathers a private fund's financial figures: gross and net asset values, equity in other funds,
 * the parallel managed account value, borrowing totals with four borrowing splits, derivatives
 * data, and asset and liability amounts by fair value level 1, 2 or 3 and by cost. Each property
 * only reads or writes its field. Nothing is computed here, and no figure is checked against
 * another, so, for example, the level amounts are never summed or compared with GrossAssetValue.
 */
using System;

namespace Quavivex.DataModelOld
{
    [Serializable]
    public class PrivateFundFinance
    {
        /// <summary>
        /// These four values are non-nullable long, so an unset value reads as 0 and cannot be told
        /// apart from a real zero.
        /// </summary>
        private long _grossAssetValue;
        private long _netAssetValue;
        private long _equityValueInOtherFunds;
        private long _parallelManagedAccountValue;
        /// <summary>
        /// Nullable ulong: null means not given, and a value can never be negative.
        /// </summary>
        private ulong? _borrowedTotalAmount;
        /// <summary>
        /// These four borrowing splits are byte?, so each holds null or a whole number from 0 to
        /// 255, much smaller than the ulong total above.
        /// </summary>
        private byte? _borrowedFromUSFinancialInstitutionAmount;
        private byte? _borrowedFromNonUSFinancialInstitutionAmount;
        private byte? _borrowedFromUSNonFinancialInstitutionAmount;
        private byte? _borrowedFromNonUSNonFinancialInstitutionAmount;
        /// <summary>
        /// A three-state flag: true, false, or null when not answered.
        /// </summary>
        private bool? _hasDerivativesPositions;
        /// <summary>
        /// Stored separately from the flag above, so a value may be present while the flag is false
        /// or null.
        /// </summary>
        private ulong? _derivativesPositionsValue;
        /// <summary>
        /// Asset amounts run level 1, level 2, level 3, then cost-based, and the liability fields
        /// below follow the same order.
        /// </summary>
        private long? _fairValueLevel1AssetsAmount;
        private long? _fairValueLevel2AssetsAmount;
        private long? _fairValueLevel3AssetsAmount;
        private long? _costBasedAssetsAmount;
        /// <summary>
        /// Nullable long, unlike GrossAssetValue, so a missing liability amount stays null instead
        /// of reading as 0.
        /// </summary>
        private long? _fairValueLevel1LiabilitiesAmount;
        private long? _fairValueLevel2LiabilitiesAmount;
        private long? _fairValueLevel3LiabilitiesAmount;
        private long? _costBasedLiabilitiesAmount;

        public long GrossAssetValue
        {
            get { return _grossAssetValue; }
            set { _grossAssetValue = value; }
        }

        public long NetAssetValue
        {
            get { return _netAssetValue; }
            set { _netAssetValue = value; }
        }

        public long EquityValueInOtherFunds
        {
            get { return _equityValueInOtherFunds; }
            set { _equityValueInOtherFunds = value; }
        }

        public long ParallelManagedAccountValue
        {
            get { return _parallelManagedAccountValue; }
            set { _parallelManagedAccountValue = value; }
        }

        public ulong? BorrowedTotalAmount
        {
            get { return _borrowedTotalAmount; }
            set { _borrowedTotalAmount = value; }
        }

        public byte? BorrowedFromUSFinancialInstitutionAmount
        {
            get { return _borrowedFromUSFinancialInstitutionAmount; }
            set { _borrowedFromUSFinancialInstitutionAmount = value; }
        }

        public byte? BorrowedFromNonUSFinancialInstitutionAmount
        {
            get { return _borrowedFromNonUSFinancialInstitutionAmount; }
            set { _borrowedFromNonUSFinancialInstitutionAmount = value; }
        }

        public byte? BorrowedFromUSNonFinancialInstitutionAmount
        {
            get { return _borrowedFromUSNonFinancialInstitutionAmount; }
            set { _borrowedFromUSNonFinancialInstitutionAmount = value; }
        }

        public byte? BorrowedFromNonUSNonFinancialInstitutionAmount
        {
            get { return _borrowedFromNonUSNonFinancialInstitutionAmount; }
            set { _borrowedFromNonUSNonFinancialInstitutionAmount = value; }
        }

        public bool? HasDerivativesPositions
        {
            get { return _hasDerivativesPositions; }
            set { _hasDerivativesPositions = value; }
        }

        public ulong? DerivativesPositionsValue
        {
            get { return _derivativesPositionsValue; }
            set { _derivativesPositionsValue = value; }
        }

        public long? FairValueLevel1AssetsAmount
        {
            get { return _fairValueLevel1AssetsAmount; }
            set { _fairValueLevel1AssetsAmount = value; }
        }

        public long? FairValueLevel2AssetsAmount
        {
            get { return _fairValueLevel2AssetsAmount; }
            set { _fairValueLevel2AssetsAmount = value; }
        }

        public long? FairValueLevel3AssetsAmount
        {
            get { return _fairValueLevel3AssetsAmount; }
            set { _fairValueLevel3AssetsAmount = value; }
        }

        public long? CostBasedAssetsAmount
        {
            get { return _costBasedAssetsAmount; }
            set { _costBasedAssetsAmount = value; }
        }

        public long? FairValueLevel1LiabilitiesAmount
        {
            get { return _fairValueLevel1LiabilitiesAmount; }
            set { _fairValueLevel1LiabilitiesAmount = value; }
        }

        public long? FairValueLevel2LiabilitiesAmount
        {
            get { return _fairValueLevel2LiabilitiesAmount; }
            set { _fairValueLevel2LiabilitiesAmount = value; }
        }

        public long? FairValueLevel3LiabilitiesAmount
        {
            get { return _fairValueLevel3LiabilitiesAmount; }
            set { _fairValueLevel3LiabilitiesAmount = value; }
        }

        public long? CostBasedLiabilitiesAmount
        {
            get { return _costBasedLiabilitiesAmount; }
            set { _costBasedLiabilitiesAmount = value; }
        }

    }
}
