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

        /// <summary>
        /// Builds the exposure of one region or country from a sheet row (cell texts by column
        /// number, the percentage in column 3); null when the row holds no percentage.
        /// </summary>
        public static GeoExposure RowSearchLogic(string[] cells, object regionOrCountry)
        {
            decimal percentNAV;
            return decimal.TryParse(cells[3], out percentNAV) ? new GeoExposure { Region = regionOrCountry as Region, Country = regionOrCountry as Country, PercentNAV = percentNAV } : null;
        }
    }

    #endregion
}
