/*
 * Declares the two fixed Market values, OTC with Id 1 and Stock Exchange with Id 2, and gathers
 * them in one array.
 */
using System;

namespace Quavivex.DataModel.Dictionaries
{
    public partial class Market : DataModelDictionaryBase
    {
        public static readonly Market OTC = new Market() { Name = "OTC", Id = 1 };

        public static readonly Market StockExchange = new Market()
        {
            Name = "Stock Exchange",
            Id = 2
        };

        public static readonly Market[] Markets = new Market[]
        {
           OTC,
           StockExchange           
        };
    }
}
