/*
 * Investor groups used only by the AIFMD report, each with a display name, an AIFMD code and an id
 * from 1 to 10. Initialize copies a listed group onto an instance by id. Equals and GetHashCode
 * compare the name and code, so copies made by Initialize or by deserialization equal the static
 * entries.
 */
using System;
using System.Linq;

namespace Quavivex.DataModelOld.Dictionaries
{
    [Serializable]
    public class InvestorGroup : DataModelDictionaryBase
    {
        /// <summary>
        /// No entry has a FormPF code; the class has no FormPFId property.
        /// </summary>
        public static readonly InvestorGroup NonFinancialCorporations = new InvestorGroup() { Name = "Non-financial corporations", AIFMDId = "NFCO", Id = 1 };
        public static readonly InvestorGroup Banks = new InvestorGroup() { Name = "Banks", AIFMDId = "BANK", Id = 2 };
        public static readonly InvestorGroup OtherCollectiveInvestmentUndertaking = new InvestorGroup() { Name = "Other collective investment undertaking (e.g. fund of funds or master)", AIFMDId = "OCIU", Id = 3 };
        public static readonly InvestorGroup OtherFinancialInstitutions = new InvestorGroup() { Name = "Other financial institutions", AIFMDId = "OFIN", Id = 4 };
        public static readonly InvestorGroup InsuranceCorporations = new InvestorGroup() { Name = "Insurance corporations", AIFMDId = "INSC", Id = 5 };
        public static readonly InvestorGroup PensionFunds = new InvestorGroup() { Name = "Pension funds", AIFMDId = "PFND", Id = 6 };
        public static readonly InvestorGroup GeneralGovernment = new InvestorGroup() { Name = "General government", AIFMDId = "GENG", Id = 7 };
        public static readonly InvestorGroup Households = new InvestorGroup() { Name = "Households", AIFMDId = "HHLD", Id = 8 };
        public static readonly InvestorGroup Unknown = new InvestorGroup() { Name = "Unknown", AIFMDId = "UNKN", Id = 9 };
        public static readonly InvestorGroup None = new InvestorGroup() { Name = "None", AIFMDId = "NONE", Id = 10 };

        /// <summary>
        /// Listed in id order 1 to 10, so id n sits at index n - 1.
        /// </summary>
        public static InvestorGroup[] InvestorGroups = new InvestorGroup[]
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

        private string _aifmdId;
        public string AIFMDId { get { return _aifmdId; } set { _aifmdId = value; } }

        protected bool Equals(InvestorGroup other)
        {
            // Expects a non-null other; the object overload rules out null and foreign types
            // before calling it.
            return String.Equals(Name, other.Name) && String.Equals(AIFMDId, other.AIFMDId);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // An exact type match is required, so an instance of a subclass never equals an
            // InvestorGroup.
            if (obj.GetType() != GetType()) return false;
            return Equals((InvestorGroup)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Name hash times 397, XOR the AIFMDId hash, with 0 for nulls, so it agrees with
                // Equals in ignoring Id.
                return ((Name != null ? Name.GetHashCode() : 0) * 397) ^ (AIFMDId != null ? AIFMDId.GetHashCode() : 0);
            }
        }
        public override void Initialize(int id)
        {
            InvestorGroup ig;
            // Id 0, 11 or any other unlisted value returns early and leaves Name, AIFMDId and Id
            // unchanged.
            ig = InvestorGroups.FirstOrDefault(x => x.Id == id);
            if (ig == null)
                return;
            Name = ig.Name;
            AIFMDId = ig.AIFMDId;
            Id = ig.Id;
        }
    }
}
