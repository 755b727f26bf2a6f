using System;

namespace Quavivex.DataModelOld
{
    /// <summary>
    /// Firm data of an old report file, with the members of the data model's FirmInfo.
    /// </summary>
    [Serializable]
    public class FirmInfo
    {
        public virtual uint? CRDNumber { get; set; }

        public string LegalName { get; set; }

        public virtual SECNumber SECNumber { get; set; }

        public string NFAFirmID { get; set; }

        public string LargeTraderID { get; set; }

        public string LargeTraderIDSuffix { get; set; }

        public bool IsLargeHedgeFundAdvisor { get; set; }

        public bool IsLargePrivateEquityAdvisor { get; set; }

        public bool IsLargeLiquidityFundAdvisor { get; set; }
    }
}
