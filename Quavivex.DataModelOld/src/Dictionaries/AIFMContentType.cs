/*
 * Holds three report content types in a static table and lets an instance fill itself from it by
 * Id through Initialize, which copies Name, AIFMDId and Id. Equality and hashing use Name and
 * AIFMDId together and ignore Id.
 */
namespace Quavivex.DataModelOld.Dictionaries
{
    using System;
    using System.Linq;

    /// <summary>
    /// The aifm content type.
    /// </summary>
    [Serializable]
    public class AIFMContentType : DataModelDictionaryBase
    {
        /// <summary>
        /// The aifm content types.
        /// </summary>
        public static AIFMContentType[] AIFMContentTypes = {
                                                             new AIFMContentType { Name = "24(1) reporting contents for all AIFs managed", AIFMDId = 1, Id = 1 },
                                                             new AIFMContentType { Name = "3(3) (d) reporting  contents for all AIFs managed", AIFMDId = 2, Id = 2 },  
                                                             new AIFMContentType { Name = "24(1) reporting contents for all AIFs marketed in the Member State", AIFMDId = 3, Id = 3 }
                                                           };

        /// <summary>
        /// Gets or sets the aifmd id.
        /// </summary>
        public int AIFMDId { get; set; }

        /// <inheritdoc />
        public override void Initialize(int id)
        {
            // A linear scan that keeps the first entry with a matching Id, so any Id outside 1 to
            // 3 yields null. The array is read as the static field holds it at the time of the
            // call.
            var item = AIFMContentTypes.FirstOrDefault(x => x.Id == id);
            if (item == null)
            {
                // Returns before any assignment, so an unknown Id leaves the instance unchanged.
                return;
            }

            this.Name = item.Name;
            this.AIFMDId = item.AIFMDId;
            this.Id = item.Id;
        }

        /// <inheritdoc />
        protected bool Equals(AIFMContentType other)
        {
            // Reached only after Equals(object) has ruled out null and other types, and
            // string.Equals treats two null Names as equal.
            return string.Equals(this.Name, other.Name) && this.AIFMDId == other.AIFMDId;
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != this.GetType())
            {
                return false;
            }

            return this.Equals((AIFMContentType)obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            unchecked
            {
                // Hashes the same two fields that Equals compares, so equal instances hash alike.
                // A null Name counts as 0, and unchecked lets the multiply by 397 wrap on overflow
                // instead of throwing.
                return ((this.Name != null ? this.Name.GetHashCode() : 0) * 397) ^ this.AIFMDId;
            }
        }
    }
}
