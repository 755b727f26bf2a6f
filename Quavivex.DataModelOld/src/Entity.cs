/*
 * Carries a legal entity's name with its BIC and LEI as plain strings, with no checks on their
 * format.
 */
using System;

namespace Quavivex.DataModelOld
{
    [Serializable()]
    public class Entity
    {
        public string Name { get; set; }

        public string BIC { get; set; }

        public string LEI { get; set; }
    }
}
