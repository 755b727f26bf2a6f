/*
 * Product categories for the liquidity exposure section of the FormPF report, each with a long
 * display name, an integer FormPFId from 1 to 29 and an Id from 15 to 43.
 * FormPFAllLiquidityExposureProductTypes is the lookup table that Initialize searches to copy an
 * entry onto an instance by Id. Unlike the other lookup classes, the code here is an int and Name
 * is redeclared in this class, so equality and hashing run over this class's Name and the int
 * code.
 */
using System;
using System.Linq;

namespace Quavivex.DataModelOld.Dictionaries
{
    [Serializable]
    public class LiquidityExposureProductType : DataModelDictionaryBase
    {
        /// <summary>
        /// Every entry keeps Id equal to FormPFId plus 14; for example, this entry is code 1 and Id
        /// 15, and OtherInstrumentsCash is code 29 and Id 43.
        /// </summary>
        public static readonly LiquidityExposureProductType SovereignBondsUSTreasury = new LiquidityExposureProductType() { Name = "Sovereign Bonds - US treasury securities", FormPFId = 1, Id = 15 };
        /// <summary>
        /// Codes 1 to 5 are sovereign issuers: US treasury, agency, GSE, other G10 countries, and
        /// all others including supranationals.
        /// </summary>
        public static readonly LiquidityExposureProductType SovereignBondsAgencySecurities = new LiquidityExposureProductType() { Name = "Sovereign Bonds - Agency securities", FormPFId = 2, Id = 16 };
        public static readonly LiquidityExposureProductType SovereignBondsGSEBonds = new LiquidityExposureProductType() { Name = "Sovereign Bonds - GSE Bonds", FormPFId = 3, Id = 17 };
        public static readonly LiquidityExposureProductType SovereignBondsNonUSG10Countries = new LiquidityExposureProductType() { Name = "Sovereign bonds issued by G10 countries other than the US", FormPFId = 4, Id = 18 };
        public static readonly LiquidityExposureProductType SovereignBondsOther = new LiquidityExposureProductType() { Name = "Other sovereign bonds (including supranational bonds)", FormPFId = 5, Id = 19 };
        /// <summary>
        /// Although the member name starts with SovereignBonds, this entry's display name is the US
        /// state and local municipal bonds category.
        /// </summary>
        public static readonly LiquidityExposureProductType SovereignBondsLocal = new LiquidityExposureProductType() { Name = "Municipal Bonds - US state and local bonds", FormPFId = 6, Id = 20 };
        /// <summary>
        /// Codes 7 to 14 cover instruments from US financial institutions, split into commercial
        /// paper, ABCP, ABS, CDs, floating rate notes and three repo kinds by what is purchased.
        /// </summary>
        public static readonly LiquidityExposureProductType InstrumentsUSUnsecured = new LiquidityExposureProductType() { Name = "Instruments issued by US financial institutions - Unsecured commercial paper", FormPFId = 7, Id = 21 };
        public static readonly LiquidityExposureProductType InstrumentsUSABCP = new LiquidityExposureProductType() { Name = "Instruments issued by US financial institutions - ABCP", FormPFId = 8, Id = 22 };
        public static readonly LiquidityExposureProductType InstrumentsUSABS = new LiquidityExposureProductType() { Name = "Instruments issued by US financial institutions - ABS and structured products other than ABCP", FormPFId = 9, Id = 23 };
        public static readonly LiquidityExposureProductType InstrumentsUSCD = new LiquidityExposureProductType() { Name = "Instruments issued by US financial institutions - Certificates of deposit", FormPFId = 10, Id = 24 };
        public static readonly LiquidityExposureProductType InstrumentsUSFloating = new LiquidityExposureProductType() { Name = "Instruments issued by US financial institutions - Floating rate notes", FormPFId = 11, Id = 25 };
        public static readonly LiquidityExposureProductType InstrumentsUSReposUSTreasury = new LiquidityExposureProductType() { Name = "Instruments issued by US financial institutions - Repos - Where assets purchased are US treasury securities or agency securities", FormPFId = 12, Id = 26 };
        public static readonly LiquidityExposureProductType InstrumentsUSReposBonds = new LiquidityExposureProductType() { Name = "Instruments issued by US financial institutions - Repos - Where assets purchased are corporate bonds that are investment grade", FormPFId = 13, Id = 27 };
        public static readonly LiquidityExposureProductType InstrumentsUSReposOther = new LiquidityExposureProductType() { Name = "Instruments issued by US financial institutions - Repos - Where other assets are purchased", FormPFId = 14, Id = 28 };
        /// <summary>
        /// Codes 15 and 16 cover other US companies, with everything except commercial paper
        /// combined in one category.
        /// </summary>
        public static readonly LiquidityExposureProductType InstrumentsOtherUnsecured = new LiquidityExposureProductType() { Name = "Instruments issued by companies organized in the US (other than US financial institutions) - Unsecured commercial paper", FormPFId = 15, Id = 29 };
        public static readonly LiquidityExposureProductType InstrumentsOtherBonds = new LiquidityExposureProductType() { Name = "Instruments issued by companies organized in the US (other than US financial institutions) - Corporate bonds (other than unsecured commercial paper), loans, ABS, structured products and repos, combined", FormPFId = 16, Id = 30 };
        /// <summary>
        /// Codes 17 to 24 repeat the US financial institution breakdown for non-US financial
        /// institutions.
        /// </summary>
        public static readonly LiquidityExposureProductType InstrumentsNonUnsecured = new LiquidityExposureProductType() { Name = "Instruments issued by non-US financial institutions - Unsecured commercial paper", FormPFId = 17, Id = 31 };
        public static readonly LiquidityExposureProductType InstrumentsNonABCP = new LiquidityExposureProductType() { Name = "Instruments issued by non-US financial institutions - ABCP", FormPFId = 18, Id = 32 };
        public static readonly LiquidityExposureProductType InstrumentsNonABS = new LiquidityExposureProductType() { Name = "Instruments issued by non-US financial institutions - ABS and structured products other than ABCP", FormPFId = 19, Id = 33 };
        public static readonly LiquidityExposureProductType InstrumentsNonCD = new LiquidityExposureProductType() { Name = "Instruments issued by non-US financial institutions - Certificates of deposit", FormPFId = 20, Id = 34 };
        public static readonly LiquidityExposureProductType InstrumentsNonFloating = new LiquidityExposureProductType() { Name = "Instruments issued by non-US financial institutions - Floating rate notes", FormPFId = 21, Id = 35 };
        public static readonly LiquidityExposureProductType InstrumentsNonReposUSTreasury = new LiquidityExposureProductType() { Name = "Instruments issued by non-US financial institutions - Repos - Where assets purchased are US treasury securities or agency securities", FormPFId = 22, Id = 36 };
        public static readonly LiquidityExposureProductType InstrumentsNonReposBonds = new LiquidityExposureProductType() { Name = "Instruments issued by non-US financial institutions - Repos - Where assets purchased are corporate bonds that are investment grade", FormPFId = 23, Id = 37 };
        public static readonly LiquidityExposureProductType InstrumentsNonReposOther = new LiquidityExposureProductType() { Name = "Instruments issued by non-US financial institutions - Repos - Where other assets are purchased", FormPFId = 24, Id = 38 };
        /// <summary>
        /// Codes 25 and 26 mirror codes 15 and 16 for companies organized outside the US.
        /// </summary>
        public static readonly LiquidityExposureProductType InstrumentsOutUnsecured = new LiquidityExposureProductType() { Name = "Instruments issued by companies organized outside the US (other than non-US financial institutions) - Unsecured commercial paper", FormPFId = 25, Id = 39 };
        public static readonly LiquidityExposureProductType InstrumentsOutBonds = new LiquidityExposureProductType() { Name = "Instruments issued by companies organized outside the US (other than non-US financial institutions) - Corporate bonds (other than unsecured commercial paper), loans, ABS, structured products and repos, combined", FormPFId = 26, Id = 40 };
        /// <summary>
        /// Codes 27 to 29 hold fund investments and cash.
        /// </summary>
        public static readonly LiquidityExposureProductType OtherInstrumentsMoneyMarket = new LiquidityExposureProductType() { Name = "Other instruments - Investments in money market funds", FormPFId = 27, Id = 41 };
        public static readonly LiquidityExposureProductType OtherInstrumentsLiquidity = new LiquidityExposureProductType() { Name = "Other instruments - Investments in liquidity funds", FormPFId = 28, Id = 42 };
        public static readonly LiquidityExposureProductType OtherInstrumentsCash = new LiquidityExposureProductType() { Name = "Other instruments - Cash and cash equivalents (other than instruments covered by another category above)", FormPFId = 29, Id = 43 };

