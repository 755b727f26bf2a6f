/*
 * Lists 25 codes describing how a fund's reporting content changed, each a Before/After pair of
 * article labels, and lets Initialize copy an entry onto another object by Id. Equality and
 * hashing use only AIFMDId, so a copied object equals its table entry. An unknown Id leaves the
 * object unchanged.
 */
using System;
using System.Linq;

namespace Quavivex.DataModel.Dictionaries
{
    [Serializable]
    public class ReportingObligationChangeAIFContentCode : DataModelDictionaryBase
    {
        /// <summary>
        /// Rows 1 to 20 pair each of five content labels as Before with each of the other four as
        /// After, grouped by the Before label. Rows 21 to 25 have Before N/A with each of the five
        /// labels as After. Every row has Id equal to AIFMDId. The field is not readonly, so
        /// assigning a new array replaces the table for all later Initialize calls.
        /// </summary>
        public static ReportingObligationChangeAIFContentCode[] ReportingObligationChangeAIFContentCodes = new ReportingObligationChangeAIFContentCode[]
        {
            new ReportingObligationChangeAIFContentCode{Name = "Before: 24(1)+(2)+(4); After: 24(1)+(2)", AIFMDId = 1, Id = 1},
            new ReportingObligationChangeAIFContentCode{Name = "Before: 24(1)+(2)+(4); After: 24(1)", AIFMDId = 2, Id = 2},
            new ReportingObligationChangeAIFContentCode{Name = "Before: 24(1)+(2)+(4); After: 3(3d)", AIFMDId = 3, Id = 3},
            new ReportingObligationChangeAIFContentCode{Name = "Before: 24(1)+(2)+(4); After: 24(1)+(4)", AIFMDId = 4, Id = 4},
            new ReportingObligationChangeAIFContentCode{Name = "Before: 24(1)+(2); After: 24(1)+(2)+(4)", AIFMDId = 5, Id = 5},
            new ReportingObligationChangeAIFContentCode{Name = "Before: 24(1)+(2); After: 24(1)", AIFMDId = 6, Id = 6},
            new ReportingObligationChangeAIFContentCode{Name = "Before: 24(1)+(2); After: 3(3d)", AIFMDId = 7, Id = 7},
            new ReportingObligationChangeAIFContentCode{Name = "Before: 24(1)+(2); After: 24(1)+(4)", AIFMDId = 8, Id = 8},
            new ReportingObligationChangeAIFContentCode{Name = "Before: 24(1); After: 24(1)+(2)+(4)", AIFMDId = 9, Id = 9},
            new ReportingObligationChangeAIFContentCode{Name = "Before: 24(1); After: 24(1)+(2)", AIFMDId = 10, Id = 10},
            new ReportingObligationChangeAIFContentCode{Name = "Before: 24(1); After: 3(3d)", AIFMDId = 11, Id = 11},
            new ReportingObligationChangeAIFContentCode{Name = "Before: 24(1); After: 24(1)+(4)", AIFMDId = 12, Id = 12},
            new ReportingObligationChangeAIFContentCode{Name = "Before: 3(3d); After: 24(1)+(2)+(4)", AIFMDId = 13, Id = 13},
            new ReportingObligationChangeAIFContentCode{Name = "Before: 3(3d); After: 24(1)+(2)", AIFMDId = 14, Id = 14},
            new ReportingObligationChangeAIFContentCode{Name = "Before: 3(3d); After: 24(1)", AIFMDId = 15, Id = 15},
            new ReportingObligationChangeAIFContentCode{Name = "Before: 3(3d); After: 24(1)+(4)", AIFMDId = 16, Id = 16},
            new ReportingObligationChangeAIFContentCode{Name = "Before: 24(1)+(4); After: 24(1)+(2)+(4)", AIFMDId = 17, Id = 17},
            new ReportingObligationChangeAIFContentCode{Name = "Before: 24(1)+(4); After: 24(1)+(2)", AIFMDId = 18, Id = 18},
            new ReportingObligationChangeAIFContentCode{Name = "Before: 24(1)+(4); After: 24(1)", AIFMDId = 19, Id = 19},
            new ReportingObligationChangeAIFContentCode{Name = "Before: 24(1)+(4); After: 3(3d)", AIFMDId = 20, Id = 20},
            new ReportingObligationChangeAIFContentCode{Name = "Before: N/A; After: 24(1)+(2)+(4)", AIFMDId = 21, Id = 21},
            new ReportingObligationChangeAIFContentCode{Name = "Before: N/A; After: 24(1)+(2)", AIFMDId = 22, Id = 22},
            new ReportingObligationChangeAIFContentCode{Name = "Before: N/A; After: 24(1)", AIFMDId = 23, Id = 23},
            new ReportingObligationChangeAIFContentCode{Name = "Before: N/A; After: 3(3d)", AIFMDId = 24, Id = 24},
            new ReportingObligationChangeAIFContentCode{Name = "Before: N/A; After: 24(1)+(4)", AIFMDId = 25, Id = 25},
        };

        /// <summary>
        /// The only value Equals and GetHashCode look at; keep it unchanged while the object sits
        /// in a hash-based collection.
        /// </summary>
        public int AIFMDId { get; set; }

        /// <summary>
        /// Example: Initialize(14) sets Name "Before: 3(3d); After: 24(1)+(2)", AIFMDId 14 and Id
        /// 14. Initialize(26) finds nothing and returns without touching any property.
        /// </summary>
        public override void Initialize(int id)
        {
            var roc = ReportingObligationChangeAIFContentCodes.FirstOrDefault(x => x.Id == id);

            if (roc == null)
                return;

            Name = roc.Name;
            AIFMDId = roc.AIFMDId;
            Id = roc.Id;
        }
        

        /// <summary>
        /// Ignores Id and Name, so an object whose Name was edited still equals the table entry
        /// with the same AIFMDId. It assumes other is non-null, which the public overload
        /// guarantees.
        /// </summary>
        protected bool Equals(ReportingObligationChangeAIFContentCode other)
        {
            return AIFMDId == other.AIFMDId;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires an exact runtime type match, so derived-class instances never compare equal
            // to this type.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((ReportingObligationChangeAIFContentCode) obj);
        }

        public override int GetHashCode()
        {
            return AIFMDId;
        }

    }
}
