/*
 * Defines the Form PF product types for liquidity exposure as shared static instances, each with a
 * long display name, an integer Form PF code and an Id. The codes run 1 to 29 in declaration order
 * and the Ids run 15 to 43, so Id is always the code plus 14. Initialize copies a matching entry
 * from FormPFAllLiquidityExposureProductTypes into the current object. Equality and hashing use
 * the name and code, ignoring Id.
 */
using System;
using System.Linq;
using Newtonsoft.Json;

namespace Quavivex.DataModel.Dictionaries
{
    [Serializable]
    public class LiquidityExposureProductType : DataModelDictionaryBase
    {
        /// <summary>
        /// Codes 1 to 6 cover government bonds, starting with US treasury securities at code 1 and
        /// Id 15.
        /// </summary>
        public static readonly LiquidityExposureProductType SovereignBondsUSTreasury = new LiquidityExposureProductType
        {
            Name = "Sovereign Bonds - US treasury securities",
            FormPFId = 1,
            Id = 15
        };

        public static readonly LiquidityExposureProductType SovereignBondsAgencySecurities = new LiquidityExposureProductType
        {
            Name = "Sovereign Bonds - Agency securities",
            FormPFId = 2,
            Id = 16
        };

        public static readonly LiquidityExposureProductType SovereignBondsGSEBonds = new LiquidityExposureProductType
        {
            Name = "Sovereign Bonds - GSE Bonds",
            FormPFId = 3,
            Id = 17
        };

        public static readonly LiquidityExposureProductType SovereignBondsNonUSG10Countries = new LiquidityExposureProductType
        {
            Name = "Sovereign bonds issued by G10 countries other than the US",
            FormPFId = 4,
            Id = 18
        };

        public static readonly LiquidityExposureProductType SovereignBondsOther = new LiquidityExposureProductType
        {
            Name = "Other sovereign bonds (including supranational bonds)",
            FormPFId = 5,
            Id = 19
        };

        /// <summary>
        /// SovereignBondsLocal, code 6, is labelled as US state and local municipal bonds.
        /// </summary>
        public static readonly LiquidityExposureProductType SovereignBondsLocal = new LiquidityExposureProductType
        {
            Name = "Municipal Bonds - US state and local bonds",
            FormPFId = 6,
            Id = 20
        };

        /// <summary>
        /// Codes 7 to 14 are instruments issued by US financial institutions. They run through
        /// commercial paper, ABCP, ABS, certificates of deposit and floating rate notes, then three
        /// repo categories split by the assets purchased.
        /// </summary>
        public static readonly LiquidityExposureProductType InstrumentsUSUnsecured = new LiquidityExposureProductType
        {
            Name = "Instruments issued by US financial institutions - Unsecured commercial paper",
            FormPFId = 7,
            Id = 21
        };

        public static readonly LiquidityExposureProductType InstrumentsUSABCP = new LiquidityExposureProductType
        {
            Name = "Instruments issued by US financial institutions - ABCP",
            FormPFId = 8,
            Id = 22
        };

        public static readonly LiquidityExposureProductType InstrumentsUSABS = new LiquidityExposureProductType
        {
            Name = "Instruments issued by US financial institutions - ABS and structured products other than ABCP",
            FormPFId = 9,
            Id = 23
        };

        /// <summary>
        /// Certificates of deposit use code 10 and Id 24, the code plus 14 like every entry here.
        /// </summary>
        public static readonly LiquidityExposureProductType InstrumentsUSCD = new LiquidityExposureProductType
        {
            Name = "Instruments issued by US financial institutions - Certificates of deposit",
            FormPFId = 10,
            Id = 24
        };

        public static readonly LiquidityExposureProductType InstrumentsUSFloating = new LiquidityExposureProductType
        {
            Name = "Instruments issued by US financial institutions - Floating rate notes",
            FormPFId = 11,
            Id = 25
        };

