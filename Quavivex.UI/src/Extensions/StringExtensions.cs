/*
 * Converts text to an enum value in three steps: it first tries the member name (or a numeric
 * string) through Enum.TryParse, then tries matching the text against each member's
 * DescriptionAttribute, and only then falls back to the caller's default. If there is no default,
 * it throws.
 */
using System;
using System.Linq;
using System.Reflection;
using System.ComponentModel;

namespace Quavivex.UI.Extensions
{
    internal static class StringExtensions
    {
        /// <summary>
        /// Empty or null input throws at once, even when a defaultValue is given; ignoreCase
        /// applies to both the name match and the description match.
        /// </summary>
        public static T AsEnum<T>(this string s, bool ignoreCase = true, T? defaultValue = null) where T : struct
        {
            if (String.IsNullOrEmpty(s))
            {
                throw new ArgumentNullException("s", "Can't convert empty string.");
            }

            T result;
            if (Enum.TryParse(s, ignoreCase, out result))
            {
                return result;
            }

            // Reached only when the text is not a member name, so the display text from a
            // DescriptionAttribute can be turned back into the value; the first field whose
            // description matches wins.
            foreach (FieldInfo fieldInfo in typeof (T).GetFields())
            {
                object[] attributes = fieldInfo.GetCustomAttributes(false);
                DescriptionAttribute descriptionAttribute =
                    attributes.OfType<DescriptionAttribute>().FirstOrDefault();
                if (descriptionAttribute != null)
                {
                    if (String.Equals(descriptionAttribute.Description, s,
                        ignoreCase ? StringComparison.InvariantCultureIgnoreCase : StringComparison.InvariantCulture))
                    {
                        // The field's own name is parsed back, which turns the matched FieldInfo
                        // into the typed value.
                        return (T) Enum.Parse(typeof (T), fieldInfo.Name, ignoreCase);
                    }
                }
            }

            // The default is used only after both name and description matching have failed.
            if (defaultValue != null)
            {
                return defaultValue.Value;
            }

            throw new ArgumentException(String.Format("Can't convert string {0} to enum type {1}.", s, typeof (T).FullName));
        }
    }
}
