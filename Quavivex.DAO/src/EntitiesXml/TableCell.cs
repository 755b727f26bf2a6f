/*
 * One table cell addressed by Row and Column strings. It adds to SimpleValue's mapper and rules
 * the control-kind flags, a header flag, a callback name and NAAllowed.
 */
using System.Xml.Serialization;

namespace Quavivex.DAO.EntitiesXml
{
    public class TableCell : SimpleValue
    {
        [XmlAttribute]
        public string Row { get; set; }

        [XmlAttribute]
        public string Column { get; set; }

        [XmlAttribute]
        public bool IsCheckBox { get; set; }

        [XmlAttribute]
        public bool IsRadioButton { get; set; }

        [XmlAttribute]
        public bool IsDate { get; set; }

        [XmlAttribute]
        public bool IsHeader { get; set; }

        [XmlAttribute]
        public string ViewModelCallBackName { get; set; }

        [XmlAttribute]
        public bool NAAllowed { get; set; }

        /// <summary>
        /// Serialized as a child element, not an attribute.
        /// </summary>
        public SingleChoiceOption SingleChoiceOption { get; set; }
    }
}
