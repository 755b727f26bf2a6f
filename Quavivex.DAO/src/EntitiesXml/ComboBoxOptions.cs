/*
 * Combo box source for XML, named by a dictionary type and a collection name, both written as
 * attributes.
 */
using System.Xml.Serialization;

namespace Quavivex.DAO.EntitiesXml
{
    public class ComboBoxOptions
    {
        [XmlAttribute]
        public string DictionaryType { get; set; }

        [XmlAttribute]
        public string CollectionName { get; set; }
    }
}
