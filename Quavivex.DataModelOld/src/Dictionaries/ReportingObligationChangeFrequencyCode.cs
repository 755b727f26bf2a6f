/*
 * Keeps a fixed table of nine reporting frequency changes, each with a two-letter string AIFMDId,
 * and fills an instance from it by its numeric Id in Initialize. Equality and hashing rest on that
 * string alone, so Id 1 and AIFMDId "YH" identify the same entry in two different ways.
 */
using System;
using System.Linq;

namespace Quavivex.DataModelOld.Dictionaries
{
    [Serializable]
    public class ReportingObligationChangeFrequencyCode : DataModelDictionaryBase
    {
        /// <summary>
        /// Two letters, the frequency before and then after, as the Names show: Y is yearly, H half
        /// yearly, Q quarterly and N is N/A. For example, "QH" is quarterly to half yearly.
        /// </summary>
        public string AIFMDId { get; set; }

		public override void Initialize(int id)
		{
		    var value = ReportingObligationChangeFrequencyCodes.FirstOrDefault(x => x.Id == id);
		    if (value == null) return;
		    Name = value.Name;
            AIFMDId = value.AIFMDId;
            Id = value.Id;
		}

		protected bool Equals(ReportingObligationChangeFrequencyCode other)
		{
			// The static string.Equals compares ordinally and case-sensitively, and it treats two
			// null codes as equal.
			return string.Equals(AIFMDId, other.AIFMDId);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			if (ReferenceEquals(this, obj)) return true;
			if (obj.GetType() != GetType()) return false;
			return Equals((ReportingObligationChangeFrequencyCode) obj);
		}

		public override int GetHashCode()
		{
			// A null code hashes to 0, which matches the case where Equals treats two nulls as
			// equal.
			return AIFMDId != null ? AIFMDId.GetHashCode() : 0;
		}

        public static ReportingObligationChangeFrequencyCode[] ReportingObligationChangeFrequencyCodes =
		{
            new ReportingObligationChangeFrequencyCode() {Name = "Before: Yearly; After: Half yearly", AIFMDId = "YH",Id = 1},
            new ReportingObligationChangeFrequencyCode() {Name = "Before: Yearly; After: Quarterly", AIFMDId = "YQ",Id = 2},
            new ReportingObligationChangeFrequencyCode() {Name = "Before: Half yearly; After: Yearly", AIFMDId = "HY",Id = 3},
            new ReportingObligationChangeFrequencyCode() {Name = "Before: Half yearly; After: Quarterly", AIFMDId = "HQ",Id = 4},
            new ReportingObligationChangeFrequencyCode() {Name = "Before: Quarterly; After: Yearly", AIFMDId = "QY",Id = 5},
            new ReportingObligationChangeFrequencyCode() {Name = "Before: Quarterly; After: Half yearly", AIFMDId = "QH",Id = 6},
            new ReportingObligationChangeFrequencyCode() {Name = "Before: N/A; After: Quarterly", AIFMDId = "NQ",Id = 7},
            new ReportingObligationChangeFrequencyCode() {Name = "Before: N/A; After: Half yearly", AIFMDId = "NH",Id = 8},
            new ReportingObligationChangeFrequencyCode() {Name = "Before: N/A; After: Yearly", AIFMDId = "NY",Id = 9},
        };
    }
}
