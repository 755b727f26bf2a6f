/*
 * Lists private equity deal types, each with a display name, an AIFMDId code and an Id from 1 to
 * 10, and fills an object from that list by Id. Equals and GetHashCode ignore Id and use Name and
 * AIFMDId.
 */
using System.Linq;
using System;
namespace Quavivex.DataModelOld.Dictionaries
{
    [Serializable()]
    public class TransactionType : DataModelDictionaryBase
    {
        public static TransactionType[] TransactionTypes = new TransactionType[]
        {
            new TransactionType(){Name = "Acquisition capital", AIFMDId = "ACAP", Id = 1},
            new TransactionType(){Name = "Buyouts", AIFMDId = "BOUT", Id = 2},
            new TransactionType(){Name = "Consolidations (industry roll-ups)", AIFMDId = "CONS", Id = 3},
            new TransactionType(){Name = "Corporate Divestitures", AIFMDId = "CDIV", Id = 4},
            new TransactionType(){Name = "Employee Stock Ownership Plans", AIFMDId = "ESOP", Id = 5},
            new TransactionType(){Name = "Growth Capital", AIFMDId = "GCAP", Id = 6},
            new TransactionType(){Name="Recapitalisation", AIFMDId = "RCAP", Id = 7},
            new TransactionType(){Name="Shareholder Liquidity", AIFMDId = "SLIQ", Id = 8},
            new TransactionType(){Name = "Turnarounds", AIFMDId = "TURN", Id = 9},
            new TransactionType(){Name="Other transaction type", AIFMDId = "OTHR", Id=10}
        };

        public string AIFMDId { get; set; }

        protected bool Equals(TransactionType other)
        {
            return string.Equals(Name, other.Name) && string.Equals(AIFMDId, other.AIFMDId);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != this.GetType()) return false;
            return Equals((TransactionType)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Combines the same two fields that Equals compares, with null counting as 0 and
                // the multiply by 397 wrapping on overflow.
                return ((Name != null ? Name.GetHashCode() : 0) * 397) ^ (AIFMDId != null ? AIFMDId.GetHashCode() : 0);
            }
        }

        /// <summary>
        /// Copies Name, AIFMDId and Id from the entry with the matching Id. For example,
        /// Initialize(7) yields "Recapitalisation" with AIFMDId "RCAP". An Id outside 1 to 10
        /// returns and leaves the object unchanged.
        /// </summary>
        public override void Initialize(int id)
        {
            var source = TransactionTypes.FirstOrDefault(x => x.Id == id);
            if(source == null)
            {
                return;
            }

            Name = source.Name;
            AIFMDId = source.AIFMDId;
            Id = source.Id;
        }
    }
}
