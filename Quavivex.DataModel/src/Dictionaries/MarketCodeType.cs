/*
 * Four fixed market code kinds, told apart by AIFMDId alone. Initialize does nothing, so instances
 * get their values only from object initializers.
 */
namespace Quavivex.DataModel.Dictionaries
{
    public class MarketCodeType : DataModelDictionaryBase
    {
        public static MarketCodeType NOTCodeType = new MarketCodeType { AIFMDId = "NOT", Name = "NOT" };
        public static MarketCodeType XXXCodeType = new MarketCodeType { AIFMDId = "XXX", Name = "XXX" };
        public static MarketCodeType OTCCodeType = new MarketCodeType { AIFMDId = "OTC", Name = "OTC" };
        public static MarketCodeType MICCodeType = new MarketCodeType { AIFMDId = "MIC", Name = "MIC" };
        public static MarketCodeType[] MarketCodeTypes = { NOTCodeType, XXXCodeType, OTCCodeType, MICCodeType };
        public override void Initialize(int id)
        {
        }

        public string AIFMDId { get; set; }

        /// <summary>
        /// Compares AIFMDId instead of Id, since none of the four sets Id and all share Id 0. The
        /// inherited GetHashCode returns that shared 0, so equal codes still hash alike.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return AIFMDId == ((MarketCodeType)obj).AIFMDId;
        }
    }
}
