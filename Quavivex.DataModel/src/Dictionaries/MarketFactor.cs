/*
 * Lists eight market risk factors as shared read-only instances with Ids 1 to 8 and gathers them
 * in Factors for lookup. Initialize copies a factor's Name and Id onto another object; an unknown
 * Id leaves that object unchanged.
 */
using System;
using System.Linq;


namespace Quavivex.DataModel.Dictionaries
{
    [Serializable]
    public class MarketFactor:DataModelDictionaryBase
    {
        public static readonly MarketFactor EquityPrices = new MarketFactor {Id = 1, Name = "Equity Prices" };
        public static readonly MarketFactor RiskFreeInterestRates = new MarketFactor {Id = 2, Name = "Risk Free Interest Rates" };
        public static readonly MarketFactor CreditSpreads = new MarketFactor {Id = 3, Name = "Credit Spreads" };
        public static readonly MarketFactor CurrencyRates = new MarketFactor {Id = 4, Name = "Currency Rates" };
        public static readonly MarketFactor CommodityPrices = new MarketFactor {Id = 5, Name = "Commodity Prices" };
        public static readonly MarketFactor OptionImpliedVolatility = new MarketFactor {Id = 6, Name = "Option Implied Volatility" };
        public static readonly MarketFactor DefaultRatesABS = new MarketFactor {Id = 7, Name = "Default Rates ABS" };
        public static readonly MarketFactor DefaultRatesCorporateBondsAndCDS = new MarketFactor {Id = 8, Name = "Default Rates Corporate Bonds And CDS" };

        /// <summary>
        /// Must stay below the fields it lists. Static initializers run in declaration order, so
        /// moving it up would fill it with nulls and make the lookup in Initialize throw a
        /// NullReferenceException. A factor left out of this array cannot be loaded by Initialize.
        /// </summary>
        public static readonly MarketFactor[] Factors = new[]
        {
            EquityPrices,
            RiskFreeInterestRates,
            CreditSpreads,
            CurrencyRates,
            CommodityPrices,
            OptionImpliedVolatility,
            DefaultRatesABS,
            DefaultRatesCorporateBondsAndCDS
        };

        public override void Initialize(int id)
        {
            var mf = Factors.FirstOrDefault(x => x.Id == id);

            if (mf == null)
                return;

            Name = mf.Name;
            Id = mf.Id;
        }
    }
}
