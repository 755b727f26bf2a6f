/*
 * Maps enum members to and from the names in their XmlEnumAttribute by reflecting over the enum's
 * public fields. Two methods go from text to member: GetXmlEnumAttributeValueFromEnum matches
 * attribute names only and ignores case. GetValueFromAttribute matches exactly and falls back to
 * the field name for members that have no attribute. Two methods go from member to text:
 * GetEnumAttribute requires the attribute, while GetEnumItemName falls back to the member name.
 * Every method throws, rather than returning a default, when the type argument is not an enum or
 * nothing matches.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;

namespace Quavivex.ReportDataModels.FormPF
{
    public static class Utility
    {
        /// <summary>
        /// Formats the number with the invariant culture, so 3 becomes "3", and matches that text
        /// against attribute names; it never compares against the members' numeric values.
        /// </summary>
        public static TEnum GetXmlEnumAttributeValueFromEnum<TEnum>(int xmlEnumAttributeValue) where TEnum : struct, IConvertible
        {
            return GetXmlEnumAttributeValueFromEnum<TEnum>(xmlEnumAttributeValue.ToString(CultureInfo.InvariantCulture));
        }

        public static TEnum GetXmlEnumAttributeValueFromEnum<TEnum>(string xmlEnumAttributeValue) where TEnum : struct, IConvertible
        {
            var type = typeof(TEnum);
            if (!type.IsEnum)
            {
                throw new ArgumentException("GetXmlEnumAttributeValueFromEnum should be used with enum");
            }

            foreach (var field in type.GetFields())
            {
                var xmlEnumAttribute = field.GetCustomAttributes(false).OfType<XmlEnumAttribute>().FirstOrDefault();
                // Members without the attribute are never matched here, even when their field name
                // equals the input.
                if (xmlEnumAttribute != null && string.Equals(xmlEnumAttribute.Name, xmlEnumAttributeValue, StringComparison.InvariantCultureIgnoreCase))
                {
                    // Parsing the field name yields the member itself; for example, a member
                    // Annual marked [XmlEnum("A")] is returned for the input "a".
                    return (TEnum)Enum.Parse(type, field.Name);
                }
            }

            throw new ArgumentException("XmlEnumAttribute value is not found");
        }

        public static string GetEnumAttribute<TEnum>(this TEnum sourceEnum)
        {
            var type = typeof(TEnum);
            if (!type.IsEnum)
            {
                throw new ArgumentException("GetEnumAttribute should be used with enum");
            }

            // ToString gives the member name for a defined value. An undefined value or a
            // combination of flags gives a string that names no member, so it reaches the throw
            // below.
            var enumer = type.GetMember(sourceEnum.ToString()).FirstOrDefault();
            if (enumer == null)
            {
                throw new ArgumentException("Doesn't have a member with such name");
            }

            var xmlEnumAttribute = enumer.GetCustomAttributes(false).OfType<XmlEnumAttribute>().FirstOrDefault();
            if (xmlEnumAttribute == null)
            {
                throw new ArgumentException("No attributes found");
            }

            return xmlEnumAttribute.Name;
        }

        public static string GetEnumItemName<TEnum>(this TEnum sourceEnum)
        {
            var type = typeof(TEnum);
            if (!type.IsEnum)
            {
                throw new InvalidOperationException();
            }

            var enumString = sourceEnum.ToString();
            foreach (var field in type.GetFields())
            {
                var xmlAttribute = Attribute.GetCustomAttribute(field, typeof(XmlEnumAttribute)) as XmlEnumAttribute;

                if (xmlAttribute != null)
                {
                    // Comparison is ordinal and case-sensitive, and the first field that matches
                    // wins. An attributed member yields its attribute name; for example, Yes
                    // marked [XmlEnum("Y")] gives "Y".
                    if (field.Name == enumString || xmlAttribute.Name == enumString)
                    {
                        return xmlAttribute.Name;
                    }
                }
                else if (field.Name == enumString)
                {
                    // A member without the attribute yields its own name.
                    return field.Name;
                }
            }

            throw new ArgumentException("Wrong emum");
        }

        public static T GetValueFromAttribute<T>(this string attributeValue)
        {
            var type = typeof(T);
            if (!type.IsEnum)
            {
                throw new InvalidOperationException();
            }

            foreach (var field in type.GetFields())
            {
                var xmlAttribute = Attribute.GetCustomAttribute(field, typeof(XmlEnumAttribute)) as XmlEnumAttribute;

                if (xmlAttribute != null)
                {
                    // The match is exact and case-sensitive. For an attributed member the field
                    // name is not accepted, so "Yes" does not find a member marked [XmlEnum("Y")].
                    if (xmlAttribute.Name == attributeValue)
                        return (T)field.GetValue(null);
                }
                else if (field.Name == attributeValue)
                {
                    // Enum fields are static, so GetValue(null) returns the member value itself.
                    return (T)field.GetValue(null);
                }
            }

            // Thrown both for an unknown name and for an attributed member looked up by its field
            // name.
            throw new ArgumentException("Not found.", nameof(attributeValue));
        }
    }
}
