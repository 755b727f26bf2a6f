/*
 * Five-entry list of reporting obligation combinations, with Id and AIFMDId equal in every entry.
 * Initialize copies a listed entry into an existing instance. Equality and hashing go by Name plus
 * AIFMDId rather than the base Id, so a filled instance equals its shared entry.
 */
using Quavivex.DataModel.Dictionaries;
using System.Linq;

namespace Quavivex.DataModel
{
    public class AIFContentType : DataModelDictionaryBase
    {
        public static AIFContentType[] AIFContentTypes =
            {
                new AIFContentType
                {
                    Name = "24(1) reporting obligation",
                    AIFMDId = 1,
                    Id = 1
                },
                new AIFContentType
                {
                    Name = "24(1) + 24(2) reporting obligation",
                    AIFMDId = 2,
                    Id = 2
                },
                new AIFContentType
                {
                    Name = "3(3) (d) reporting obligation",
                    AIFMDId = 3,
                    Id = 3
                },
                new AIFContentType
                {
                    Name = "24(1) + 24(2) + 24(4) reporting obligation",
                    AIFMDId = 4,
                    Id = 4
                },
                new AIFContentType
                {
                    Name = "24(1) + 24(4) reporting obligation",
                    AIFMDId = 5,
                    Id = 5
                }
            };

        public int AIFMDId { get; set; }
        /// <summary>
        /// Fills Name, AIFMDId and Id from the entry with the given id. For an id outside 1 to 5 it
        /// returns at once, and the instance keeps its previous values.
        /// </summary>
        public override void Initialize(int id)
        {
            var obj = AIFContentTypes.FirstOrDefault(x => x.Id == id);
            if (obj == null)
                return;
            Name = obj.Name;
            AIFMDId = obj.AIFMDId;
            Id = obj.Id;
        }

        /// <summary>
        /// Both Name and AIFMDId must match. A fresh instance whose Initialize found no entry keeps
        /// a null Name, so it equals no listed entry.
        /// </summary>
        protected bool Equals(AIFContentType other)
        {
            return string.Equals(Name, other.Name) && AIFMDId == other.AIFMDId;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((AIFContentType)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Unchecked lets Name's hash times 397 wrap; a null Name contributes 0.
                return ((Name != null ? Name.GetHashCode() : 0) * 397)
                       ^ AIFMDId;
            }
        }
    }
}
