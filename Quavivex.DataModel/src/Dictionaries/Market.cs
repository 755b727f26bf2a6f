/*
 * Extends the base dictionary entry with a venue code and OTC flag, and resolves entries by id
 * against the static Markets array. Equality and hashing
 * compare MIC, Name and IsOTC but not Id.
 */
using System;
using System.Linq;


namespace Quavivex.DataModel.Dictionaries
{
    [Serializable]
    public partial class Market : DataModelDictionaryBase
    {
        public string MIC { get; set; }

        public override void Initialize(int id)
        {
            // An unknown id leaves this instance unchanged, with no error.
            Market m = Markets.FirstOrDefault(md => md.Id == id);
            if(m == null) return;

            Name = m.Name;
            Id = m.Id;
            MIC = m.MIC;
            IsOTC = m.IsOTC;
        }
        public static bool IsNullOrNoMoreMarket(Market m)
        {
            // A null MIC, or a MIC exactly equal to "NOT" (compared case-sensitively), counts as
            // no longer existing.
            return IsNullOrEmpty(m) || m.MIC == null || (m.MIC.Equals("NOT"));
        }

        public bool IsOTC { get; set; }
        
        /// <summary>
        /// Unlike Initialize, an unknown id throws, and the shared instance itself is returned
        /// rather than a copy.
        /// </summary>
        public static Market GetById(int id)
        {
            Market m = Markets.FirstOrDefault(md => md.Id == id);
            if (m == null)
            {
                throw new ApplicationException(string.Format("Market with id {0} not found", id));
            }
            return m;
        }

        protected bool Equals(Market other)
        {
            return string.Equals(MIC, other.MIC) && string.Equals(Name, other.Name) && IsOTC.Equals(other.IsOTC);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // This exact-type check means an instance of a subclass never equals a Market.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((Market) obj);
        }

        /// <summary>
        /// Uses the same three fields as Equals, so markets that compare equal hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = (MIC != null ? MIC.GetHashCode() : 0);
            hashCode = (hashCode*397) ^ (Name != null ? Name.GetHashCode() : 0);
            hashCode = (hashCode*397) ^ IsOTC.GetHashCode();
            return hashCode;
        }

        
    }
}
