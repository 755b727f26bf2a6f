using System;
using Quavivex.DataModelOld.Dictionaries;

namespace Quavivex.DataModelOld
{
    /// <summary>
    /// One loan against a private equity fund, with the lender from a dictionary or, for others, a
    /// free name.
    /// </summary>
    [Serializable]
    public class PrivateEquityFinancingLoan
    {
        private MajorFinancialInstitution _creditor;
        /// <summary>
        /// Nothing ties this to Creditor; a name set with a listed creditor is kept as is.
        /// </summary>
        private String _creditorOtherName;
        /// <summary>
        /// Both amounts are signed longs with no check, so a negative amount is stored unchanged.
        /// </summary>
        private long _drawnAmount;
        /// <summary>
        /// Drawn plus undrawn gives the loan's total, e.g. 600 drawn and 400 undrawn make 1000.
        /// </summary>
        private long _undrawnAmount;

        /// <summary>
        /// The creditor of the loan. (2100-E unadjusted fund info)
        /// </summary>
        public MajorFinancialInstitution Creditor
        {
            get { return _creditor; }
            set { _creditor = value; }
        }

        /// <summary>
        /// If the creditor is other, the name of the creditor. (2100-E unadjusted fund info)
        /// </summary>
        public String CreditorOtherName
        {
            get { return _creditorOtherName; }
            set { _creditorOtherName = value; }
        }

        /// <summary>
        /// The amount drawn on the loan. (2100-E unadjusted fund info)
        /// </summary>
        public long DrawnAmount
        {
            get { return _drawnAmount; }
            set { _drawnAmount = value; }
        }

        /// <summary>
        /// The amount still undrawn on the loan. (2100-E unadjusted fund info)
        /// </summary>
        public long UndrawnAmount
        {
            get { return _undrawnAmount; }
            set { _undrawnAmount = value; }
        }

    }
}
