/*
 * Nine-entry list of reporting codes numbered 1 to 9, with Id and AIFMDId equal in each entry.
 * GetById returns a shared entry, while Initialize fills an existing instance from one. Equality
 * and hashing rest on AIFMDId only, so Name and Id play no part in comparisons.
 */
using System;
using System.Linq;

namespace Quavivex.DataModel.Dictionaries
{
    [Serializable]
    public class AIFMReportingCode : DataModelDictionaryBase
    {
        public static AIFMReportingCode[] AIFMReportingCodes = new[]
            {
                new AIFMReportingCode {Name = "Registered AIFM", AIFMDId = 1, Id = 1},
                new AIFMReportingCode {Name = "Authorised AIFM (opt-in)", AIFMDId = 2, Id = 2},
                new AIFMReportingCode {Name = "Authorised AIFM with only unleveraged AIFs investing in non-listed companies and issuers in order to acquire control", AIFMDId = 3, Id = 3},
                new AIFMReportingCode {Name = "Authorised AIFM with half yearly obligation", AIFMDId = 4, Id = 4},
                new AIFMReportingCode {Name = "Authorised AIFM with quarterly obligation", AIFMDId = 5, Id = 5},
                new AIFMReportingCode {Name = "Non-EU AIFM under Private Placement Regime with annual obligation", AIFMDId = 6, Id = 6},
                new AIFMReportingCode {Name = "Non-EU AIFM under Private Placement Regime with only unleveraged AIFs investing in non-listed companies and issuers in order to acquire control", AIFMDId = 7, Id = 7},
                new AIFMReportingCode {Name = "Non-EU AIFM under Private Placement Regime with half yearly obligation", AIFMDId = 8, Id = 8},
                new AIFMReportingCode {Name = "Non-EU AIFM under Private Placement Regime with quarterly obligation", AIFMDId = 9, Id = 9}
            };

        public int AIFMDId { get; set; }

        /// <summary>
        /// Returns the shared entry itself, or null for an id outside 1 to 9.
        /// </summary>
        public static AIFMReportingCode GetById(int id)
        {
            return AIFMReportingCodes.FirstOrDefault(x => x.Id == id);
        }

        /// <summary>
        /// Copies Id, Name and AIFMDId from the matching entry; an id outside 1 to 9 returns early
        /// and changes nothing. For example, after Initialize(5), Equals(GetById(5)) is true
        /// because both have AIFMDId 5.
        /// </summary>
        public override void Initialize(int id)
        {
            var t = AIFMReportingCodes.FirstOrDefault(x => x.Id == id);
            if (t == null)
                return;
            Id = t.Id;
            Name = t.Name;
            AIFMDId = t.AIFMDId;
        }

        protected bool Equals(AIFMReportingCode other)
        {
            return AIFMDId == other.AIFMDId;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((AIFMReportingCode) obj);
        }

        /// <summary>
        /// Returns AIFMDId as is, matching the AIFMDId-only equality, so equal codes always share a
        /// hash.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                return AIFMDId;
            }
        }
    }
}
