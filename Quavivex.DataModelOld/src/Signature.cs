using System;
using System.Linq;

namespace Quavivex.DataModelOld
{
    /// <summary>
    /// Form PF Structured Data Item: - 27.Adviser Signature and Contact Information (Item Details): Firms
    /// </summary>
    [Serializable]
    public class Signature
    {
        /// <summary>
        /// Item details of 27.Adviser Signature and Contact Information.
        /// </summary>
        private FirmInfo[] _firms;

        /// <summary>
        /// Item details of 27.Adviser Signature and Contact Information.
        /// </summary>
        private string _individualName;

        /// <summary>
        /// Item details of 27.Adviser Signature and Contact Information.
        /// </summary>
        private string _signature;

        /// <summary>
        /// Item details of 27.Adviser Signature and Contact Information.
        /// </summary>
        private string _title;

        /// <summary>
        /// Item details of 27.Adviser Signature and Contact Information.
        /// </summary>
        private string _emailAddress;

        /// <summary>
        /// Item details of 27.Adviser Signature and Contact Information.
        /// </summary>
        private string _telephoneNumber;

        /// <summary>
        /// Item details of 27.Adviser Signature and Contact Information.
        /// </summary>
        private DateTime _signatureDate;

        /// <summary>
        /// Form PF Structured Data Item: - 27.Adviser Signature and Contact Information (Item Details): Firms
        /// </summary>
        public FirmInfo[] Firms { get => _firms; set => _firms = value; }

        /// <summary>
        /// The first of the firms, under the name the new data model reads.
        /// </summary>
        public FirmInfo Firm { get => _firms?.FirstOrDefault(); }

        /// <summary>
        /// Form PF Structured Data Item: - 27.Adviser Signature and Contact Information (Item Details): IndividualName
        /// </summary>
        public string IndividualName { get => _individualName; set => _individualName = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 27.Adviser Signature and Contact Information (Item Details): Signature
        /// </summary>
        public string SignatureField { get => _signature; set => _signature = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 27.Adviser Signature and Contact Information (Item Details): Title
        /// </summary>
        public string Title { get => _title; set => _title = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 27.Adviser Signature and Contact Information (Item Details): EmailAddress
        /// </summary>
        public string EmailAddress { get => _emailAddress; set => _emailAddress = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 27.Adviser Signature and Contact Information (Item Details): TelephoneNumber
        /// </summary>
        public string TelephoneNumber { get => _telephoneNumber; set => _telephoneNumber = value; }

        /// <summary>
        /// Form PF Structured Data Item: - 27.Adviser Signature and Contact Information (Item Details): SignatureDate
        /// </summary>
        public DateTime SignatureDate { get => _signatureDate; set => _signatureDate = value; }
    }
}
