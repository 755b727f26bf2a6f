/*
 * Ordered option that extends SimpleValue with a Value string and an NAAllowed flag, serialized as
 * attributes.
 */
using System.Xml.Serialization;

namespace Quavivex.DAO.EntitiesXml
{
    public class SimpleValueOption: SimpleValue
    {
        [XmlAttribute]
        public int Order { get; set; }

        [XmlAttribute]
        public string Value { get; set; }

        [XmlAttribute]
        public bool NAAllowed { get; set; }
    }
}
