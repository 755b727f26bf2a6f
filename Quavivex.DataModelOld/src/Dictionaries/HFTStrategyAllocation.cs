/*
 * Percentage bands for high-frequency trading strategy allocation, from 0% to 100% or more, with
 * the same code for both reports. Initialize copies a band by id from AllAllocations, and equality
 * compares the name and both codes.
 */
using System;
using System.Linq;

namespace Quavivex.DataModelOld.Dictionaries
{
    [Serializable]
    public class HFTStrategyAllocation : DataModelDictionaryBase
    {
        /// <summary>
        /// Each band uses one digit for FormPFId, AIFMDId and Id alike; for example, Percent26To50
        /// is Id 3 with both codes "3".
        /// </summary>
        public static readonly HFTStrategyAllocation None = new HFTStrategyAllocation() { Name = "0%", FormPFId = "0", AIFMDId = "0", Id = 0 };
        public static readonly HFTStrategyAllocation PercentLessThan10 = new HFTStrategyAllocation() { Name = "less than 10%", FormPFId = "1", AIFMDId = "1", Id = 1 };
        public static readonly HFTStrategyAllocation Percent10To25 = new HFTStrategyAllocation() { Name = "10-25%", FormPFId = "2", AIFMDId = "2", Id = 2 };
        public static readonly HFTStrategyAllocation Percent26To50 = new HFTStrategyAllocation() { Name = "26-50%", FormPFId = "3", AIFMDId = "3", Id = 3 };
        public static readonly HFTStrategyAllocation Percent51To75 = new HFTStrategyAllocation() { Name = "51-75%", FormPFId = "4", AIFMDId = "4", Id = 4 };
        public static readonly HFTStrategyAllocation Percent76To99 = new HFTStrategyAllocation() { Name = "76-99%", FormPFId = "5", AIFMDId = "5", Id = 5 };
        public static readonly HFTStrategyAllocation Percent100OrMore = new HFTStrategyAllocation() { Name = "100% or more", FormPFId = "6", AIFMDId = "6", Id = 6 };

        /// <summary>
        /// Ordered by band, so each entry's index in this array equals its Id.
        /// </summary>
        public static HFTStrategyAllocation[] AllAllocations = new HFTStrategyAllocation[]
            {
                None,
                PercentLessThan10,
                Percent10To25,
                Percent26To50,
                Percent51To75,
                Percent76To99,
                Percent100OrMore
            };

        private string _formPFId;
        public string FormPFId { get { return _formPFId; } set { _formPFId = value; } }

        private string _aifmdId;
        public string AIFMDId { get { return _aifmdId; } set { _aifmdId = value; } }

        public override void Initialize(int id)
        {
            HFTStrategyAllocation hftsa;
            // Ids 0 to 6 match, so Initialize(0) loads None, while 7 or -1 leaves the instance
            // unchanged.
            hftsa = AllAllocations.FirstOrDefault(x => x.Id == id);
            if (hftsa == null)
                return;

            Name = hftsa.Name;
            FormPFId = hftsa.FormPFId;
            AIFMDId = hftsa.AIFMDId;
            Id = hftsa.Id;
        }

        protected bool Equals(HFTStrategyAllocation other)
        {
            // Id is not compared; since the codes are the Id written as text, matching codes
            // already imply the same band.
            return String.Equals(Name, other.Name) && String.Equals(FormPFId, other.FormPFId) && String.Equals(AIFMDId, other.AIFMDId);
        }

        /// <summary>
        /// A subclass instance never equals a base instance, because GetType must match exactly.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((HFTStrategyAllocation)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Name hash times 397, XOR the FormPFId hash, times 397 again, XOR the AIFMDId
                // hash; nulls count as 0 and overflow wraps under unchecked.
                int hashCode = (Name != null ? Name.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (FormPFId != null ? FormPFId.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (AIFMDId != null ? AIFMDId.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
