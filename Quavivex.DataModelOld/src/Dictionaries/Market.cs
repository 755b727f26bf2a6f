using System;
using System.Runtime.Serialization;

namespace Quavivex.DataModelOld.Dictionaries
{
    /// <summary>
    /// The market of an old report file; the lookup table is the data model's.
    /// </summary>
    [Serializable]
    public class Market : Quavivex.DataModel.Dictionaries.Market
    {
        /// <summary>
        /// The older program wrote its own field layout, of which only Name and Id reach the
        /// base classes here; the rest comes from the lookup table by Id.
        /// </summary>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            if (MIC == null)
            {
                Initialize(Id);
            }
        }
    }
}
