/*
 * Writes decimal and nullable decimal values to JSON as invariant-culture strings, and reads them
 * back from either string or numeric tokens.
 */
using Newtonsoft.Json;
using System;
using System.Globalization;

namespace Quavivex.Services
{
    public class DecimalFormatConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // G29 drops trailing zeros, so 1.500m is written as the JSON string "1.5", not the
            // number 1.500.
            writer.WriteValue(((decimal)value).ToString("G29", CultureInfo.InvariantCulture));
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            // NumberStyles.Any with the invariant culture accepts the quoted text written above as
            // well as plain numeric tokens.
            decimal dec = decimal.Parse(reader.Value.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture);
            return dec;
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(decimal) || objectType == typeof(decimal?);
        }
    }
}
