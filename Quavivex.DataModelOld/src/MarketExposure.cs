/*
 * Serializable entry giving a market its ranking and an unsigned 64-bit AUM amount.
 */
namespace Quavivex.DataModelOld
{
    using System;

    [Serializable]
    public class MarketExposure
    {
        public int Ranking { get; set; }
        public Quavivex.DataModelOld.Dictionaries.Market Market { get; set; }
        public UInt64 AUM { get; set; }
    }
}
