/*
 * Defines the bands for the share of a strategy given to high-frequency trading, from 0% to 100%
 * or more, as shared static instances. Each band's Id, Form PF code and AIFMD code carry the same
 * number, with the codes stored as strings. Initialize copies a band from AllAllocations into the
 * current object by id, and equality ignores Id.
 */
using System;
using System.Linq;
using Newtonsoft.Json;

namespace Quavivex.DataModel.Dictionaries
{
    [Serializable]
    public class HFTStrategyAllocation : DataModelDictionaryBase
    {
        /// <summary>
        /// Id 0 is a real entry here, so Initialize(0) copies this band rather than finding
        /// nothing.
        /// </summary>
        public static readonly HFTStrategyAllocation None = new HFTStrategyAllocation
        {
            Name = "0%",
            FormPFId = "0",
            AIFMDId = "0",
            Id = 0
        };

        public static readonly HFTStrategyAllocation PercentLessThan10 = new HFTStrategyAllocation
        {
            Name = "less than 10%",
            FormPFId = "1",
            AIFMDId = "1",
            Id = 1
        };

        public static readonly HFTStrategyAllocation Percent10To25 = new HFTStrategyAllocation
        {
            Name = "10-25%",
            FormPFId = "2",
            AIFMDId = "2",
            Id = 2
        };

        public static readonly HFTStrategyAllocation Percent26To50 = new HFTStrategyAllocation
        {
            Name = "26-50%",
            FormPFId = "3",
            AIFMDId = "3",
            Id = 3
        };

        public static readonly HFTStrategyAllocation Percent51To75 = new HFTStrategyAllocation
        {
            Name = "51-75%",
            FormPFId = "4",
            AIFMDId = "4",
            Id = 4
        };

        public static readonly HFTStrategyAllocation Percent76To99 = new HFTStrategyAllocation
        {
            Name = "76-99%",
            FormPFId = "5",
            AIFMDId = "5",
            Id = 5
        };

        public static readonly HFTStrategyAllocation Percent100OrMore = new HFTStrategyAllocation
        {
            Name = "100% or more",
            FormPFId = "6",
            AIFMDId = "6",
            Id = 6
        };

        /// <summary>
        /// Bands are ordered from lowest to highest, so each band's array index equals its Id.
        /// Initialize still matches on Id, not on position.
        /// </summary>
        public static HFTStrategyAllocation[] AllAllocations = new[]
        {
            None,
            PercentLessThan10,
            Percent10To25,
            Percent26To50,
            Percent51To75,
            Percent76To99,
            Percent100OrMore
        };

        public string FormPFId { get; set; }
        public string AIFMDId { get; set; }

        /// <summary>
        /// Valid ids are 0 to 6. For example, Initialize(4) sets Name "51-75%" and both codes to
        /// "4", while Initialize(7) returns with no change.
        /// </summary>
        public override void Initialize(int id)
        {
            var item = AllAllocations
                .FirstOrDefault(x => x.Id == id);

            if (item == null)
                return;

            Name = item.Name;
            FormPFId = item.FormPFId;
            AIFMDId = item.AIFMDId;
            Id = item.Id;
        }

        /// <summary>
        /// The band labels and codes decide equality, not Id, so an object built with the same
        /// strings but another Id still equals the entry.
        /// </summary>
        protected bool Equals(HFTStrategyAllocation other)
        {
            return string.Equals(Name, other.Name) && string.Equals(FormPFId, other.FormPFId) && string.Equals(AIFMDId, other.AIFMDId);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((HFTStrategyAllocation) obj);
        }

        /// <summary>
        /// Folds in the name, then the Form PF code, then the AIFMD code, multiplying by 397 before
        /// each XOR. A null counts as 0.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = (Name != null ? Name.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (FormPFId != null ? FormPFId.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (AIFMDId != null ? AIFMDId.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
