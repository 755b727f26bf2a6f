using System;
using System.Xml.Serialization;

namespace Quavivex.DAO.EntitiesXml
{
    /// <summary>
    /// All limits are optional attributes; absent strings deserialize as null.
    /// </summary>
    public class ValidationRules
    {
        /// <summary>
        /// <para>Regular expression representing the format in which value will be validated</para>
        /// <remarks>The following regular expressions are pre-defined in the application</remarks>
        /// <example>
        /// <para>- REGEXP_NUMBER - format for a number</para>
        /// <para>- REGEXP_NUMBER_WITH_INTEGRAL - format for a number</para>
        /// </example>
        /// </summary>
        [XmlAttribute]
        public string Regex { get; set; }

        /// <summary>
        /// <para> This regexp is applied on the TextBox as user typing data</para>
        /// </summary>
        [XmlAttribute]
        public string MaskRegexp { get; set; }

        [XmlAttribute]
        public string DefaultValue { get; set; }

        [XmlAttribute]
        public string Comment { get; set; }

        /// <summary>
        /// Kept as a string, so any numeric parsing happens elsewhere.
        /// </summary>
        [XmlAttribute]
        public string MaxLength { get; set; }

        /// <summary>
        /// Defaults to false when the attribute is absent.
        /// </summary>
        [XmlAttribute]
        public Boolean Required { get; set; }
    }
}
