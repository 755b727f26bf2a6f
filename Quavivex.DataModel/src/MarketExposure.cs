using System;
using Quavivex.DataModel.Dictionaries;

namespace Quavivex.DataModel
{
    #region MarketExposure

    /// <summary>
    /// Defines the <see cref="MarketExposure" />.
    /// </summary>
    [Serializable]
    public class MarketExposure
    {
        #region Properties

        /// <summary>
        /// Gets or sets the Ranking.
        /// </summary>
        public int Ranking { get; set; }

        /// <summary>
        /// Gets or sets the Market.
        /// </summary>
        public Market Market { get; set; }

        /// <summary>
        /// Gets or sets the AUM.
        /// </summary>
        public ulong AUM { get; set; }
        #endregion
    }

    #endregion
}
