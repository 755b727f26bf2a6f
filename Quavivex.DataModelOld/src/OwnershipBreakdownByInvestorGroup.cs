/*
 * Pairs one investor group with a decimal breakdown value in a plain serializable holder; neither
 * setter checks its value.
 */
using System;
using Quavivex.DataModelOld.Dictionaries;

namespace Quavivex.DataModelOld
{
    [Serializable]
    public class OwnershipBreakdownByInvestorGroup
    {
        private InvestorGroup _investorGroup;
        private decimal _breakdown;

        public Quavivex.DataModelOld.Dictionaries.InvestorGroup InvestorGroup
        {
            get { return _investorGroup; }
            set { _investorGroup = value; }
        }

        public decimal Breakdown
        {
            get { return _breakdown; }
            set { _breakdown = value; }
        }
    }
}
