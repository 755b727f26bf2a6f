/*
 * The root object of an older report file, gathering the firm, related persons, funds, aggregate
 * hedge fund data and signatures. It holds no logic, and nothing here sets a member, so whoever
 * fills it decides which parts are present.
 */
using System;
using Quavivex.DataModelOld.Dictionaries;

namespace Quavivex.DataModelOld
{
    /// <summary>
    /// The root of an old report file, with the data members of the data model's FormPFFiling.
    /// </summary>
    [Serializable]
    public class FormPFFiling
    {
        public FilingType FilingType { get; set; }

        public DateTime? ReportingPeriodEndDate { get; set; }

        public FirmInfo FirmInfo { get; set; }

        public RelatedPerson[] RelatedPersons { get; set; }

        public AssetsFund[] AssetsFunds { get; set; }

        public QuestionComment[] QuestionComments { get; set; }

        public PrivateFund[] Funds { get; set; }

        public SubAssetClassExposure[] SubAssetClassAggregateHedgeFundExposures { get; set; }

        public AssetClassTurnover[] AssetClassesAggregateHedgeFundTurnover { get; set; }

        public GeoExposure[] GeoAggregateHedgeFundExposures { get; set; }

        /// <summary>
        /// Nullable, so an unanswered question stays distinct from an answered No.
        /// </summary>
        public bool? IsSingleHedgeFundAdvisor { get; set; }

        public Signature MainSignature { get; set; }

        public Signature[] RelatedPersonSignatures { get; set; }
    }
}
