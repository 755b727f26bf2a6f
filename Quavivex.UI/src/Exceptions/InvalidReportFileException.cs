/*
 * Exception for a report file that cannot be used. It carries the reflected properties found
 * invalid; the list starts empty and can be filled or replaced after construction.
 */
namespace Quavivex.UI.Exceptions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    public class InvalidReportFileException : Exception
    {
        public InvalidReportFileException(String message)
            : base(message)
        {
            this.InvalidProperties = new List<PropertyInfo>();
        }

        public List<PropertyInfo> InvalidProperties
        {
            get;
            set;
        }

        public bool HasInvalidProperties
        {
            get
            {
                // The public setter can replace the list with null, so null is checked before Any.
                return this.InvalidProperties != null && this.InvalidProperties.Any();
            }
        }
    }
}
