using System;
using Quavivex.DataModelOld.Dictionaries;

namespace Quavivex.DataModelOld
{
    /// <summary>
    /// A geographical exposure of an old report file, with the members of the data model's GeoExposure.
    /// </summary>
    [Serializable]
    public class GeoExposure
    {
        public Region Region { get; set; }

        public Country Country { get; set; }

        public decimal PercentNAV { get; set; }

        public decimal? AggregatedValueRatio { get; set; }
    }
}
