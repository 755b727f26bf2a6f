/*
 * Json.NET converter for decimal and nullable decimal that writes values as strings and reads them
 * back from either string or number tokens.
 */
using System;
using System.Globalization;
using Newtonsoft.Json;

namespace Quavivex.DataModelOld.Converters
{
    public class DecimalFormatConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var d = (decimal)value;
            // G29 with the invariant culture drops trailing zeros, so 1.500m is written as the
            // string "1.5".
            writer.WriteValue(d.ToString("G29", CultureInfo.InvariantCulture));
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            // NumberStyles.Any accepts signs, group separators and exponents in the token text.
            var d = decimal.Parse(reader.Value.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture);
            return d;
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(decimal) || objectType == typeof(decimal?);
        }
    }
}
