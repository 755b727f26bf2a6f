using System.Collections.Generic;
using System.Xml.Serialization;

namespace Quavivex.DAO.EntitiesXml
{
    /// <summary>
    /// Order and QuestionType are attributes; QuestionNumber, being nullable, is an element.
    /// </summary>
    public class Question
    {
        [XmlAttribute]
        public int Order { get; set; }
        /// <summary>
        /// Nullable types cannot be attributes, so this is written as a child element.
        /// </summary>
        public int? QuestionNumber { get; set; }

        [XmlAttribute]
        public QuestionType QuestionType { get; set; }

        [XmlAttribute]
        public string Text { get; set; }

        [XmlAttribute]
        public string Description { get; set; }

        [XmlAttribute]
        public string ViewModelCallBackName { get; set; }

        [XmlAttribute]
        public string Validator { get; set; }

        [XmlAttribute]
        public bool IsRequired { get; set; }
        
        /// <summary>
        /// The name is used as it stands; renaming it breaks existing XML.
        /// </summary>
        [XmlAttribute]
        public bool OrderDoesMetter { get; set; }

        public string Guidelines { get; set; }

        public Mapper Mapper { get; set; }

        public XmlTable Table { get; set; }

        /// <summary>
        /// An absent list deserializes as null, not an empty list.
        /// </summary>
        public List<SimpleValueOption> SimpleValueOptions { get; set; }

        /// <summary>
        /// <para>SimpleChoice are like readioboxes. We limited selecting to only one option at a time. </para>
        /// <para>CheckBox and its group: these controls allows multiselection. </para>
        /// <para> I decided to group SimpleValueOptions to for the most part to avoid changes in QuestionType enum </para>
        /// </summary>
        public List<SingleChoiceOption> SingleChoiceOptions { get; set; }

        public ComboBoxOptions ComboBoxOptions { get; set; }
    }
}
