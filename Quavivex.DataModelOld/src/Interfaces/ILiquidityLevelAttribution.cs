using Quavivex.DataModelOld.Dictionaries;

namespace Quavivex.DataModelOld.Interfaces
{
    /// <summary>
    /// Interface to compose LiquidityLevelAttribution[] for form PF liquidity breakdown item.
    /// </summary>
    public interface ILiquidityLevelAttribution
    {
        /// <summary>
        /// Portfolio Liquidity Level Attributions class
        /// </summary>
        LiquidityLevelAttribution[] PortfolioLiquidityLevelAttributions { get; set; }
    }
}
