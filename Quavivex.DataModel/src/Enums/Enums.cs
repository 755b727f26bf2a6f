/*
 * Enumerations for the data model; SECNumberType picks the prefix that SECNumber writes and
 * parses. PerformancePeriodType and LiquidityPeriodThreshold share their names with types in the
 * Dictionaries namespace, so a file that imports both namespaces must qualify them.
 */
namespace Quavivex.DataModel.Enums
{
    public enum PerformancePeriodType
    {
        Year, Quarter, Month
    }

    public enum LiquidityPeriodThreshold
    {
        Period1DayOrLess, Period2To7Days, Period8To30Days, Period31To90Days,
        Period91To180Days, Period181To365Days, PeriodMoreThan365Days
    }

    public enum MarketFactor
    {
        EquityPrices, 
        RiskFreeInterestRates, 
        CreditSpreads, 
        CurrencyRates, 
        CommodityPrices, 
        OptionImpliedVolatility, 
        DefaultRatesABS,
        DefaultRatesCorporateBondsAndCDS
    }

    public enum LongShort
    {
        Long, Short
    }

    public enum MoveMeasure
    {
        BasisPoint, Percent, PercentagePoint
    }

    public enum DerivativeSubType
    {
        Put, Call, Futures
    }

    public enum DerivativeType
    {
        Option, Future
    }

    /// <summary>
    /// Unset properties of this type hold SECNumber801, because an enum defaults to its first
    /// member.
    /// </summary>
    public enum SECNumberType
    {
        SECNumber801,
        SECNumber802
    }
}
