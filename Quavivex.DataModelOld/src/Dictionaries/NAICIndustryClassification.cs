using System;
using System.Runtime.Serialization;

namespace Quavivex.DataModelOld.Dictionaries
{
    /// <summary>
    /// The NAIC industry of an old report file; the lookup table is the data model's.
    /// </summary>
    [Serializable]
    public class NAICIndustryClassification : Quavivex.DataModel.Dictionaries.NAICIndustryClassification
    {
        /// <summary>
        /// The older program wrote its own field layout, of which only Name and Id reach the
        /// base classes here; the rest comes from the lookup table by Id.
        /// </summary>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            if (Code == null)
            {
                Initialize(Id);
            }
        }
    }
}
