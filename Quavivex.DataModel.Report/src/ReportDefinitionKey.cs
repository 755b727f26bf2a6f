/*
 * Identifies a report definition by type and version, treating a missing version as version 1 so
 * both find the same entry in hashed lookups.
 */
using System.ComponentModel;

namespace Quavivex.DataModel.Report.ReportDefinition
{
    public enum ReportType
    {
        [Description("FormPF")]
        FormPF
    }

    public class ReportDefinitionKey
    {
        private const int OriginalVersionTypeId = 1;

        public ReportType ReportType { get; set; }
        public int? VersionTypeId { get; set; }

        /// <summary>
        /// Keys of the same type match when both versions count as the original (1 or null) or
        /// when both versions are equal.
        /// </summary>
        public bool Equals(ReportDefinitionKey reportDefinitionKey)
        {
            // Argument names a non-original version: both type and exact version must match, e.g.
            // {FormPF, 2} equals only {FormPF, 2}.
            if (reportDefinitionKey.VersionTypeId != null && reportDefinitionKey.VersionTypeId != OriginalVersionTypeId)
            {
                return (reportDefinitionKey.ReportType == ReportType
                            && reportDefinitionKey.VersionTypeId == VersionTypeId);
            }
            else
            {
                // Argument is original, so this key must be original too: {FormPF, null} equals
                // {FormPF, 1}.
                return (reportDefinitionKey.ReportType == ReportType
                            && (VersionTypeId == null || VersionTypeId == OriginalVersionTypeId));
            }
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Derived-type instances never equal a base key.
            if (obj.GetType() != GetType()) return false;
            return Equals((ReportDefinitionKey) obj);
        }

        public override int GetHashCode()
        {
            // Original versions hash by type alone, so null and 1 give the same code, as equal
            // keys must.
            if (VersionTypeId != null && VersionTypeId != OriginalVersionTypeId)
            {
                return ReportType.GetHashCode() + VersionTypeId.GetHashCode();
            }
            else
            {
                return ReportType.GetHashCode();
            }
        }
    }
}
