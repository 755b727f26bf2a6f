using System;

namespace Quavivex.DataModel
{
    /// <summary>
    /// Firm data that is generally supplemental to the contact information.
    /// 
    /// Each piece of data should generally map onto a specific form.
    /// </summary>
    [Serializable]
    public class FirmInfo
    {
        /// <summary>
        /// CRD Number, from the Form D.
        /// </summary>
        public virtual uint? CRDNumber { get; set; }

        /// <summary>
        /// Legal name (as found in documents filed with the SEC).
        /// 
        /// This is different from the contact's name, which is the human name.
        /// </summary>
        public string LegalName { get; set; }

        /// <summary>
        /// SEC registration number.
        /// </summary>
        public virtual SECNumber SECNumber { get; set; }

        /// <summary>
        /// SEC NFA Firm ID.
        /// </summary>
        public string NFAFirmID { get; set; }

        /// <summary>
        /// Large trader ID.
        /// </summary>
        public string LargeTraderID { get; set; }

        /// <summary>
        /// Large trader ID suffix.
        /// </summary>
        public string LargeTraderIDSuffix { get; set; }

        /// <summary>
        /// Is the firm a large hedge fund adviser?
        /// </summary>
        public bool IsLargeHedgeFundAdvisor { get; set; }

        /// <summary>
        /// Is the firm a large private equity adviser?
        /// </summary>
        public bool IsLargePrivateEquityAdvisor { get; set; }

        /// <summary>
        /// Is the firm a large liquidity fund adviser?
        /// </summary>
        public bool IsLargeLiquidityFundAdvisor { get; set; }
    }
}
