/*
 * Contract for a fund: a read-only internal id plus a settable name and FundType.
 */
using Quavivex.DataModel.Dictionaries;

namespace Quavivex.DataModel
{
    public interface IFund
    {
        string FundInternalId { get;}
        string FundName { get; set; }
        FundType FundType { get; set; }
    }
}
