/*
 * Defines the reporting periods (quarters, half years, the year, a generic quarter and two periods
 * spanning three quarters), each with directive and US form codes, and groups them into lists for
 * each form. GetById and GetByAIFMDId return shared instances from AllReportingPeriods, or null
 * when there is no match, while Initialize copies an entry onto an existing object.
 */
using System;
using System.Linq;
using Newtonsoft.Json;

namespace Quavivex.DataModel.Dictionaries
{
    [Serializable]
    public class ReportingPeriodType : DataModelDictionaryBase
    {
        public static readonly ReportingPeriodType Q1 = new ReportingPeriodType
        {
            Name = "1st Quarter",
            AIFMDId = "Q1",
            Id = 1,
            FormPFId = "1"
        };
        public static readonly ReportingPeriodType Q2 = new ReportingPeriodType
        {
            Name = "2nd Quarter",
            AIFMDId = "Q2",
            Id = 2,
            FormPFId = "2"
        };
        public static readonly ReportingPeriodType Q3 = new ReportingPeriodType
        {
            Name = "3rd Quarter",
            AIFMDId = "Q3",
            Id = 3,
            FormPFId = "3"
        };
        public static readonly ReportingPeriodType Q4 = new ReportingPeriodType
        {
            Name = "4th Quarter",
            AIFMDId = "Q4",
            Id = 4,
            FormPFId = "4"
        };
        /// <summary>
        /// H1 and H2 have no FormPFId, so they appear only in the directive lists.
        /// </summary>
        public static readonly ReportingPeriodType H1 = new ReportingPeriodType
        {
            Name = "1st Half of a year",
            AIFMDId = "H1",
            Id = 5,
        };
        public static readonly ReportingPeriodType H2 = new ReportingPeriodType
        {
            Name = "2nd Half of a year",
            AIFMDId = "H2",
            Id = 6,
        };
        public static readonly ReportingPeriodType Y = new ReportingPeriodType
        {
            Name = "Year",
            AIFMDId = "Y1",
            Id = 7,
            FormPFId = "A"
        };
        public static readonly ReportingPeriodType Q = new ReportingPeriodType
        {
            Name = "Quarter",
            Id = 8,
            FormPFId = "Q"
        };
        public static readonly ReportingPeriodType X1 = new ReportingPeriodType
        {
            Name = "from 1st Quarter to 3rd Quarter",
            AIFMDId = "X1",
            Id = 8
        };
        public static readonly ReportingPeriodType X2 = new ReportingPeriodType
        {
            Name = "from 2nd quarter to 4th quarter",
            AIFMDId = "X2",
            Id = 9
        };

        /// <summary>
        /// These lists must follow the named instances, because static fields initialize in textual
        /// order. The US form list ends with Y, whose FormPFId is "A".
        /// </summary>
        public static ReportingPeriodType[] FormPFReportingPeriods = new[] { Q1 , Q2 , Q3 , Q4 , Y };
        public static ReportingPeriodType[] AIFMDReportingPeriods = new[] { Q1 , Q2 , Q3 , Q4 , H1, H2, Y };
        /// <summary>
        /// Places X1 and X2 among the quarters, X1 after Q2 and X2 after Q3, ahead of the half
        /// years and the year.
        /// </summary>
        public static ReportingPeriodType[] AIFMDReportingPeriods1_2      = new[] { Q1 , Q2 , X1, Q3,X2, Q4 , H1, H2, Y};
        public static ReportingPeriodType[] AllReportingPeriods  = new[] { Q1 , Q2 , Q3 , Q4 ,H1, H2, Y, X1, X2 };
        public static ReportingPeriodType[] Quarters  = new[] { Q1 , Q2 , Q3 , Q4 };
        /// <summary>
        /// Q appears only in this list, so the lookups over AllReportingPeriods never return it.
        /// </summary>
        public static ReportingPeriodType[] XsdFormPFReportingPeriods = new[] { Q, Y };

        /// <summary>
        /// Copies Id, Name and AIFMDId from the first match in AllReportingPeriods; for example, Id
        /// 5 gives H1's values. An unknown Id leaves the instance unchanged.
        /// </summary>
        public override void Initialize(int id)
        {
            var t = AllReportingPeriods.FirstOrDefault(x => x.Id == id);
            if (t == null) return;
            Id = t.Id;
            Name = t.Name;
            AIFMDId = t.AIFMDId;
        }

        /// <summary>
        /// Returns the first shared entry with the given Id, or null when there is none; for
        /// example, 7 returns Y.
        /// </summary>
        public static ReportingPeriodType GetById(int id)
        {
            var s = AllReportingPeriods.FirstOrDefault(x => x.Id == id);
            if (s == null) return null;
            return s;
        }

        /// <summary>
        /// Matches the code exactly, case included: "Y1" returns Y, while "y1" or "Q" return null.
        /// Every entry in AllReportingPeriods has an AIFMDId, so a null argument also returns null.
        /// </summary>
        public static ReportingPeriodType GetByAIFMDId(string id)
        {
            var s = AllReportingPeriods.FirstOrDefault(x => x.AIFMDId == id);
            if (s == null) return null;
            return s;
        }

        /// <summary>
        /// Id of the element in the AIFMD enumerated list
        /// </summary>
        public string AIFMDId { get; set; }

        /// <summary>
        /// Id of the element in the FormPF enumerated list
        /// </summary>
        public string FormPFId { get; set; }
    }
}
