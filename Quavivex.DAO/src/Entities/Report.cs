/*
 * Plain report record holding a numeric Id and a string UId, the report type, and creation and
 * modification timestamps.
 */
using System;

namespace Quavivex.DAO.Entities
{
    /// <summary>
    /// parent for specific reports
    /// </summary>
    public class Report
    {
        public long Id { get; set; }

        public string UId { get; set; }

        public int ReportTypeId { get; set; }

        public DateTime CreatedDate { get; set; }

        public DateTime ModifiedDate { get; set; }
    }
}
