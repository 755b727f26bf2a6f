/*
 * Plain serializable record with no logic, holding identification codes (jurisdiction, NCA code,
 * BIC, LEI and an earlier NCA code with its country), a name, principal market and instrument
 * exposures, and assets under management in euro and optionally in a base currency with its euro
 * rate.
 */
using System;
using Quavivex.DataModelOld.Dictionaries;

namespace Quavivex.DataModelOld
{
    [Serializable]
    public class AIFMInfo
    {
        public Country Jurisdiction { get; set; } // ISO3166
        public string NCACode { get; set; }
        public string BIC { get; set; } // ISO9362
        public string LEI { get; set; }
        public Country OldNCACodeCountry { get; set; }
        public string OldNCACode { get; set; }
        public string Name { get; set; }
        public MarketExposure[] PrincipalMarketExposures { get; set; }
        public PositionExposure[] PrincipalInstrumentExposures { get; set; }
        public ulong AUMInEuro { get; set; }
        public ulong? AUMInBaseCurrency { get; set; }
        public Currency BaseCurrency { get; set; }
        public decimal? FXRateToEUR { get; set; }
        public string FXRateToEURSourceOther { get; set; }
    }
}