        /// <summary>
        /// The three repo entries, codes 12 to 14, differ only in the purchased assets: treasury or
        /// agency securities, investment-grade corporate bonds, or anything else.
        /// </summary>
        public static readonly LiquidityExposureProductType InstrumentsUSReposUSTreasury = new LiquidityExposureProductType
        {
            Name = "Instruments issued by US financial institutions - Repos - Where assets purchased are US treasury securities or agency securities",
            FormPFId = 12,
            Id = 26
        };

        public static readonly LiquidityExposureProductType InstrumentsUSReposBonds = new LiquidityExposureProductType
        {
            Name = "Instruments issued by US financial institutions - Repos - Where assets purchased are corporate bonds that are investment grade",
            FormPFId = 13,
            Id = 27
        };

        public static readonly LiquidityExposureProductType InstrumentsUSReposOther = new LiquidityExposureProductType
        {
            Name = "Instruments issued by US financial institutions - Repos - Where other assets are purchased",
            FormPFId = 14,
            Id = 28
        };

        /// <summary>
        /// Codes 15 and 16 cover US companies other than financial institutions.
        /// </summary>
        public static readonly LiquidityExposureProductType InstrumentsOtherUnsecured = new LiquidityExposureProductType
        {
            Name = "Instruments issued by companies organized in the US (other than US financial institutions) - Unsecured commercial paper",
            FormPFId = 15,
            Id = 29
        };

        /// <summary>
        /// A single entry groups corporate bonds, loans, ABS, structured products and repos for
        /// these companies.
        /// </summary>
        public static readonly LiquidityExposureProductType InstrumentsOtherBonds = new LiquidityExposureProductType
        {
            Name = "Instruments issued by companies organized in the US (other than US financial institutions) - Corporate bonds (other than unsecured commercial paper), loans, ABS, structured products and repos, combined",
            FormPFId = 16,
            Id = 30
        };

        /// <summary>
        /// Codes 17 to 24 repeat the eight US financial institution categories for non-US financial
        /// institutions in the same order. Each code here is therefore the matching US code plus
        /// 10; for example, ABCP is 8 for US issuers and 18 here.
        /// </summary>
        public static readonly LiquidityExposureProductType InstrumentsNonUnsecured = new LiquidityExposureProductType
        {
            Name = "Instruments issued by non-US financial institutions - Unsecured commercial paper",
            FormPFId = 17,
            Id = 31
        };

        public static readonly LiquidityExposureProductType InstrumentsNonABCP = new LiquidityExposureProductType
        {
            Name = "Instruments issued by non-US financial institutions - ABCP",
            FormPFId = 18,
            Id = 32
        };

        public static readonly LiquidityExposureProductType InstrumentsNonABS = new LiquidityExposureProductType
        {
            Name = "Instruments issued by non-US financial institutions - ABS and structured products other than ABCP",
            FormPFId = 19,
            Id = 33
        };

        public static readonly LiquidityExposureProductType InstrumentsNonCD = new LiquidityExposureProductType
        {
            Name = "Instruments issued by non-US financial institutions - Certificates of deposit",
            FormPFId = 20,
            Id = 34
        };

        public static readonly LiquidityExposureProductType InstrumentsNonFloating = new LiquidityExposureProductType
        {
            Name = "Instruments issued by non-US financial institutions - Floating rate notes",
            FormPFId = 21,
            Id = 35
        };

        public static readonly LiquidityExposureProductType InstrumentsNonReposUSTreasury = new LiquidityExposureProductType
        {
            Name = "Instruments issued by non-US financial institutions - Repos - Where assets purchased are US treasury securities or agency securities",
            FormPFId = 22,
            Id = 36
        };

        public static readonly LiquidityExposureProductType InstrumentsNonReposBonds = new LiquidityExposureProductType
        {
            Name = "Instruments issued by non-US financial institutions - Repos - Where assets purchased are corporate bonds that are investment grade",
            FormPFId = 23,
            Id = 37
        };

