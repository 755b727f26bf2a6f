using System;

namespace Quavivex.DataModelOld.Dictionaries
{
    /// <summary>
    /// The country of an old report file; the lookup table is the data model's.
    /// </summary>
    [Serializable]
    public class Country : Quavivex.DataModel.Dictionaries.Country
    {
    }
}
