using System;

namespace Quavivex.DataModelOld.Dictionaries
{
    /// <summary>
    /// The currency of an old report file; the lookup table is the data model's.
    /// </summary>
    [Serializable]
    public class Currency : Quavivex.DataModel.Dictionaries.Currency
    {
    }
}
