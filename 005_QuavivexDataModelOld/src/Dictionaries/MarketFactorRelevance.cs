using System;

namespace Quavivex.DataModelOld.Dictionaries
{
    /// <summary>
    /// The market factor relevance of an old report file; the lookup table is the data model's.
    /// </summary>
    [Serializable]
    public class MarketFactorRelevance : Quavivex.DataModel.Dictionaries.MarketFactorRelevance
    {
    }
}
