/*
 * Row count bounds: MinRows is an attribute, while nullable MaxRows is a child element.
 */
using System.Xml.Serialization;

namespace Quavivex.DAO.EntitiesXml
{
    public class TableRowLimit
    {
        [XmlAttribute]
        public int MinRows { get; set; }

        public int? MaxRows { get; set; }
    }
}
