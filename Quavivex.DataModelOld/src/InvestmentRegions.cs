namespace Quavivex.DataModelOld
{
    using System;

    using Quavivex.DataModelOld.Dictionaries;

    /// <summary>
    /// The investment regions.
    /// </summary>
    [Serializable]
    public class InvestmentRegions
    {
        /// <summary>
        /// Gets or sets the region.
        /// </summary>
        public Region Region { get; set; }

        /// <summary>
        /// Gets or sets the percentage.
        /// </summary>
        public byte Value { get; set; }
    }
}
