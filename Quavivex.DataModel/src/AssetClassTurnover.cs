/*
 * Turnover for one AssetClass: a MonthlyValue of nullable ulong amounts, plus nullable market
 * value, notional value and trade volume, where null means no figure was given.
 */
using System;
using Quavivex.DataModel.Dictionaries;

namespace Quavivex.DataModel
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
