/*
 * Lists nine reporting frequency changes, each with a readable name, an integer Id used for lookup
 * and a two-letter string AIFMDId used for equality and hashing. Initialize copies an entry onto
 * another object by Id and leaves it unchanged when no Id matches.
 */
using System;
using System.Linq;

namespace Quavivex.DataModel.Dictionaries
{
    [Serializable]
    public class ReportingObligationChangeFrequencyCode : DataModelDictionaryBase
    {
        /// <summary>
        /// Each AIFMDId is the Before letter followed by the After letter, with Y for yearly, H for
        /// half yearly, Q for quarterly and N for N/A. For example, "QH" is Id 6, quarterly to half
        /// yearly.
        /// </summary>
        public static ReportingObligationChangeFrequencyCode[] ReportingObligationChangeFrequencyCodes =
        new ReportingObligationChangeFrequencyCode[]
        {
            new ReportingObligationChangeFrequencyCode{Name = "Before: Yearly; After: Half yearly", AIFMDId = "YH", Id = 1},
            new ReportingObligationChangeFrequencyCode{Name = "Before: Yearly; After: Quarterly", AIFMDId = "YQ", Id = 2},
            new ReportingObligationChangeFrequencyCode{Name = "Before: Half yearly; After: Yearly", AIFMDId = "HY", Id = 3},
            new ReportingObligationChangeFrequencyCode{Name = "Before: Half yearly; After: Quarterly", AIFMDId = "HQ",Id=4},
            new ReportingObligationChangeFrequencyCode{Name = "Before: Quarterly; After: Yearly", AIFMDId = "QY", Id=5},
            new ReportingObligationChangeFrequencyCode{Name = "Before: Quarterly; After: Half yearly", AIFMDId = "QH", Id=6},
            new ReportingObligationChangeFrequencyCode{Name = "Before: N/A; After: Quarterly", AIFMDId = "NQ", Id=7},
            new ReportingObligationChangeFrequencyCode{Name = "Before: N/A; After: Half yearly", AIFMDId = "NH", Id=8},
            new ReportingObligationChangeFrequencyCode{Name = "Before: N/A; After: Yearly", AIFMDId = "NY", Id=9},
        };

        public string AIFMDId { get; set; }

        public override void Initialize(int id)
        {
            var roc = ReportingObligationChangeFrequencyCodes.FirstOrDefault(x => x.Id == id);

            if (roc == null)
                return;

            Name = roc.Name;
            AIFMDId = roc.AIFMDId;
            Id = roc.Id;
        }

        protected bool Equals(ReportingObligationChangeFrequencyCode other)
        {
            // Static string.Equals compares ordinally and case-sensitively and accepts nulls, so
            // "yh" does not equal "YH", while two objects whose AIFMDId is null are equal.
            return string.Equals(AIFMDId, other.AIFMDId);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != this.GetType()) return false;
            return Equals((ReportingObligationChangeFrequencyCode) obj);
        }

        public override int GetHashCode()
        {
            // A null AIFMDId hashes to 0, which matches the null-equals-null case in Equals.
            return (AIFMDId != null ? AIFMDId.GetHashCode() : 0);
        }
    }
}
