/*
 * Row or column header of a table, with order, initial text, required and bold flags, and an
 * optional dictionary binding.
 */
using System.Xml.Serialization;

namespace Quavivex.DAO.EntitiesXml
{
    public class TableHeader
    {
        [XmlAttribute]
        public TableHeaderType HeaderType { get; set; }

        /// <summary>
        /// This attribute still applies to Order below despite the blank line.
        /// </summary>
        [XmlAttribute]

        public int Order { get; set; }
        /// <summary>
        /// <para>Initial content of the header</para>
        /// </summary>
        [XmlAttribute]
        public string Value { get; set; }

        [XmlAttribute]
        public bool IsRequired { get; set; }

        [XmlAttribute]
        public bool IsBold { get; set; }
        
        public TableHeaderDictionary Dictionary { get; set; }
    }
}