        /// <summary>
        /// Listed in code order, so the entry with FormPFId n sits at index n - 1 and has Id n +
        /// 14.
        /// </summary>
        public static LiquidityExposureProductType[] FormPFAllLiquidityExposureProductTypes = new LiquidityExposureProductType[]
            {
                SovereignBondsUSTreasury,
                SovereignBondsAgencySecurities,
                SovereignBondsGSEBonds,
                SovereignBondsNonUSG10Countries,
                SovereignBondsOther,
                SovereignBondsLocal,
                InstrumentsUSUnsecured,
                InstrumentsUSABCP,
                InstrumentsUSABS,
                InstrumentsUSCD,
                InstrumentsUSFloating,
                InstrumentsUSReposUSTreasury,
                InstrumentsUSReposBonds,
                InstrumentsUSReposOther,
                InstrumentsOtherUnsecured,
                InstrumentsOtherBonds,
                InstrumentsNonUnsecured,
                InstrumentsNonABCP,
                InstrumentsNonABS,
                InstrumentsNonCD,
                InstrumentsNonFloating,
                InstrumentsNonReposUSTreasury,
                InstrumentsNonReposBonds,
                InstrumentsNonReposOther,
                InstrumentsOutUnsecured,
                InstrumentsOutBonds,
                OtherInstrumentsMoneyMarket,
                OtherInstrumentsLiquidity,
                OtherInstrumentsCash
            };


