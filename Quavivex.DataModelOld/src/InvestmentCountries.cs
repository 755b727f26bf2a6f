namespace Quavivex.DataModelOld
{
    using System;

    using Quavivex.DataModelOld.Dictionaries;

    /// <summary>
    /// The investment countries.
    /// </summary>
    [Serializable]
    public class InvestmentCountries
    {
        /// <summary>
        /// Gets or sets the country.
        /// </summary>
        public Country Country { get; set; }

        /// <summary>
        /// Gets or sets the percentage.
        /// </summary>
        public byte Value { get; set; }
    }
}
