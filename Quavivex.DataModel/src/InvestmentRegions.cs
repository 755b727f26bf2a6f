/*
 * Pairs a Region with a byte Value, so the value ranges from 0 to 255, and the four flags the
 * Excel import reads beside it.
 */
using System;
using Quavivex.DataModel.Dictionaries;

namespace Quavivex.DataModel
{
    [Serializable]
    public class InvestmentRegions
    {
        public Region Region { get; set; }
 
        public byte Value { get; set; }
        public bool FundsRaisedFromInvestors { get; set; }
        public bool FundSeekingCapital { get; set; }
        public bool PortfolioCompanyDomicile { get; set; }
        public bool PortfolioCompanyInvestments { get; set; }
    }
}
