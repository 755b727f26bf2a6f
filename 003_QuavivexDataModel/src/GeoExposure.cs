using System;
using Quavivex.DataModel.Dictionaries;

namespace Quavivex.DataModel
{
    #region GeoExposure

    /// <summary>
    /// Defines the <see cref="GeoExposure" />.
    /// </summary>
    [Serializable]
    public  class GeoExposure
    {
        #region Properties

        /// <summary>
        /// Gets or sets the Region.
        /// </summary>
        public Region Region { get; set; }

        /// <summary>
        /// Gets or sets the Country.
        /// </summary>
        public Country Country { get; set; }

        /// <summary>
        /// Gets or sets the PercentNAV.
        /// </summary>
        public decimal PercentNAV { get; set; }
        /// <summary>Gets or sets the AggregatedValueRatio.
        /// 
        /// </summary>
        public decimal? AggregatedValueRatio { get;  set; }

        #endregion
    }

    #endregion
}
