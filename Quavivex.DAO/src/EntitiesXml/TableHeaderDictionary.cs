/*
 * Dictionary binding for a table header: a dictionary type plus two field names, all serialized as
 * attributes.
 */
using System.Xml.Serialization;

namespace Quavivex.DAO.EntitiesXml
{
    public class TableHeaderDictionary
    {
        [XmlAttribute]
        public string DictionaryType { get; set; }

        [XmlAttribute]
        public string FieldName { get; set; }

        [XmlAttribute]
        public string IsTrueIdentifyFieldName { get; set; }
    }
}
