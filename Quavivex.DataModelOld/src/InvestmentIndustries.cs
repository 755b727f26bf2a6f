namespace Quavivex.DataModelOld
{
    using System;

    using Quavivex.DataModelOld.Dictionaries;

    /// <summary>
    /// The Investment Industries.
    /// </summary>
    [Serializable]
    public class InvestmentIndustries
    {
        /// <summary>
        /// Gets or sets the NAIC code industry classification.
        /// </summary>
        public NAICIndustryClassification NAICIndustryClassification { get; set; }

        /// <summary>
        /// Gets or sets the percentage.
        /// </summary>
        public byte Value { get; set; }
    }
}
