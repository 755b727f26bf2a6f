/*
 * Root of an XML report definition: type and data model name as attributes, sections, and an
 * optional version.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Quavivex.DAO.EntitiesXml
{
    public class ReportDefinition
    {
        [XmlAttribute]
        public ReportType ReportType { get; set; }

        [XmlAttribute]
        public string DataModelTypeName { get; set; }

        public List<Section> Sections { get; set; }

        [XmlElement(IsNullable = true)]
        public int? VersionTypeId;

        /// <summary>
        /// A null VersionTypeId leaves its element out of the output.
        /// </summary>
        public bool ShouldSerializeVersionTypeId()
        {
            return VersionTypeId != null;
        }
    }
}
