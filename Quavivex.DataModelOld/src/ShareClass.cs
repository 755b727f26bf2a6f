using System;

namespace Quavivex.DataModelOld
{
    /// <summary>
    /// Form PF Structured Data Item: - 5.Share Class and Fund Identifying Information (Item Details)
    /// </summary>
    [Serializable]
    public class ShareClass
    {
        /// <summary>
        /// Item details of 5.Share Class and Fund Identifying Information
        /// </summary>
        private string _name;

        /// <summary>
        /// Item details of 5.Share Class and Fund Identifying Information
        /// </summary>
        private string _NCACode;

        /// <summary>
        /// Item details of 5.Share Class and Fund Identifying Information
        /// </summary>
        private string _ISIN;

        /// <summary>
        /// Item details of 5.Share Class and Fund Identifying Information
        /// </summary>
        private string _CUSIP;

        /// <summary>
        /// Item details of 5.Share Class and Fund Identifying Information
        /// </summary>
        private string _SEDOL;

        /// <summary>
        /// Item details of 5.Share Class and Fund Identifying Information
        /// </summary>
        private string _ticker;

        /// <summary>
        /// Item details of 5.Share Class and Fund Identifying Information
        /// </summary>
        private string _RIC;

        /// <summary>
        /// Form PF Structured Data Item: - 5.Share Class and Fund Identifying Information (Item Details): Name
        /// </summary>
        public string Name { get => _name; set => _name = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 5.Share Class and Fund Identifying Information (Item Details): NCACode
        /// </summary>
        public string NCACode { get => _NCACode; set => _NCACode = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 5.Share Class and Fund Identifying Information (Item Details): ISIN
        /// </summary>
        public string ISIN { get => _ISIN; set => _ISIN = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 5.Share Class and Fund Identifying Information (Item Details): CUSIP
        /// </summary>
        public string CUSIP { get => _CUSIP; set => _CUSIP = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 5.Share Class and Fund Identifying Information (Item Details): SEDOL
        /// </summary>
        public string SEDOL { get => _SEDOL; set => _SEDOL = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 5.Share Class and Fund Identifying Information (Item Details): Ticker
        /// </summary>
        public string Ticker { get => _ticker; set => _ticker = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 5.Share Class and Fund Identifying Information (Item Details): RIC
        /// </summary>
        public string RIC { get => _RIC; set => _RIC = value; }
    }
}
