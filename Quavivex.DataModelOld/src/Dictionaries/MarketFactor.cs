/*
 * Defines eight market risk factors as static instances with Ids 1 to 8 and readable names,
 * gathers them in the Factors array, and lets an instance copy Name and Id from the matching
 * factor through Initialize. Each factor carries nothing beyond its Id and Name. Unlike the
 * reporting code classes, this class declares no Equals or GetHashCode of its own.
 */
namespace Quavivex.DataModelOld.Dictionaries
{
    using System;
    using System.Linq;

    /// <summary>
    /// The market factor.
    /// </summary>
    [Serializable]
    public class MarketFactor : DataModelDictionaryBase
    {
        /// <summary>
        /// The equity prices.
        /// </summary>
        public static readonly MarketFactor EquityPrices = new MarketFactor
                                                  {
                                                      Id = 1,
                                                      Name = "Equity Prices"
                                                  };

        /// <summary>
        /// The risk free interest rates.
        /// </summary>
        public static readonly MarketFactor RiskFreeInterestRates = new MarketFactor
                                                          {
                                                              Id = 2,
                                                              Name = "Risk Free Interest Rates"
                                                          };

        /// <summary>
        /// The credit spreads.
        /// </summary>
        public static readonly MarketFactor CreditSpreads = new MarketFactor
                                                  {
                                                      Id = 3,
                                                      Name = "Credit Spreads"
                                                  };

        /// <summary>
        /// The currency rates.
        /// </summary>
        public static readonly MarketFactor CurrencyRates = new MarketFactor
                                                  {
                                                      Id = 4,
                                                      Name = "Currency Rates"
                                                  };

        /// <summary>
        /// The commodity prices.
        /// </summary>
        public static readonly MarketFactor CommodityPrices = new MarketFactor
                                                    {
                                                        Id = 5,
                                                        Name = "Commodity Prices"
                                                    };

        /// <summary>
        /// The option implied volatility.
        /// </summary>
        public static readonly MarketFactor OptionImpliedVolatility = new MarketFactor
                                                            {
                                                                Id = 6,
                                                                Name = "Option Implied Volatility"
                                                            };

        /// <summary>
        /// The default rates abs.
        /// </summary>
        public static readonly MarketFactor DefaultRatesABS = new MarketFactor
                                                    {
                                                        Id = 7,
                                                        Name = "Default Rates ABS"
                                                    };

        /// <summary>
        /// The default rates corporate bonds and cds.
        /// </summary>
        public static readonly MarketFactor DefaultRatesCorporateBondsAndCDS = new MarketFactor
                                                                     {
                                                                         Id = 8,
                                                                         Name = "Default Rates Corporate Bonds And CDS"
                                                                     };

        /// <summary>
        /// The factors.
        /// </summary>
        public static readonly MarketFactor[] Factors = new[]
                                    {
                                        EquityPrices, RiskFreeInterestRates, CreditSpreads, CurrencyRates,
                                        CommodityPrices, OptionImpliedVolatility, DefaultRatesABS,
                                        DefaultRatesCorporateBondsAndCDS
                                    };

        /// <inheritdoc />
        public override void Initialize(int id)
        {
            // Factors is built from the static fields declared above it, and C# runs static field
            // initializers in textual order, so the array must stay below those fields. If it were
            // moved above them, it would hold nulls and this lambda would throw
            // NullReferenceException on x.Id. For example, Initialize(4) stops at the fourth
            // entry, CurrencyRates.
            var item = Factors.FirstOrDefault(x => x.Id == id);
            if (item == null)
            {
                // An Id outside 1 to 8 returns here with Name and Id untouched, so a new instance
                // keeps a null Name and an Id of 0.
                return;
            }

            // Copies values into this instance instead of returning the static entry, so each
            // caller gets its own object. Factors holds the very objects the named fields point
            // to, and readonly fixes only those references, not the properties. Setting
            // CreditSpreads.Name, for example, would change what every later Initialize(3) copies.
            this.Name = item.Name;
            this.Id = item.Id;
        }
    }
}
