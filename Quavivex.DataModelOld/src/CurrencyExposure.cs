/*
 * Pairs a Currency with a long and a short value, each a nullable decimal that is null when unset.
 */
using System;
using Currency = Quavivex.DataModelOld.Dictionaries.Currency;

namespace Quavivex.DataModelOld
{
    [Serializable]
    public class CurrencyExposure
    {
        public Currency Currency { get; set; } //FK
        public decimal? LongValue { get; set; } //DECIMAL(10,4)
        public decimal? ShortValue { get; set; } //DECIMAL(10,4)
    }
}
