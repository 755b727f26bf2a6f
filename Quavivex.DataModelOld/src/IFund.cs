using Quavivex.DataModelOld.Dictionaries;

namespace Quavivex.DataModelOld
{
    /// <summary>
    /// Interface of a fund
    /// </summary>
    public interface IFund
    {
        /// <summary>
        /// Internal Id of the fund
        /// </summary>
        string FundInternalId { get; }

        /// <summary>
        /// Name of the fund
        /// </summary>
        string FundName { get; set; }
        
        /// <summary>
        /// Form PF Structured Data Item: - 13.Fund Type 
        /// </summary>
        FundType FundType { get; set; }
    }
}
