/*
 * Serializable record of one asset class's monthly turnover together with optional market value,
 * notional value and trade volume.
 */
using System;
using Quavivex.DataModelOld.Dictionaries;

namespace Quavivex.DataModelOld
{
    [Serializable]
    public class AssetClassTurnover
    {
        public AssetClass AssetClass { get; set; }
        public MonthlyValue<ulong?> MonthlyTurnover { get; set; }
        public ulong? MarketValue { get; set; }
        public ulong? NotionalValue { get; set; }
        public ulong? TradeVolume { get; set; }
    }
}
