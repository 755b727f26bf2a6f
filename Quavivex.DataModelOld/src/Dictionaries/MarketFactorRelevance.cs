using System;
using System.Runtime.Serialization;

namespace Quavivex.DataModelOld.Dictionaries
{
    /// <summary>
    /// The market factor relevance of an old report file; the lookup table is the data model's.
    /// </summary>
    [Serializable]
    public class MarketFactorRelevance : Quavivex.DataModel.Dictionaries.MarketFactorRelevance
    {
        /// <summary>
        /// The older program wrote its own field layout, of which only Name and Id reach the
        /// base classes here; the rest comes from the lookup table by Id.
        /// </summary>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            if (FormPFId == null)
            {
                Initialize(Id);
            }
        }
    }
}
