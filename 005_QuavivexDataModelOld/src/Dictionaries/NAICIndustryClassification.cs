using System;

namespace Quavivex.DataModelOld.Dictionaries
{
    /// <summary>
    /// The NAIC industry of an old report file; the lookup table is the data model's.
    /// </summary>
    [Serializable]
    public class NAICIndustryClassification : Quavivex.DataModel.Dictionaries.NAICIndustryClassification
    {
    }
}
