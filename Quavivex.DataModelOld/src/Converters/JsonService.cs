/*
 * Writes a report object to a file as JSON, using DecimalFormatConverter for every decimal value.
 */
using System.Globalization;
using System.IO;
using Newtonsoft.Json;

namespace Quavivex.DataModelOld.Converters
{
    public static class JsonService
    {
        static JsonService()
        {
            // Sets process-wide defaults the first time this class is used, so other JsonConvert
            // calls also get the invariant culture.
            JsonConvert.DefaultSettings = () => new JsonSerializerSettings { Culture = CultureInfo.InvariantCulture };
        }

        public static void SaveReport(object report, string fullPath)
        {
            string json = JsonConvert.SerializeObject(report, new DecimalFormatConverter());
            using (var sw = new StreamWriter(fullPath))
            {
                sw.Write(json);
            }
        }
    }
}
