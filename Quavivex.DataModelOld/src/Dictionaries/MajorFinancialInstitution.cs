/*
 * Holds a fixed catalogue of financial institutions as shared static instances, each with an
 * internal Id, a display Name and a separate string code in FormPFId, plus two arrays that list
 * them with and without the N/A entry. Initialize copies a catalogue entry onto an existing
 * instance by Id, looking only in the array that includes N/A. Equality and hashing use Name,
 * FormPFId and the free-text OtherMajorFinancialInstitutionName but never Id, so two instances
 * match when those three strings match, whatever their Ids.
 */
using System;
using System.Linq;

namespace Quavivex.DataModelOld.Dictionaries
{
    [Serializable]
    public class MajorFinancialInstitution : DataModelDictionaryBase
    {
        /// <summary>
        /// Id and FormPFId are numbered independently. This first entry has Id 32 but FormPFId "1",
        /// while the following entries up to UBS (Id 29, "30") have an Id one less than their
        /// FormPFId.
        /// </summary>
        public static readonly MajorFinancialInstitution SwissRe = new MajorFinancialInstitution
            {
                Name = "Swiss Re",
                FormPFId = "1",
                Id = 32
            };

        public static readonly MajorFinancialInstitution WellsFargo = new MajorFinancialInstitution
            {
                Name = "Wells Fargo",
                FormPFId = "2",
                Id = 1
            };

        public static readonly MajorFinancialInstitution PIMCO = new MajorFinancialInstitution
            {
                Name = "PIMCO",
                FormPFId = "3",
                Id = 2
            };

        public static readonly MajorFinancialInstitution BlackRock = new MajorFinancialInstitution
            {
                Name = "BlackRock",
                FormPFId = "4",
                Id = 3
            };

        public static readonly MajorFinancialInstitution Natixis = new MajorFinancialInstitution
            {
                Name = "Natixis",
                FormPFId = "5",
                Id = 4
            };

        public static readonly MajorFinancialInstitution Barclays = new MajorFinancialInstitution
            {
                Name = "Barclays",
                FormPFId = "6",
                Id = 5
            };

        public static readonly MajorFinancialInstitution BankOfAmericaMerrillLynch = new MajorFinancialInstitution
            {
                Name = "Bank Of America / Merrill Lynch",
                FormPFId = "7",
                Id = 6
            };

        public static readonly MajorFinancialInstitution BankOfNewYork = new MajorFinancialInstitution
            {
                Name = "Bank Of New York",
                FormPFId = "8",
                Id = 7
            };

        public static readonly MajorFinancialInstitution BNPParibas = new MajorFinancialInstitution
            {
                Name = "BNP Paribas",
                FormPFId = "9",
                Id = 8
            };

        public static readonly MajorFinancialInstitution Calyon = new MajorFinancialInstitution
            {
                Name = "Calyon",
                FormPFId = "10",
                Id = 9
            };

        public static readonly MajorFinancialInstitution CargillFinancialMarkets = new MajorFinancialInstitution
            {
                Name = "Cargill Financial Markets",
                FormPFId = "11",
                Id = 10
            };

        public static readonly MajorFinancialInstitution Citigroup = new MajorFinancialInstitution
            {
                Name = "Citigroup",
                FormPFId = "12",
                Id = 11
            };

        public static readonly MajorFinancialInstitution CreditAgricole = new MajorFinancialInstitution
            {
                Name = "Credit Agricole",
                FormPFId = "13",
                Id = 12
            };

        public static readonly MajorFinancialInstitution CreditSuisse = new MajorFinancialInstitution
            {
                Name = "Credit Suisse",
                FormPFId = "14",
                Id = 13
            };

        public static readonly MajorFinancialInstitution DeutscheBank = new MajorFinancialInstitution
            {
                Name = "Deutsche Bank",
                FormPFId = "15",
                Id = 14
            };

        public static readonly MajorFinancialInstitution DresdnerCommerz = new MajorFinancialInstitution
            {
                Name = "Dresdner Commerz",
                FormPFId = "16",
                Id = 15
            };

