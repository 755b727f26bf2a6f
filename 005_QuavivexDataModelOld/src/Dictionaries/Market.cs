using System;

namespace Quavivex.DataModelOld.Dictionaries
{
    /// <summary>
    /// The market of an old report file; the lookup table is the data model's.
    /// </summary>
    [Serializable]
    public class Market : Quavivex.DataModel.Dictionaries.Market
    {
    }
}
