using System;
using Quavivex.DataModel.Dictionaries;

namespace Quavivex.DataModel
{
    #region Jurisdiction

    /// <summary>
    /// Defines the <see cref="Jurisdiction" />.
    /// </summary>
    [Serializable]
    public  class Jurisdiction
    {
        #region Properties

        /// <summary>
        /// Gets or sets the Country.
        /// </summary>
        public Country Country { get; set; }

        #endregion
    }

    #endregion
}
