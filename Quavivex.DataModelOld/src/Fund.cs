using System;
using Quavivex.DataModelOld.Dictionaries;

namespace Quavivex.DataModelOld
{
    /// <summary>
    /// A fund of an old report file, with the members of the data model's Fund.
    /// </summary>
    [Serializable]
    public class Fund : IFund
    {
        private string _fundInternalId;

        public Fund()
        {
        }

        /// <summary>
        /// Copies the identity fields of the given fund; a null source leaves them empty.
        /// </summary>
        public Fund(Fund fund)
        {
            if (fund == null) return;
            FundName = fund.FundName;
            FundType = fund.FundType;
            FundID = fund.FundID;
            NFAFirmID = fund.NFAFirmID;
            LEI = fund.LEI;
            IsQualifying = fund.IsQualifying;
            FundInternalId = fund.FundInternalId;
        }

        public string FundInternalId
        {
            get { return _fundInternalId; }
            set { _fundInternalId = value; }
        }

        public string FundID { get; set; }

        public FundType FundType { get; set; }

        public string FundName { get; set; }

        public bool? CFTCFund { get; set; }

        public bool? PriorADVFund { get; set; }

        public bool ToBeRemovedFromReporting { get; set; }

        public string NFAFirmID { get; set; }

        public string LEI { get; set; }

        public bool IsQualifying { get; set; }
    }
}
