/*
 * Reads PrivateFund JSON into a concrete fund subtype, chosen by comparing FundType.FormPFId with
 * the IDs of the known fund types. Anything unmatched becomes a plain PrivateFund. Writing is not
 * supported.
 */
using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace Quavivex.Services
{
    public class FundConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var jo = JObject.Load(reader);

            // Requires the JSON to hold a FundType object with a FormPFId; the comparisons below
            // are exact, case-sensitive string matches.
            var type = jo["FundType"]["FormPFId"].ToString();
            if (type == FundType.HedgeFund.FormPFId)
            {
                return jo.ToObject<HedgeFund>();
            }

            if (type == FundType.LiquidityFund.FormPFId)
            {
                return jo.ToObject<LiquidityFund>();
            }

            if (type == FundType.PrivateEquityFund.FormPFId)
            {
                return jo.ToObject<PrivateEquityFund>();
            }

            return jo.ToObject<Quavivex.DataModel.PrivateFund>();
        }

        public override bool CanConvert(Type objectType)
        {
            // Only the exact PrivateFund type is claimed, so the subtype deserialisations above do
            // not come back to this converter.
            return objectType == typeof(PrivateFund);
        }
    }
}
