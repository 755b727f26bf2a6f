/*
 * Keeps a fixed table of six before/after content codes and fills an instance from it by Id in
 * Initialize, copying Name, AIFMDId and Id. Equality and the hash code depend only on AIFMDId and
 * require the exact same runtime type, so Name and Id play no part in comparisons.
 */
using System;
using System.Linq;

namespace Quavivex.DataModelOld.Dictionaries
{
    [Serializable]
    public class ReportingObligationChangeAIFMContentCode : DataModelDictionaryBase
    {
        public int AIFMDId { get; set; }

		/// <summary>
		/// An Id outside 1 to 6 matches nothing and leaves the instance unchanged; Initialize(4),
		/// for example, gives AIFMDId 4 and the Name starting "Before: 24(1) for all AIFs
		/// marketed".
		/// </summary>
		public override void Initialize(int id)
		{
		    var value = ReportingObligationChangeAIFMContentCodes.FirstOrDefault(x => x.Id == id);
		    if (value == null) return;
		    Name = value.Name;
            AIFMDId = value.AIFMDId;
            Id = value.Id;
		}

		protected bool Equals(ReportingObligationChangeAIFMContentCode other)
		{
			return AIFMDId == other.AIFMDId;
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			if (ReferenceEquals(this, obj)) return true;
			if (obj.GetType() != GetType()) return false;
			return Equals((ReportingObligationChangeAIFMContentCode) obj);
		}

		public override int GetHashCode()
		{
			return AIFMDId;
		}

        /// <summary>
        /// Each entry's Id equals its AIFMDId, so looking an entry up by Id and comparing by
        /// AIFMDId pick the same entry.
        /// </summary>
        public static ReportingObligationChangeAIFMContentCode[] ReportingObligationChangeAIFMContentCodes =
		{
            new ReportingObligationChangeAIFMContentCode() {Name = "Before: 24(1) for all AIFs managed; After: 3(3d) for all AIFs managed", AIFMDId = 1,Id = 1},
            new ReportingObligationChangeAIFMContentCode() {Name = "Before: 24(1) for all AIFs managed; After: 24(1) for all AIFs marketed in the Member State", AIFMDId = 2,Id = 2},
            new ReportingObligationChangeAIFMContentCode() {Name = "Before: 24(1) for all AIFs marketed in the Member State; After: 3(3d) for all AIFs managed", AIFMDId = 3,Id = 3},
            new ReportingObligationChangeAIFMContentCode() {Name = "Before: 24(1) for all AIFs marketed in the Member State; After: 24(1) for all AIFs managed", AIFMDId = 4,Id = 4},
            new ReportingObligationChangeAIFMContentCode() {Name = "Before: 3(3d) for all AIFs managed; After: 24(1) for all AIFs marketed in the Member State", AIFMDId = 5,Id = 5},
            new ReportingObligationChangeAIFMContentCode() {Name = "Before: 3(3d) for all AIFs managed; After: 24(1) for all AIFs managed", AIFMDId = 6,Id = 6},
        };
    }
}
