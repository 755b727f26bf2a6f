/*
 * Lists six codes for changes in a manager's reporting content, each pairing one of three labels
 * as Before with one of the other two as After. Initialize copies an entry onto another object by
 * Id and leaves it unchanged when the Id is not in 1 to 6. Equality and hashing follow AIFMDId
 * alone, which equals Id in every row, so a copied object equals its table entry.
 */
using System;
using System.Linq;

namespace Quavivex.DataModel.Dictionaries
{
    [Serializable]
    public class ReportingObligationChangeAIFMContentCode : DataModelDictionaryBase
    {
        public static ReportingObligationChangeAIFMContentCode[] ReportingObligationChangeAIFMContentCodes =
            new ReportingObligationChangeAIFMContentCode[]
        {
            new ReportingObligationChangeAIFMContentCode{Name = "Before: 24(1) for all AIFs managed; After: 3(3d) for all AIFs managed", AIFMDId = 1, Id = 1},
            new ReportingObligationChangeAIFMContentCode{Name = "Before: 24(1) for all AIFs managed; After: 24(1) for all AIFs marketed in the Member State", AIFMDId = 2, Id = 2},
            new ReportingObligationChangeAIFMContentCode{Name = "Before: 24(1) for all AIFs marketed in the Member State; After: 3(3d) for all AIFs managed", AIFMDId = 3, Id = 3},
            new ReportingObligationChangeAIFMContentCode{Name = "Before: 24(1) for all AIFs marketed in the Member State; After: 24(1) for all AIFs managed", AIFMDId = 4, Id = 4},
            new ReportingObligationChangeAIFMContentCode{Name = "Before: 3(3d) for all AIFs managed; After: 24(1) for all AIFs marketed in the Member State", AIFMDId = 5, Id = 5},
            new ReportingObligationChangeAIFMContentCode{Name = "Before: 3(3d) for all AIFs managed; After: 24(1) for all AIFs managed", AIFMDId = 6, Id = 6},
        };

        public int AIFMDId { get; set; }

        /// <summary>
        /// Copies Name, AIFMDId and Id together. For example, Initialize(5) yields AIFMDId 5 and
        /// the name whose Before part is 3(3d) for all AIFs managed.
        /// </summary>
        public override void Initialize(int id)
        {
            var roc = ReportingObligationChangeAIFMContentCodes.FirstOrDefault(x => x.Id == id);

            if (roc == null)
                return;

            Name = roc.Name;
            AIFMDId = roc.AIFMDId;
            Id = roc.Id;
        }

        protected bool Equals(ReportingObligationChangeAIFMContentCode other)
        {
            return AIFMDId == other.AIFMDId;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires the exact runtime type, then compares AIFMDId only, ignoring Name and Id.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((ReportingObligationChangeAIFMContentCode) obj);
        }

        public override int GetHashCode()
        {
            return AIFMDId;
        }

    }
}
