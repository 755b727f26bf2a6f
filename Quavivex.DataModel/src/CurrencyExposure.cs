/*
 * Pairs a currency with optional long and short values, where null means no value rather than
 * zero.
 */
using System;
using Quavivex.DataModel.Dictionaries;

namespace Quavivex.DataModel
{
    [Serializable]
    public class CurrencyExposure
    {
        public Currency Currency { get; set; }
        public Decimal? LongValue { get; set; }
        public Decimal? ShortValue { get; set; }
    }
}
