/*
 * Defines a fixed set of shared institution entries, each pairing a display name with a numeric Id
 * and a separate string FormPFId, and exposes them through two arrays that differ only in whether
 * the N/A entry is present. A caller's instance is filled in by Initialize, which finds the shared
 * entry with the matching Id and copies its fields onto the caller's object. An entry can be given
 * a free-text other name through CopyWithOtherName, which leaves the shared entry as it is.
 * Equality and hashing compare the name, FormPFId and other name, but not the Id.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using Quavivex.DataModel;

namespace Quavivex.DataModel.Dictionaries {
    
    [Serializable]
    public class MajorFinancialInstitution : DataModelDictionaryBase
    {
        /// <summary>
        /// Id and FormPFId are assigned independently, so neither can be worked out from the other
        /// or from list position: SwissRe has Id 32 but FormPFId "1", and WellsFargo has Id 1 but
        /// FormPFId "2".
        /// </summary>
        public static readonly MajorFinancialInstitution SwissRe = new MajorFinancialInstitution{ Name = "Swiss Re", FormPFId = "1", Id = 32};
        public static readonly MajorFinancialInstitution WellsFargo = new MajorFinancialInstitution{ Name = "Wells Fargo", FormPFId = "2", Id = 1};
        public static readonly MajorFinancialInstitution PIMCO = new MajorFinancialInstitution{ Name = "PIMCO", FormPFId = "3", Id = 2};
        public static readonly MajorFinancialInstitution BlackRock = new MajorFinancialInstitution{ Name = "BlackRock", FormPFId = "4", Id = 3};
        public static readonly MajorFinancialInstitution Natixis = new MajorFinancialInstitution{ Name = "Natixis", FormPFId = "5", Id = 4};
        public static readonly MajorFinancialInstitution Barclays = new MajorFinancialInstitution{ Name = "Barclays", FormPFId = "6", Id = 5};
        public static readonly MajorFinancialInstitution BankOfAmericaMerrillLynch = new MajorFinancialInstitution{ Name = "Bank Of America / Merrill Lynch", FormPFId = "7", Id = 6};
        public static readonly MajorFinancialInstitution BankOfNewYork = new MajorFinancialInstitution{ Name = "Bank Of New York", FormPFId = "8", Id = 7};
        public static readonly MajorFinancialInstitution BNPParibas = new MajorFinancialInstitution{ Name = "BNP Paribas", FormPFId = "9", Id = 8};
        public static readonly MajorFinancialInstitution Calyon = new MajorFinancialInstitution{ Name = "Calyon", FormPFId = "10", Id = 9};
        public static readonly MajorFinancialInstitution CargillFinancialMarkets = new MajorFinancialInstitution{ Name = "Cargill Financial Markets", FormPFId = "11", Id = 10};
        public static readonly MajorFinancialInstitution Citigroup = new MajorFinancialInstitution{ Name = "Citigroup", FormPFId = "12", Id = 11};
        public static readonly MajorFinancialInstitution CreditAgricole = new MajorFinancialInstitution{ Name = "Credit Agricole", FormPFId = "13", Id = 12};
        public static readonly MajorFinancialInstitution CreditSuisse = new MajorFinancialInstitution{ Name = "Credit Suisse", FormPFId = "14", Id = 13};
        public static readonly MajorFinancialInstitution DeutscheBank = new MajorFinancialInstitution{ Name = "Deutsche Bank", FormPFId = "15", Id = 14};
        public static readonly MajorFinancialInstitution DresdnerCommerz = new MajorFinancialInstitution{ Name = "Dresdner Commerz", FormPFId = "16", Id = 15};
        public static readonly MajorFinancialInstitution Fidelity = new MajorFinancialInstitution{ Name = "Fidelity", FormPFId = "17", Id = 16};
        public static readonly MajorFinancialInstitution GoldmanSachs = new MajorFinancialInstitution{ Name = "GoldmanSachs", FormPFId = "18", Id = 17};
        public static readonly MajorFinancialInstitution HSBC = new MajorFinancialInstitution{ Name = "HSBC", FormPFId = "19", Id = 18};
        public static readonly MajorFinancialInstitution JPMorgan = new MajorFinancialInstitution{ Name = "JP Morgan", FormPFId = "20", Id = 19};
        public static readonly MajorFinancialInstitution MitsubishiUFJFinancialGroup = new MajorFinancialInstitution{ Name = "Mitsubishi UFJ Financial Group", FormPFId = "21", Id = 20};
        public static readonly MajorFinancialInstitution MorganStanley = new MajorFinancialInstitution{ Name = "Morgan Stanley", FormPFId = "22", Id = 21};
        public static readonly MajorFinancialInstitution NewEdge = new MajorFinancialInstitution{ Name = "New Edge", FormPFId = "23", Id = 22};
        public static readonly MajorFinancialInstitution Nomura = new MajorFinancialInstitution{ Name = "Nomura", FormPFId = "24", Id = 23};
        public static readonly MajorFinancialInstitution Prudential = new MajorFinancialInstitution{ Name = "Prudential", FormPFId = "25", Id = 24};
        public static readonly MajorFinancialInstitution RoyalBankOfCanada = new MajorFinancialInstitution{ Name = "Royal Bank Of Canada", FormPFId = "26", Id = 25};
        public static readonly MajorFinancialInstitution RoyalBankOfScotland = new MajorFinancialInstitution{ Name = "Royal Bank Of Scotland", FormPFId = "27", Id = 26};
        public static readonly MajorFinancialInstitution SocieteGenerale = new MajorFinancialInstitution{ Name = "Societe Generale", FormPFId = "28", Id = 27};
        public static readonly MajorFinancialInstitution StateStreet = new MajorFinancialInstitution{ Name = "State Street", FormPFId = "29", Id = 28};
        public static readonly MajorFinancialInstitution UBS = new MajorFinancialInstitution{ Name = "UBS", FormPFId = "30", Id = 29};
        /// <summary>
        /// Other and NA break the FormPFId run. Other carries "32" and NA carries "31", while their
        /// Ids are 30 and 31.
        /// </summary>
        public static readonly MajorFinancialInstitution Other = new MajorFinancialInstitution{ Name = "Other", FormPFId = "32", Id = 30};
        public static readonly MajorFinancialInstitution NA = new MajorFinancialInstitution{ Name = "N/A", FormPFId = "31", Id = 31};
        
        /// <summary>
        /// Initialize searches this array, so it is the set every Id is resolved against. It holds
        /// all 32 entries, with NA last.
        /// </summary>
        public static MajorFinancialInstitution[] AllInstitutionsWithNA = new[] {SwissRe, WellsFargo, PIMCO, BlackRock, Natixis, Barclays, BankOfAmericaMerrillLynch, BankOfNewYork, BNPParibas,Calyon,CargillFinancialMarkets,
                                                                                    Citigroup,CreditAgricole,CreditSuisse,DeutscheBank,DresdnerCommerz,Fidelity,GoldmanSachs,HSBC,JPMorgan,MitsubishiUFJFinancialGroup,
                                                                                    MorganStanley,NewEdge,Nomura,Prudential,RoyalBankOfCanada,RoyalBankOfScotland,SocieteGenerale,StateStreet,UBS,Other,NA};

        /// <summary>
        /// Same entries in the same order with NA dropped, 31 in all; Other is still included.
        /// </summary>
        public static MajorFinancialInstitution[] AllInstitutionsWithoutNA = new[] {SwissRe, WellsFargo, PIMCO, BlackRock, Natixis, Barclays, BankOfAmericaMerrillLynch, BankOfNewYork, BNPParibas,Calyon,CargillFinancialMarkets,
                                                                                    Citigroup,CreditAgricole,CreditSuisse,DeutscheBank,DresdnerCommerz,Fidelity,GoldmanSachs,HSBC,JPMorgan,MitsubishiUFJFinancialGroup,
                                                                                    MorganStanley,NewEdge,Nomura,Prudential,RoyalBankOfCanada,RoyalBankOfScotland,SocieteGenerale,StateStreet,UBS,Other};

        public override void Initialize(int id)
        {
            // The match is by Id, not by FormPFId. Initialize(1) finds WellsFargo and so sets
            // FormPFId to "2", and Initialize(32) finds SwissRe.
            var instanceToUpdate = AllInstitutionsWithNA.FirstOrDefault(x => x.Id == id);
            // An id with no entry, such as 0 or 33, returns here and leaves every field as it was,
            // so the caller cannot tell from the result that nothing matched.
            if(instanceToUpdate == null)
                return;
            
            // The values are copied onto this instance rather than the shared entry being handed
            // back, so the caller's object stays separate from the static one.
            // OtherMajorFinancialInstitutionName is not touched and keeps whatever value it had.
            this.Name = instanceToUpdate.Name;
            this.FormPFId = instanceToUpdate.FormPFId;
            this.Id = instanceToUpdate.Id;
        }

        public string FormPFId { get; set; }
        /// <summary>
        /// None of the shared entries sets this, so it is null on them and on any instance filled
        /// by Initialize until something assigns it.
        /// </summary>
        public string OtherMajorFinancialInstitutionName { get; set; }

        /// <summary>
        /// A copy of this entry that carries the given other name; this entry, which may be a
        /// shared list entry, is left unchanged.
        /// </summary>
        public MajorFinancialInstitution CopyWithOtherName(string otherName)
        {
            // Because the shared entries have a null other name, a copy made with null equals its
            // source, while a copy made with any other string does not.
            return new MajorFinancialInstitution { Id = Id, Name = Name, FormPFId = FormPFId, OtherMajorFinancialInstitutionName = otherName };
        }

        protected bool Equals(MajorFinancialInstitution other)
        {
            // Id is not compared, so two objects with the same name, FormPFId and other name are
            // equal even when their Ids differ. string.Equals counts two nulls as equal. A null
            // argument is not checked here, and the public overload only passes non-null values.
            return string.Equals(Name, other.Name) && string.Equals(FormPFId, other.FormPFId) && string.Equals(OtherMajorFinancialInstitutionName, other.OtherMajorFinancialInstitutionName);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requiring the exact same runtime type means a derived instance never equals a base
            // instance with identical fields, so a.Equals(b) and b.Equals(a) give the same answer.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((MajorFinancialInstitution) obj);
        }

        public override int GetHashCode()
        {
            // unchecked lets the multiplications wrap around on overflow instead of throwing if
            // the project builds in checked mode.
            unchecked
            {
                // Each step multiplies the running value and XORs in the next field's hash, with a
                // null field adding 0. It hashes exactly the three fields Equals compares, so
                // objects that are equal always get the same hash code.
                var hashCode = (Name != null ? Name.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (FormPFId != null ? FormPFId.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (OtherMajorFinancialInstitutionName != null ? OtherMajorFinancialInstitutionName.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
