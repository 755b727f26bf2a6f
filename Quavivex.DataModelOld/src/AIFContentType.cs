/*
 * Holds a fixed table of five reporting-obligation content types and lets an instance copy its
 * values from that table by Id. Equality and hashing look only at Name and AIFMDId, so the
 * inherited Id does not take part in comparisons.
 */
using System;
using Quavivex.DataModelOld.Dictionaries;
using System.Linq;
using System.Xml.Serialization;
using Quavivex.DataModelOld.Dictionaries;

namespace Quavivex.DataModelOld
{
    public class AIFContentType : DataModelDictionaryBase
    {
        public static AIFContentType[] AIFContentTypes = new[]
                                                             {
            new AIFContentType { Name = "24(1) reporting obligation", AIFMDId = 1, Id = 1 },
            new AIFContentType { Name = "24(1) + 24(2) reporting obligation", AIFMDId = 2, Id = 2 },
            new AIFContentType { Name = "3(3) (d) reporting obligation", AIFMDId = 3, Id = 3 },
            new AIFContentType { Name = "24(1) + 24(2) + 24(4) reporting obligation", AIFMDId = 4 , Id = 4},
            new AIFContentType { Name = "24(1) + 24(4) reporting obligation", AIFMDId = 5, Id = 5 },
                                                             };

        public int AIFMDId { get; set; }

        public override void Initialize(int id)
        {
            // For an unknown id such as 9 the lookup gives null and the instance keeps its current
            // values instead of being cleared.
            var value = AIFContentTypes.FirstOrDefault(x => x.Id == id);

            if (value == null)
            {
                return;
            }

            Name = value.Name;
            AIFMDId = value.AIFMDId;
            Id = value.Id;
        }

        protected bool Equals(AIFContentType other)
        {
            return string.Equals(Name, other.Name) && AIFMDId == other.AIFMDId;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Exact runtime type check, so an instance of a subclass never equals a plain
            // AIFContentType.
            if (obj.GetType() != GetType()) return false;
            return Equals((AIFContentType)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // A null Name contributes 0; unchecked lets the multiply by 397 wrap instead of
                // throwing when the build checks overflow.
                return ((Name != null ? Name.GetHashCode() : 0) * 397) ^ AIFMDId;
            }
        }
    }
}