        public static readonly LiquidityExposureProductType InstrumentsNonReposOther = new LiquidityExposureProductType
        {
            Name = "Instruments issued by non-US financial institutions - Repos - Where other assets are purchased",
            FormPFId = 24,
            Id = 38
        };

        /// <summary>
        /// Codes 25 and 26 mirror codes 15 and 16 for companies organized outside the US.
        /// </summary>
        public static readonly LiquidityExposureProductType InstrumentsOutUnsecured = new LiquidityExposureProductType
        {
            Name = "Instruments issued by companies organized outside the US (other than non-US financial institutions) - Unsecured commercial paper",
            FormPFId = 25,
            Id = 39
        };

        public static readonly LiquidityExposureProductType InstrumentsOutBonds = new LiquidityExposureProductType
        {
            Name = "Instruments issued by companies organized outside the US (other than non-US financial institutions) - Corporate bonds (other than unsecured commercial paper), loans, ABS, structured products and repos, combined",
            FormPFId = 26,
            Id = 40
        };

        /// <summary>
        /// Codes 27 to 29 are holdings in money market and liquidity funds, followed by cash. The
        /// cash entry covers only what no earlier entry does.
        /// </summary>
        public static readonly LiquidityExposureProductType OtherInstrumentsMoneyMarket = new LiquidityExposureProductType
        {
            Name = "Other instruments - Investments in money market funds",
            FormPFId = 27,
            Id = 41
        };

        public static readonly LiquidityExposureProductType OtherInstrumentsLiquidity = new LiquidityExposureProductType
        {
            Name = "Other instruments - Investments in liquidity funds",
            FormPFId = 28,
            Id = 42
        };

        /// <summary>
        /// The last entry has code 29 and Id 43, the upper end of the range Initialize accepts.
        /// </summary>
        public static readonly LiquidityExposureProductType OtherInstrumentsCash = new LiquidityExposureProductType
        {
            Name = "Other instruments - Cash and cash equivalents (other than instruments covered by another category above)",
            FormPFId = 29,
            Id = 43
        };

        /// <summary>
        /// Holds all 29 entries in code order. It is the only list Initialize searches, so a new
        /// entry must be added here as well as declared.
        /// </summary>
        public static LiquidityExposureProductType[] FormPFAllLiquidityExposureProductTypes = new[]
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
        /// Declared on this class with a public setter; Initialize, Equals and GetHashCode all read
        /// this Name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Valid ids are 15 to 43. For example, Initialize(24) copies InstrumentsUSCD with code 10.
        /// Initialize(10) finds no entry, because 10 is a code rather than an Id.
        /// </summary>
        public override void Initialize(int id)
        {
            var item = FormPFAllLiquidityExposureProductTypes
                .FirstOrDefault(x => x.Id == id);

            // An unknown id returns before any assignment, so Name, FormPFId and Id keep whatever
            // they held, including FormPFId 0 on a new object.
            if (item == null)
                return;

            Name = item.Name;
            FormPFId = item.FormPFId;
            Id = item.Id;
        }

        /// <summary>
        /// An int, unlike the string codes in the other dictionaries, so an unset value is 0 rather
        /// than null, and no entry uses 0 as its code.
        /// </summary>
        public int FormPFId { get; set; }

        /// <summary>
        /// Compares the name with ordinal string equality and the code as an integer; Id plays no
        /// part.
        /// </summary>
        protected bool Equals(LiquidityExposureProductType other)
        {
            return string.Equals(Name, other.Name) && FormPFId == other.FormPFId;
        }

        /// <summary>
        /// Rejects null and accepts the same reference. It also requires the exact runtime type, so
        /// an instance of a derived type never equals a base one, even when the fields are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((LiquidityExposureProductType) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Multiplies the name hash by 397 and XORs the code in directly. A null name gives
                // 0, so an unset object hashes to 0 ^ 0 = 0.
                return ((Name != null ? Name.GetHashCode() : 0)*397) ^ FormPFId;
            }
        }
    }
}
