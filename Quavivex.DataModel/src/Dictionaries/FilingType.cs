/*
 * Defines the fixed filing types as shared static instances carrying Form PF and AIFMD codes, with
 * one array per regime; the AIFMD array holds the two entries that have an AIFMD code. Initialize
 * copies a matching entry into the current object, while GetById hands back the shared entry
 * itself. Both search the Form PF list first and then the AIFMD list. Equality and hashing use the
 * name and both codes, not Id.
 */
using System;
using System.Linq;
using Newtonsoft.Json;

namespace Quavivex.DataModel.Dictionaries
{
    [Serializable]
    public class FilingType : DataModelDictionaryBase
    {
        public static readonly FilingType Initial = new FilingType
        {
            Name = "Initial Filing",
            FormPFId = "PF-INIT",
            AIFMDId = "INIT",
            Id = 1
        };

        public static readonly FilingType Amendment = new FilingType
        {
            Name = "Amendment Filing",
            FormPFId = "PF-AMEND",
            AIFMDId = "AMND",
            Id = 2
        };

        public static readonly FilingType Update = new FilingType
        {
            Name = "Updating Filing",
            FormPFId = "PF-UPDATING",
            Id = 3
        };

        public static readonly FilingType Transition = new FilingType
        {
            Name = "Transition Filing",
            FormPFId = "PF-TRANS",
            Id = 4
        };

        public static readonly FilingType Final = new FilingType
        {
            Name = "Final Filing",
            FormPFId = "PF-FINAL",
            Id = 5
        };

        public static FilingType[] FormPFFilingTypes = new[]
        {
            Initial,
            Amendment,
            Update,
            Transition,
            Final
        };

        public static FilingType[] AIFMDFilingTypes = new[]
        {
            Initial,
            Amendment
        };

        /// <summary>
        /// An id found in neither list returns early and leaves every field as it was. For Update,
        /// Transition and Final the copied AIFMDId is null.
        /// </summary>
        public override void Initialize(int id)
        {
            var item = FormPFFilingTypes
                .FirstOrDefault(x => x.Id == id);

            if (item == null)
            {
                item = AIFMDFilingTypes
                    .FirstOrDefault(x => x.Id == id);

                if (item == null) return;
            }

            Id = item.Id;
            Name = item.Name;
            FormPFId = item.FormPFId;
            AIFMDId = item.AIFMDId;
        }

        /// <summary>
        /// Returns the shared static instance, not a copy, so setting its properties changes that
        /// entry for every user. An unknown id gives null; for example, GetById(6) returns null.
        /// </summary>
        public static FilingType GetById(int id)
        {
            var item = FormPFFilingTypes
                .FirstOrDefault(x => x.Id == id);

            if (item == null)
            {
                item = AIFMDFilingTypes
                    .FirstOrDefault(x => x.Id == id);

                if (item == null) return null;
            }

            return item;
        }

        public string FormPFId { get; set; }
        public string AIFMDId { get; set; }

        protected bool Equals(FilingType other)
        {
            return string.Equals(Name, other.Name) && string.Equals(FormPFId, other.FormPFId) && string.Equals(AIFMDId, other.AIFMDId);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((FilingType) obj);
        }

        /// <summary>
        /// Folds in the name, the Form PF code and the AIFMD code in that order, multiplying the
        /// running value by 397 before each XOR. Null parts count as 0.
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
