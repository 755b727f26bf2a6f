/*
 * Serializable record for one saved report, holding identity, lock flag, timestamps, filing fields
 * and reporting-period fields. All of them except Id and VersionTypeId are stored as attributes of
 * a single XML node.
 */
using System;
using System.Xml.Serialization;

namespace Quavivex.DAO.EntitiesXml
{
    /// <summary>
    /// Class used to persist and retrieve a report as a single Xml node
    /// </summary>
    [Serializable]
    public class ReportDao
    {
        [XmlAttribute]
        public bool IsLocked { get; set; }

        /// <summary>
        /// Has no XmlAttribute, so XmlSerializer writes it as a child element.
        /// </summary>
        public long Id { get; set; }

        [XmlAttribute]
        public string UId { get; set; }

        [XmlAttribute]
        public int ReportTypeId { get; set; }

        [XmlAttribute]
        public DateTime CreatedDate { get; set; }

        [XmlAttribute]
        public DateTime ModifiedDate { get; set; }

        [XmlAttribute]
        public int FilingType { get; set; }

        [XmlAttribute]
        public int ReportingPeriodType { get; set; }

        [XmlAttribute]
        public DateTime ReportingPeriodEndDate { get; set; }

        [XmlAttribute]
        public DateTime ReportingPeriodStartDate { get; set; }

        [XmlAttribute]
        public string ReportingPeriodYear { get; set; }

        [XmlAttribute]
        public int ReportingMemberState { get; set; }

        [XmlElement(IsNullable = true)]
        public int? VersionTypeId { get; set; }

        /// <summary>
        /// XmlSerializer finds this method by naming convention; when VersionTypeId is null the
        /// element is left out rather than written as nil.
        /// </summary>
        public bool ShouldSerializeVersionTypeId()
        {
            return VersionTypeId != null;
        }
    }
}
