/*
 * Three-entry list of content types in which Id and AIFMDId are the same number for every entry.
 * Equality and hashing use Name and AIFMDId instead of the base Id. So a fresh instance filled by
 * Initialize equals the matching shared entry even though it is a different object.
 */
using System;
using System.Linq;

namespace Quavivex.DataModel.Dictionaries
{
    [Serializable]
    public class AIFMContentType : DataModelDictionaryBase
    {
        public static AIFMContentType[] AIFMContentTypes =
            {
                new AIFMContentType
                {
                    Name = "24(1) reporting contents for all AIFs managed",
                    AIFMDId = 1,
                    Id = 1
                },
                new AIFMContentType
                {
                    Name = "3(3) (d) reporting  contents for all AIFs managed",
                    AIFMDId = 2,
                    Id = 2
                },
                new AIFMContentType
                {
                    Name = "24(1) reporting contents for all AIFs marketed in the Member State",
                    AIFMDId = 3,
                    Id = 3
                }
            };

        public int AIFMDId { get; set; }
        /// <summary>
        /// Copies Name, AIFMDId and Id from the entry with that id; an unknown id returns early and
        /// leaves every property as it was.
        /// </summary>
        public override void Initialize(int id)
        {
            var obj = AIFMContentTypes.FirstOrDefault(x => x.Id == id);
            if (obj == null)
                return;
            Name = obj.Name;
            AIFMDId = obj.AIFMDId;
            Id = obj.Id;
        }

        protected bool Equals(AIFMContentType other)
        {
            return string.Equals(Name, other.Name) && AIFMDId == other.AIFMDId;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((AIFMContentType) obj);
        }

        public override int GetHashCode()
        {
            // Name hash times 397, XOR AIFMDId. Unchecked lets the multiplication wrap instead of
            // throwing, and a null Name counts as 0.
            unchecked
            {
                return ((Name != null ? Name.GetHashCode() : 0) * 397)
                       ^ AIFMDId;
            }
        }
    }
}
