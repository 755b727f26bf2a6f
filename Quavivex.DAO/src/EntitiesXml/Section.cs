using System.Collections.Generic;
using System.Xml.Serialization;

namespace Quavivex.DAO.EntitiesXml
{
    /// <summary>
    /// Sections nest recursively through the Sections list, so trees have any depth.
    /// </summary>
    public class Section
    {
        [XmlAttribute]
        public int Order { get; set; }
        /// <summary>
        /// Nullable, so serialized as an element, not an attribute.
        /// </summary>
        public int? QuestionNumber { get; set; }

        /// <summary>
        /// Specifies whether and which option of the FundType combobox the section should be displayed
        /// </summary>
        [XmlAttribute]
        public string FundType { get; set; }
        
        /// <summary>
        /// Indicates whether the section is a container of funds
        /// </summary>
        [XmlAttribute]
        public bool IsFundContainerSection{ get; set; }
        
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string Description { get; set; }

        /// <summary>
        /// These flags are strings, not booleans, so any value the XML holds is kept as text.
        /// </summary>
        [XmlAttribute]
        public string IsLargeFundAdvisorSection { get; set; }

        [XmlAttribute]
        public string IsQualifyingFundSection { get; set; }

        [XmlAttribute]
        public string SectionGroupName { get; set; }

        [XmlAttribute]
        public string ViewModelCallBackName { get; set; }

        [XmlAttribute]
        public string Validator { get; set; }

        public List<Question> Questions { get; set; }

        public Mapper Mapper { get; set; }

        /// <summary>
        /// Child sections; null when the element is absent.
        /// </summary>
        public List<Section> Sections { get; set; }
    }
}
