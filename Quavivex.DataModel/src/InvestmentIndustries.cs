/*
 * Pairs a NAICIndustryClassification entry with a byte Value, so the value ranges from 0 to 255.
 */
using System;
using Quavivex.DataModel.Dictionaries;

namespace Quavivex.DataModel
{
    [Serializable]
    public class InvestmentIndustries
    {
        public NAICIndustryClassification NAICIndustryClassification { get; set; }

        public byte Value { get; set; }
    }
}
