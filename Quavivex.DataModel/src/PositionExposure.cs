using System;
using Quavivex.DataModel.Dictionaries;
using Newtonsoft.Json;

namespace Quavivex.DataModel
{
    #region PositionExposure

    /// <summary>
    /// Defines the <see cref="PositionExposure" />.
    /// </summary>
    [Serializable]
    public  class PositionExposure
    {
        #region Properties

        /// <summary>
        /// Gets or sets the Ranking.
        /// </summary>
        public int Ranking { get; set; }

        /// <summary>
        /// Gets or sets the AssetClass.
        /// </summary>
        public AssetClass AssetClass { get; set; }

        /// <summary>
        /// Gets or sets the MacroAssetClass.
        /// </summary>
        public AssetClass MacroAssetClass { get; set; }

        /// <summary>
        /// Gets or sets the SubAssetClass.
        /// </summary>
        public AssetClass SubAssetClass { get; set; }

        /// <summary>
        /// Gets or sets the ISIN.
        /// </summary>
        public string ISIN { get; set; }

        /// <summary>
        /// Gets or sets the AIIdentifier.
        /// </summary>
        public AlternativeInstrumentIdentifier AIIdentifier { get; set; }
        /// <summary>Gets or sets the InstrumentName.
        /// 
        /// </summary>
        public string InstrumentName { get; set; }

        /// <summary>
        /// Gets or sets the Market.
        /// </summary>
        public Market Market { get; set; }

        /// <summary>
        /// Gets or sets the NAV.
        /// </summary>
        public decimal NAV { get; set; }

        /// <summary>
        /// Gets or sets the NAVRatio.
        /// </summary>
        public decimal NAVRatio { get; set; }

        /// <summary>
        /// Gets or sets the AggregatedValue.
        /// </summary>
        public ulong AggregatedValue { get; set; }

        /// <summary>
        /// Gets or sets the AggregatedValueRatio.
        /// </summary>
        public decimal AggregatedValueRatio { get; set; }

        /// <summary>
        /// Gets or sets the LongShortType.
        /// </summary>
        public LongShortValue LongShortType { get; set; }

        /// <summary>
        /// Gets or sets the Counterparty.
        /// </summary>
        public Entity Counterparty { get; set; }

        /// <summary>
        /// Gets or sets the ShortPositionHedgingPercent.
        /// </summary>
        public decimal? ShortPositionHedgingPercent { get; set; }

        #endregion
    }

    #endregion
}
