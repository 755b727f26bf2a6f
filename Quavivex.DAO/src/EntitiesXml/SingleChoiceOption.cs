/*
 * Single-choice source named by dictionary type and collection, shaped like ComboBoxOptions.
 */
using System.Xml.Serialization;

namespace Quavivex.DAO.EntitiesXml
{
    public class SingleChoiceOption
    {
        [XmlAttribute]
        public string DictionaryType { get; set; }

        [XmlAttribute]
        public string CollectionName { get; set; }
    }
}
