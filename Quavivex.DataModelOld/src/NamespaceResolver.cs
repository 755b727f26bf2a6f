using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Quavivex.DataModelOld
{
    /// <summary>
    /// Designed to map deserialization of types from Quavivex.DataModel to Quavivex.DataModelOld
    /// </summary>
    class NamespaceResolver : SerializationBinder
    {
        /// <summary>
        /// The assembly name is ignored and only the type name is rewritten.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            // A plain text replace, so a name already holding "Quavivex.DataModelOld" becomes
            // "Quavivex.DataModelOldOld".
            typeName = typeName.Replace("Quavivex.DataModel","Quavivex.DataModelOld");

            // Type.GetType searches the calling assembly and mscorlib for names with no assembly,
            // returning null when nothing matches.
            return Type.GetType(typeName);
        }
    }
}