        /// <summary>
        /// Backing field for the redeclared Name, separate from the base class's Name member.
        /// </summary>
        private string _name;
        /// <summary>
        /// The new modifier hides the inherited Name rather than overriding it, so code holding
        /// this object as DataModelDictionaryBase reads and writes the base member, not this field;
        /// the static entries set only this one.
        /// </summary>
        new public string Name { get { return _name; } set { _name = value; } }

        private int _formPFId;
        /// <summary>
        /// Integer code, unlike the string codes of the other lookup classes; no entry uses the
        /// default value 0.
        /// </summary>
        public int FormPFId { get { return _formPFId; } set { _formPFId = value; } }

        public override void Initialize(int id)
        {
            LiquidityExposureProductType lept;
            // The search is by Id, not FormPFId: Initialize(15) loads the US treasury entry, while
            // Initialize(1) finds nothing and leaves the instance as it was.
            lept = FormPFAllLiquidityExposureProductTypes.FirstOrDefault(x => x.Id == id);
            // A null match means the Id lies outside 15 to 43.
            if (lept == null)
                return;
            // Assigns this class's Name, so the base member keeps whatever it held.
            Name = lept.Name;
            FormPFId = lept.FormPFId;
            Id = lept.Id;
        }

        protected bool Equals(LiquidityExposureProductType other)
        {
            // Compares this class's Name and the code; Id is ignored, and because code and Id
            // always differ by 14 this does not change which entries match.
            return String.Equals(Name, other.Name) && FormPFId == other.FormPFId;
        }

        public override bool Equals(object obj)
        {
            // Null never counts as equal, and this check keeps the typed overload from receiving
            // null.
            if (ReferenceEquals(null, obj)) return false;
            // The same reference returns true before any field is compared.
            if (ReferenceEquals(this, obj)) return true;
            // The exact type check keeps subclasses from equalling this class.
            if (obj.GetType() != GetType()) return false;
            return Equals((LiquidityExposureProductType) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // The int code is XORed in directly: with a name hash h and code 5, the result is
                // h * 397 XOR 5, which changes only the low bits; unchecked lets h * 397 wrap on
                // overflow.
                return ((Name != null ? Name.GetHashCode() : 0)*397) ^ FormPFId;
            }
        }
    }
}