        public static readonly MajorFinancialInstitution Fidelity = new MajorFinancialInstitution
            {
                Name = "Fidelity",
                FormPFId = "17",
                Id = 16
            };

        public static readonly MajorFinancialInstitution GoldmanSachs = new MajorFinancialInstitution
            {
                Name = "GoldmanSachs",
                FormPFId = "18",
                Id = 17
            };

        public static readonly MajorFinancialInstitution HSBC = new MajorFinancialInstitution
            {
                Name = "HSBC",
                FormPFId = "19",
                Id = 18
            };

        public static readonly MajorFinancialInstitution JPMorgan = new MajorFinancialInstitution
            {
                Name = "JP Morgan",
                FormPFId = "20",
                Id = 19
            };

        public static readonly MajorFinancialInstitution MitsubishiUFJFinancialGroup = new MajorFinancialInstitution
            {
                Name = "Mitsubishi UFJ Financial Group",
                FormPFId = "21",
                Id = 20
            };

        public static readonly MajorFinancialInstitution MorganStanley = new MajorFinancialInstitution
            {
                Name = "Morgan Stanley",
                FormPFId = "22",
                Id = 21
            };

        public static readonly MajorFinancialInstitution NewEdge = new MajorFinancialInstitution
            {
                Name = "New Edge",
                FormPFId = "23",
                Id = 22
            };

        public static readonly MajorFinancialInstitution Nomura = new MajorFinancialInstitution
            {
                Name = "Nomura",
                FormPFId = "24",
                Id = 23
            };

        public static readonly MajorFinancialInstitution Prudential = new MajorFinancialInstitution
            {
                Name = "Prudential",
                FormPFId = "25",
                Id = 24
            };

        public static readonly MajorFinancialInstitution RoyalBankOfCanada = new MajorFinancialInstitution
            {
                Name = "Royal Bank Of Canada",
                FormPFId = "26",
                Id = 25
            };

        public static readonly MajorFinancialInstitution RoyalBankOfScotland = new MajorFinancialInstitution
            {
                Name = "Royal Bank Of Scotland",
                FormPFId = "27",
                Id = 26
            };

        public static readonly MajorFinancialInstitution SocieteGenerale = new MajorFinancialInstitution
            {
                Name = "Societe Generale",
                FormPFId = "28",
                Id = 27
            };

        public static readonly MajorFinancialInstitution StateStreet = new MajorFinancialInstitution
            {
                Name = "State Street",
                FormPFId = "29",
                Id = 28
            };

        public static readonly MajorFinancialInstitution UBS = new MajorFinancialInstitution
            {
                Name = "UBS",
                FormPFId = "30",
                Id = 29
            };

        /// <summary>
        /// Other and N/A break the pattern of the earlier entries: Other has Id 30 with FormPFId
        /// "32", and N/A has Id 31 with FormPFId "31". Neither value can be derived from the other.
        /// </summary>
        public static readonly MajorFinancialInstitution Other = new MajorFinancialInstitution
            {
                Name = "Other",
                FormPFId = "32",
                Id = 30
            };

        public static readonly MajorFinancialInstitution NA = new MajorFinancialInstitution
            {
                Name = "N/A",
                FormPFId = "31",
                Id = 31
            };

        /// <summary>
        /// Lists all 32 static instances, ending with Other and NA. This is the only array
        /// Initialize searches, so every catalogue Id from 1 to 32 resolves. It must stay below the
        /// instance declarations, since static fields initialize in textual order and an earlier
        /// position would fill it with nulls.
        /// </summary>
        public static MajorFinancialInstitution[] AllInstitutionsWithNA = new[]
            {
                SwissRe,
                WellsFargo,
                PIMCO,
                BlackRock,
                Natixis,
                Barclays,
                BankOfAmericaMerrillLynch,
                BankOfNewYork,
                BNPParibas,
                Calyon,
                CargillFinancialMarkets,
                Citigroup,
                CreditAgricole,
                CreditSuisse,
                DeutscheBank,
                DresdnerCommerz,
                Fidelity,
                GoldmanSachs,
                HSBC,
                JPMorgan,
                MitsubishiUFJFinancialGroup,
                MorganStanley,
                NewEdge,
                Nomura,
                Prudential,
                RoyalBankOfCanada,
                RoyalBankOfScotland,
                SocieteGenerale,
                StateStreet,
                UBS,
                Other,
                NA
            };

