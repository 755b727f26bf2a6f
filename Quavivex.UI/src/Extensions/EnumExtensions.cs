/*
 * Reflection helpers for enum values: Description reads a member's DescriptionAttribute text,
 * GetValuesWithDescriptions builds a value-to-text map of an enum type (for example, to feed a
 * combo box), and GetXmlEnumAttributeValueFromEnum reads the name a member carries in its
 * XmlEnumAttribute. They find the member by the value's ToString() name, so they work on named
 * members.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;

namespace Quavivex.UI.Extensions
{
    internal static class EnumExtensions
    {
        /// <summary>
        /// Looks up the enum field whose name matches the value and returns its
        /// DescriptionAttribute text. A member without one yields a readable placeholder instead of
        /// null, so display code always gets a string.
        /// </summary>
        public static string Description(this Enum enumObject)
        {
            FieldInfo fieldInfo = enumObject.GetType().GetField(enumObject.ToString());

            object[] attributes = fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), false);

            if (attributes.Length == 0 || !(attributes[0] is DescriptionAttribute))
            {
                return string.Format("<No description for field {0}>", enumObject);
            }
            
            return (attributes[0] as DescriptionAttribute).Description;
        }

        /// <summary>
        /// Keys are the boxed enum values and values are their Description() texts. If two members
        /// share one underlying value, they produce equal keys and ToDictionary throws.
        /// </summary>
        public static Dictionary<Enum,string> GetValuesWithDescriptions(Type enumType)
        {
             return Enum.GetValues(enumType).Cast<Enum>().ToDictionary(t => t, t => t.Description());
        }

        /// <summary>
        /// Returns null in three cases: TEnum is not an enum, no member has the value's ToString()
        /// name (for example, an undefined numeric value such as 99 prints as "99"), or the member
        /// has no XmlEnumAttribute.
        /// </summary>
        public static string GetXmlEnumAttributeValueFromEnum<TEnum>(this TEnum value)
            where TEnum : struct, IConvertible
        {
            Type type = typeof(TEnum);
            if (!type.IsEnum)
            {
                return null;
            }

            MemberInfo memberInfo = type.GetMember(value.ToString()).FirstOrDefault();
            if (memberInfo == null)
            {
                return null;
            }

            XmlEnumAttribute attribute = memberInfo.GetCustomAttributes(false).OfType<XmlEnumAttribute>().FirstOrDefault();
            if (attribute == null)
            {
                return null;
            }

            return attribute.Name;
        }
    }
}
