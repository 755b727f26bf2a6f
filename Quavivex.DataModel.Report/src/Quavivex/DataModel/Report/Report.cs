/*
 * Holds one filed report instance: its identifiers, lock flag, timestamps, reporting period and
 * the definition that gives its structure.
 */
using System;
using Quavivex.DataModel.Report.ReportDefinition;

namespace Quavivex.DataModel.Report
{
    public class Report
    {
        public bool IsLocked { get; set; }
        public long Id { get; set; }
        public string UId { get; set; }
        /// <summary>
        /// The type is spelled ReportDefinition.ReportDefinition because inside this namespace the
        /// bare name resolves to the ReportDefinition namespace, not the class.
        /// </summary>
        public ReportDefinition.ReportDefinition ReportDefinition { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime ModifiedDate { get; set; }
        public int FilingType { get; set; }
        public int ReportingPeriodType { get; set; }
        public DateTime ReportingPeriodEndDate { get; set; }
        public DateTime ReportingPeriodStartDate { get; set; }
        public string ReportingPeriodYear { get; set; }
        public int ReportingMemberState { get; set; }
        public int? VersionTypeId { get; set; }
        public bool CopyDataFromPreviousReport { get; set; }
    }
}
