/*
 * Defines investor groups as shared static instances that carry only an AIFMD code. GetByAIFMDId
 * resolves a code to the shared entry, and Initialize fills an existing object by id; both search
 * InvestorGroups. Equality and hashing use the name and code, not Id.
 */
using System;
using System.Linq;
using Newtonsoft.Json;

namespace Quavivex.DataModel.Dictionaries
{
    [Serializable]
    public class InvestorGroup : DataModelDictionaryBase
    {
        /// <summary>
        /// Ids run 1 to 10 in declaration order, which matches the order of InvestorGroups.
        /// </summary>
        public static readonly InvestorGroup NonFinancialCorporations = new InvestorGroup
        {
            Name = "Non-financial corporations",
            AIFMDId = "NFCO",
            Id = 1
        };
        public static readonly InvestorGroup Banks = new InvestorGroup
        {
            Name = "Banks",
            AIFMDId = "BANK",
            Id = 2
        };
        public static readonly InvestorGroup OtherCollectiveInvestmentUndertaking = new InvestorGroup
        {
            Name = "Other collective investment undertaking (e.g. fund of funds or master)",
            AIFMDId = "OCIU",
            Id = 3
        };
        public static readonly InvestorGroup OtherFinancialInstitutions = new InvestorGroup
        {
            Name = "Other financial institutions",
            AIFMDId = "OFIN",
            Id = 4
        };
        public static readonly InvestorGroup InsuranceCorporations = new InvestorGroup
        {
            Name = "Insurance corporations",
            AIFMDId = "INSC",
            Id = 5
        };
        public static readonly InvestorGroup PensionFunds = new InvestorGroup
        {
            Name = "Pension funds",
            AIFMDId = "PFND",
            Id = 6
        };
        public static readonly InvestorGroup GeneralGovernment = new InvestorGroup
        {
            Name = "General government",
            AIFMDId = "GENG",
            Id = 7
        };
        public static readonly InvestorGroup Households = new InvestorGroup
        {
            Name = "Households",
            AIFMDId = "HHLD",
            Id = 8
        };
        public static readonly InvestorGroup Unknown = new InvestorGroup
        {
            Name = "Unknown",
            AIFMDId = "UNKN",
            Id = 9
        };
        /// <summary>
        /// A real entry with code NONE, distinct from a null result. Initialize leaves the object
        /// unchanged when no id matches.
        /// </summary>
        public static readonly InvestorGroup None = new InvestorGroup
        {
            Name = "None",
            AIFMDId = "NONE",
            Id = 10
        };

        public static InvestorGroup[] InvestorGroups = new[]
        {
            NonFinancialCorporations,
            Banks,
            OtherCollectiveInvestmentUndertaking,
            OtherFinancialInstitutions,
            InsuranceCorporations,
            PensionFunds,
            GeneralGovernment,
            Households,
            Unknown,
            None
        };

        public string AIFMDId { get; set; }

        /// <summary>
        /// Uses ordinal string equality, so a group with a different Id but the same name and code
        /// is equal.
        /// </summary>
        protected bool Equals(InvestorGroup other)
        {
            return string.Equals(Name, other.Name) && string.Equals(AIFMDId, other.AIFMDId);
        }

        /// <summary>
        /// Requires an exact, case-sensitive match on the code: "BANK" returns Banks. First throws
        /// InvalidOperationException when nothing matches, including for null or a lower-case code
        /// such as "bank". The result is the shared instance, so changing its properties affects
        /// every user.
        /// </summary>
        public static InvestorGroup GetByAIFMDId(string id)
        {
            return InvestorGroups.First(x => x.AIFMDId == id);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((InvestorGroup) obj);
        }

        /// <summary>
        /// Multiplies the name hash by 397 and XORs in the code hash. Null parts give 0, and
        /// unchecked lets overflow wrap.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                return ((Name != null ? Name.GetHashCode() : 0)*397) ^ (AIFMDId != null ? AIFMDId.GetHashCode() : 0);
            }
        }

        /// <summary>
        /// Id 9 yields Unknown and 10 yields None. An id of 0 or 11 returns early without touching
        /// any field.
        /// </summary>
        public override void Initialize(int id)
        {
            var item = InvestorGroups
                .FirstOrDefault(x => x.Id == id);

            if (item == null)
                return;

            Name = item.Name;
            AIFMDId = item.AIFMDId;
            Id = item.Id;
        }
    }
}