        /// <summary>
        /// Holds the same entries in the same order minus NA, 31 in all. Initialize does not use
        /// it, so an instance can still be set to N/A with Id 31 even though this list omits it.
        /// </summary>
        public static MajorFinancialInstitution[] AllInstitutionsWithoutNA = new[]
            {
                SwissRe,
                WellsFargo,
                PIMCO,
                BlackRock,
                Natixis,
                Barclays,
                BankOfAmericaMerrillLynch,
                BankOfNewYork,
                BNPParibas,
                Calyon,
                CargillFinancialMarkets,
                Citigroup,
                CreditAgricole,
                CreditSuisse,
                DeutscheBank,
                DresdnerCommerz,
                Fidelity,
                GoldmanSachs,
                HSBC,
                JPMorgan,
                MitsubishiUFJFinancialGroup,
                MorganStanley,
                NewEdge,
                Nomura,
                Prudential,
                RoyalBankOfCanada,
                RoyalBankOfScotland,
                SocieteGenerale,
                StateStreet,
                UBS,
                Other
            };

        /// <summary>
        /// A string code held apart from Id. For the same entry the two usually differ: Wells Fargo
        /// is Id 1 with code "2".
        /// </summary>
        public string FormPFId { get; set; }

        /// <summary>
        /// Not set by Initialize and not part of any catalogue entry, so it keeps whatever value
        /// was assigned earlier. It still takes part in Equals and GetHashCode.
        /// </summary>
        public string OtherMajorFinancialInstitutionName { get; set; }

        public override void Initialize(int id)
        {
            // Looks up by Id, not by FormPFId. Initialize(1) selects Wells Fargo, not Swiss Re,
            // whose FormPFId is "1".
            var val = AllInstitutionsWithNA.FirstOrDefault(x => x.Id == id);
            if (val == null)
            {
                // An Id with no entry, such as 0 or 33, leaves every property unchanged without an
                // error.
                return;
            }
            // Copies Name, FormPFId and Id from the catalogue entry.
            // OtherMajorFinancialInstitutionName is left as it was, so a reused instance can carry
            // an older free-text name into Equals.
            Name = val.Name;
            FormPFId = val.FormPFId;
            Id = val.Id;
        }

        /// <summary>
        /// Expects a non-null argument; the public overload below checks for null and for type
        /// before calling it. Id is not compared, so entries that differ only by Id count as equal.
        /// </summary>
        protected bool Equals(MajorFinancialInstitution other)
        {
            // string.Equals returns true for two nulls, so two instances with no Name, code or
            // other-name set are equal.
            return string.Equals(Name, other.Name) && string.Equals(FormPFId, other.FormPFId) && string.Equals(OtherMajorFinancialInstitutionName, other.OtherMajorFinancialInstitutionName);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires the exact same runtime type, so an instance of a derived class never equals
            // a plain MajorFinancialInstitution, even with identical fields.
            if (obj.GetType() != GetType()) return false;
            return Equals((MajorFinancialInstitution) obj);
        }

        /// <summary>
        /// Built from the same three strings that Equals compares, so equal instances always hash
        /// alike. Because Initialize and the setters change those strings, an instance used as a
        /// dictionary or set key changes its hash whenever they change.
        /// </summary>
        public override int GetHashCode()
        {
            // Multiplying by 397 can exceed the int range. The unchecked block makes the product
            // wrap instead of throwing, even under checked compilation.
            unchecked
            {
                // A null string contributes 0. With all three strings null the result is 0, since
                // (0*397)^0 is 0 at each step.
                var hashCode = (Name != null ? Name.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (FormPFId != null ? FormPFId.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (OtherMajorFinancialInstitutionName != null ? OtherMajorFinancialInstitutionName.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
