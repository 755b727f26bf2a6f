using System.Xml.Serialization;

namespace Quavivex.DAO.EntitiesXml
{
    /// <summary>
    /// Describes how one definition value maps into the report data model.
    /// </summary>
    public class Mapper
    {
        [XmlAttribute]
        public long Id { get; set; }

        /// <summary>
        /// <para>Different transformations of the value can apply:</para>
        /// </summary>
        [XmlAttribute]
        public MappingType MappingType { get; set; }

        [XmlAttribute]
        public string TargetType { get; set; }
        
        /// <summary>
        /// <para>- Can map to dictionaries</para>
        /// <para>- Can map to arrays</para>
        /// <para>- Can map to any element in the object model, easily expressed in the form "Element.Element.(..)"</para>
        /// </summary>
        [XmlAttribute]
        public string PropertyName { get; set; }

        [XmlAttribute]
        public string ElementType { get; set; }

        [XmlAttribute]
        public string RankingField { get; set; }

        /// <summary>
        /// A long attribute; when absent it deserializes as zero.
        /// </summary>
        [XmlAttribute]
        public long CallbackId { get; set; }

        [XmlAttribute]
        public string Shift { get; set; }

        /// <summary>
        /// Serialized as a nested element of the same shape as the mapper.
        /// </summary>
        public Translator Translator { get; set; }
    }
}
