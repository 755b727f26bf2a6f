/*
 * Lists the private equity transaction types reportable under the directive, each with a name, a
 * four-letter directive code and an Id. Initialize copies an entry's fields onto an existing
 * instance by Id, and Equals and GetHashCode work by name and code, ignoring Id.
 */
using System;
using System.Linq;
using Newtonsoft.Json;

namespace Quavivex.DataModel.Dictionaries
{
    [Serializable]
    public class TransactionType : DataModelDictionaryBase
    {
        /// <summary>
        /// Id of the element in the AIFMD enumerated list
        /// </summary>
        public string AIFMDId { get; set; }

        /// <summary>
        /// Uses ordinal, null-safe comparison of Name and AIFMDId only, so entries differing only
        /// in Id are equal.
        /// </summary>
        protected bool Equals(TransactionType other)
        {
            return string.Equals(Name, other.Name) && string.Equals(AIFMDId, other.AIFMDId);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact runtime type must match, so instances of derived classes never compare
            // equal to a plain TransactionType.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((TransactionType) obj);
        }
        /// <summary>
        /// Hashes the same two fields as Equals: Name's hash times 397, XORed with the code's hash.
        /// A null field counts as 0, and overflow wraps instead of throwing.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                return ((Name != null ? Name.GetHashCode() : 0)*397) ^ (AIFMDId != null ? AIFMDId.GetHashCode() : 0);
            }
        }

        /// <summary>
        /// Ids run 1 to 10 in array order. The entries are built inline with no named fields, so
        /// they are reached only through this array.
        /// </summary>
        public static TransactionType[] TransactionTypes = new[]
        {
            new TransactionType
            {
                Name = "Acquisition capital", 
                AIFMDId = "ACAP", 
                Id = 1
            },
            new TransactionType
            {
                Name = "Buyouts", 
                AIFMDId = "BOUT", 
                Id = 2
            },
            new TransactionType
            {
                Name = "Consolidations (industry roll-ups)", 
                AIFMDId = "CONS", 
                Id = 3
            },
            new TransactionType
            {
                Name = "Corporate Divestitures", 
                AIFMDId = "CDIV", 
                Id = 4
            },
            new TransactionType
            {
                Name = "Employee Stock Ownership Plans", 
                AIFMDId = "ESOP", 
                Id = 5
            },
            new TransactionType
            {
                Name = "Growth Capital", 
                AIFMDId = "GCAP", 
                Id = 6
            },
            new TransactionType
            {
                Name = "Recapitalisation", 
                AIFMDId = "RCAP", 
                Id = 7
            },
            new TransactionType
            {
                Name = "Shareholder Liquidity", 
                AIFMDId = "SLIQ", 
                Id = 8
            },
            new TransactionType
            {
                Name = "Turnarounds", 
                AIFMDId = "TURN", 
                Id = 9
            },
            new TransactionType
            {
                Name = "Other transaction type", 
                AIFMDId = "OTHR", 
                Id = 10
            }
        };

        /// <summary>
        /// A linear search for the first entry with the given Id. An unknown Id, such as 0 or 11,
        /// returns with the instance unchanged; otherwise name, code and Id are copied.
        /// </summary>
        public override void Initialize(int id)
        {
            var t = TransactionTypes.FirstOrDefault(x => x.Id == id);
            if (t == null) return;
            Name = t.Name;
            AIFMDId = t.AIFMDId;
            Id = t.Id;
        }
    }
}
