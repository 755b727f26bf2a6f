/*
 * Serializable holder that ties a jurisdiction to one country value.
 */
using Quavivex.DataModelOld.Dictionaries;

namespace Quavivex.DataModelOld
{
    using System;

    [Serializable]
    public class Jurisdiction
    {
        public Quavivex.DataModelOld.Dictionaries.Country Country { get; set; }
    }
}
