/*
 * Exposes a settable array of portfolio liquidity level attributions.
 */
namespace Quavivex.DataModel.Interfaces
{
    public interface ILiquidityLevelAttribution
    {
        LiquidityLevelAttribution[] PortfolioLiquidityLevelAttributions { get; set; }
    }
}
