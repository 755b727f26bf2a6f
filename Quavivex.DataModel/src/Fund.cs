using System;
using Quavivex.DataModel.Dictionaries;

namespace Quavivex.DataModel
{
    #region Fund

    /// <summary>
    /// Defines the <see cref="Fund" />.
    /// </summary>
    [Serializable]
    public  class Fund: IFund
    {
        #region Properties

        /// <summary>
        /// The getter and setter keep this identifier non-null: a missing value is replaced by a
        /// fresh GUID string instead of being stored.
        /// </summary>
        public string FundInternalId
        {
            get
            {
                if (_fundInternalId==null)
                {
                    _fundInternalId = Guid.NewGuid().ToString();
                }
                return _fundInternalId;
            }
            set
            {
                // Assigning null never clears the identifier; it produces a new GUID, so two nulls
                // in a row give two different values.
                if (value==null)
                {
                    _fundInternalId=Guid.NewGuid().ToString();
                }
                else
                {
                    _fundInternalId = value;
                }
            }
        }

        /// <summary>
        /// Every instance starts with its own GUID, so a default-constructed fund already has an
        /// identifier before any setter runs.
        /// </summary>
        private string _fundInternalId = Guid.NewGuid().ToString();

        #endregion
        #region Constructor

        public Fund()
        {
            
        }
        /// <summary>
        /// Copies only the identity fields listed below; the nullable flags and
        /// ToBeRemovedFromReporting keep their defaults. A null source leaves a fresh fund with its
        /// own GUID.
        /// </summary>
        public Fund(Fund fund)
        {
            if(fund == null) return;
            FundName = fund.FundName;
            FundType = fund.FundType;
            FundID = fund.FundID;
            NFAFirmID = fund.NFAFirmID;
            LEI = fund.LEI;
            IsQualifying = fund.IsQualifying;
            // Copying the internal id makes the new object carry the same identity as the source
            // instead of the GUID it was created with.
            FundInternalId = fund.FundInternalId;
        }

        #endregion

        /// <summary>
        /// Gets or sets the FundID.
        /// </summary>
        public string FundID { get; set; } 

        /// <summary>
        /// Gets or sets the FundType.
        /// </summary>
        public FundType FundType { get; set; }

        /// <summary>
        /// Gets or sets the FundName.
        /// </summary>
        public string FundName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether CFTCFund.
        /// </summary>
        public bool? CFTCFund { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether PriorADVFund.
        /// </summary>
        public bool? PriorADVFund { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether ToBeRemovedFromReporting.
        /// </summary>
        public bool ToBeRemovedFromReporting { get; set; }

        /// <summary>
        /// Gets or sets the NFAFirmID.
        /// </summary>
        public string NFAFirmID { get; set; }

        /// <summary>
        /// Gets or sets the LEI.
        /// </summary>
        public string LEI { get; set; }

        public bool IsQualifying { get;  set; }
    }

    #endregion
}
