/*
 * Builds a fixed tree of asset categories as static instances, each with a display name, an
 * integer Id, up to three filing codes and a Parent link to the broader category above it. Six
 * static arrays group the instances by filing and by level. GetById and Initialize both scan those
 * arrays in one fixed order, so an instance is found by id only if some array lists it. Static
 * initializers run top to bottom, so every parent is declared before its children and every
 * instance before the arrays. Equality and hashing compare the name, two codes and the parent
 * chain, never the Id.
 */
using System;
using System.Linq;

namespace Quavivex.DataModelOld.Dictionaries
{
    /// <summary>
    /// Binary serialization writes the instance fields of an object graph, so serializing one entry
    /// also writes its whole Parent chain, while the static catalogue fields are not written. A
    /// deserialized entry is therefore a new object rather than the static one. Matching it back to
    /// the catalogue relies on the value-based Equals further down, not on reference identity.
    /// </summary>
    [Serializable]
    public class AssetClass : DataModelDictionaryBase
    {
        /// <summary>
        /// The macros Securities, Derivatives and CollectiveInvestmentUnit carry ids 143 to 145,
        /// out of step with the rest, but they are declared first because later entries use them as
        /// Parent. A reference field read before its initializer has run is still null, so
        /// declaring a child above its parent would leave Parent null without any error.
        /// ListedEquity, for example, gets a non-null Parent only because Securities is assigned
        /// earlier.
        /// </summary>
        public static readonly AssetClass Securities = new AssetClass { Name = "Securities", AIFMDId = "SEC", Id = 143 };
        /// <summary>
        /// Root of every derivative entry. Like the other macros it has no Parent and only a
        /// three-letter AIFMDId, so a Parent walk from any derivative sub-class, such as
        /// CDSIndexCDS to CDS to here, stops on this object.
        /// </summary>
        public static readonly AssetClass Derivatives = new AssetClass { Name = "Derivatives", AIFMDId = "DER", Id = 144 };

        /// <summary>
        /// Unlike the other macros this one also carries a turnover code. It is the object listed
        /// in AIFMDTurnoverSubAssetClasses, so the turnover list holds the macro itself rather than
        /// any of its descendants.
        /// </summary>
        public static readonly AssetClass CollectiveInvestmentUnit = new AssetClass
                {
                    Name = "Collective Investment unit",
                    AIFMDId = "CIU",
                    AIFMDTurnOverId = "CIU_CIU_CIU",
                    Id = 145
                };

        /// <summary>
        /// Physical, OtherAssetsMacro and NoAssetsMacro take ids 1 to 3 and, together with the
        /// three macros above, fill AIFMDMacroAssetClasses. None of the six has a Parent or a
        /// FormPFId.
        /// </summary>
        public static readonly AssetClass Physical = new AssetClass { Name = "Physical", AIFMDId = "PHY", Id = 1 };
        /// <summary>
        /// Same Name as OtherAssets (id 30). Equals still tells the two apart because their AIFMDId
        /// ("OTH" versus "OTH_OTH") and their Parent differ, so the name alone is not a usable key.
        /// </summary>
        public static readonly AssetClass OtherAssetsMacro = new AssetClass { Name = "Investments in other asset classes", AIFMDId = "OTH", Id = 2 };
        /// <summary>
        /// "NTA" here, "NTA_NTA" on NoAssets and "NTA_NTA_NOTA" on NoAssetsSubClass are exactly the
        /// three codes IsNullOrNA tests. Changing any of these AIFMDId values without changing that
        /// method stops the matching entry from counting as no-assets.
        /// </summary>
        public static readonly AssetClass NoAssetsMacro = new AssetClass { Name = "No assets to report", AIFMDId = "NTA", Id = 3 };

        /// <summary>
        /// Second-level class. Its AIFMDId adds one segment to its parent's code ("SEC" to
        /// "SEC_LEQ"), and its own sub-classes add a third ("SEC_LEQ_IFIN"). It has no FormPFId, so
        /// the Form PF exposure list holds its children, ids 32 and 33, while the hedge-fund
        /// turnover list holds this class itself.
        /// </summary>
        public static readonly AssetClass ListedEquity = new AssetClass { Name = "Listed Equity", Parent = Securities, AIFMDId = "SEC_LEQ", Id = 4 };

        /// <summary>
        /// Its children come from two schemes. Ids 34 and 35 carry only FormPFId, while id 91
        /// carries the AIFMD and turnover codes; nothing links the two sets except this shared
        /// Parent.
        /// </summary>
        public static readonly AssetClass UnlistedEquity = new AssetClass
                {
                    Name = "Unlisted Equity",
                    Parent = Securities,
                    AIFMDId = "SEC_UEQ",
                    Id = 5
                };

        /// <summary>
        /// Has no AIFMD or Form PF code. The AIFMD class list uses ids 86 and 87 for corporate
        /// bonds instead, yet the four graded sub-classes (ids 40 to 43) name this entry as Parent.
        /// Walking up from id 40 therefore reaches id 6 and then Securities, never id 86 or 87.
        /// </summary>
        public static readonly AssetClass CorporateBonds = new AssetClass { Name = "Corporate Bonds", Parent = Securities, Id = 6 };

        /// <summary>
        /// Carries only a turnover code and is listed as it is in both turnover arrays. Its four
        /// graded sub-classes (ids 44 to 47) point here as Parent, not at ids 88 or 89, which stand
        /// for convertible bonds in AIFMDAssetClasses.
        /// </summary>
        public static readonly AssetClass ConvertibleBonds = new AssetClass
                {
                    Name = "Convertible Bonds",
                    Parent = Securities,
                    AIFMDTurnOverId = "SEC_CBD_CBD",
                    Id = 7
                };

        /// <summary>
        /// Parent of three separate child sets: Form PF ids 48 to 52, AIFMD maturity buckets ids 92
        /// to 97, and turnover ids 141 and 142. Collecting children by Parent alone mixes all three
        /// sets. Filtering by array membership, or by which code is non-null, separates them.
        /// </summary>
        public static readonly AssetClass SovereignBonds = new AssetClass
                {
                    Name = "Sovereign Bonds",
                    Parent = Securities,
                    AIFMDId = "SEC_SBD",
                    Id = 8
                };

        /// <summary>
        /// Its children are id 53, which carries only a FormPFId, and id 98, which carries the
        /// AIFMD and turnover codes.
        /// </summary>
        public static readonly AssetClass MunicipalBonds = new AssetClass
                {
                    Name = "Municipal Bonds",
                    Parent = Securities,
                    AIFMDId = "SEC_MBN",
                    Id = 9
                };

        /// <summary>
        /// Has no code of any kind and appears only in FormPFHedgeFundTurnoverAssetClasses.
        /// GetById(10) therefore misses the first array and is resolved by the second scan.
        /// </summary>
        public static readonly AssetClass Futures = new AssetClass { Name = "Futures", Parent = Derivatives, Id = 10 };

        /// <summary>
        /// Parent of Form PF entries (ids 66 and 77 to 80), AIFMD entries (ids 77, 78, 80 and 90)
        /// and the turnover entry id 146. Ids 77, 78 and 80 carry both FormPFId and AIFMDId, so
        /// they belong to two of these sets at once.
        /// </summary>
        public static readonly AssetClass CashAndCashEquivalent = new AssetClass
                {
                    Name = "Cash and cash equivalent",
                    Parent = Securities,
                    AIFMDId = "SEC_CSH",
                    Id = 11
                };

        /// <summary>
        /// Has both AIFMD and turnover codes. AIFMDAssetClasses and AIFMDTurnoverSubAssetClasses
        /// hold this same object, so either lookup path returns the identical reference.
        /// </summary>
        public static readonly AssetClass Loans = new AssetClass
                {
                    Name = "Loans",
                    Parent = Securities,
                    AIFMDId = "SEC_LON",
                    AIFMDTurnOverId = "SEC_LON_LON",
                    Id = 12
                };

        /// <summary>
        /// Form PF only and second level: it hangs directly under Securities with no sub-class, and
        /// FormPFFundExposureAssetClasses lists it next to true sub-classes.
        /// </summary>
        public static readonly AssetClass Repos = new AssetClass
                                                {
                                                    Name = "Repos",
                                                    Parent = Securities,
                                                    FormPFId = "REPOS",
                                                    Id = 13
                                                };

        /// <summary>
        /// Its children split by scheme: ids 56 to 60 carry FormPFId and ids 100 to 108 carry
        /// AIFMDId, with no child holding both.
        /// </summary>
        public static readonly AssetClass StructuredSecuritisedProducts = new AssetClass
                {
                    Name = "Structured/securitised products",
                    Parent = Securities,
                    AIFMDId = "SEC_SSP",
                    AIFMDTurnOverId = "SEC_SSP_SSP",
                    Id = 14
                };

        /// <summary>
        /// Appears in the turnover list as a whole, through its own turnover code. The AIFMD
        /// sub-class list holds its children ids 109 and 110 instead, and the Form PF exposure list
        /// holds ids 36 to 39.
        /// </summary>
        public static readonly AssetClass EquityDerivatives = new AssetClass
                {
                    Name = "Equity derivatives",
                    Parent = Derivatives,
                    AIFMDId = "DER_EQD",
                    AIFMDTurnOverId = "DER_EQD_EQD",
                    Id = 15
                };

        /// <summary>
        /// Its only child, id 111, has the same Name. The two are told apart by AIFMDId ("DER_FID"
        /// versus "DER_FID_FIXI") and by Parent.
        /// </summary>
        public static readonly AssetClass FixedIncomeDerivatives = new AssetClass
                {
                    Name = "Fixed income derivatives",
                    Parent = Derivatives,
                    AIFMDId = "DER_FID",
                    Id = 16
                };

        /// <summary>
        /// Parent of Form PF ids 61 to 63 and AIFMD ids 112 to 117. The class itself carries the
        /// turnover code and is the object the turnover list holds.
        /// </summary>
        public static readonly AssetClass CDS = new AssetClass
                {
                    Name = "CDS",
                    Parent = Derivatives,
                    AIFMDId = "DER_CDS",
                    AIFMDTurnOverId = "DER_CDS_CDS",
                    Id = 17
                };

        /// <summary>
        /// Has no turnover code. The turnover list instead holds its two children, ids 64 and 65,
        /// each of which carries all three codes.
        /// </summary>
        public static readonly AssetClass FXDerivatives = new AssetClass
                {
                    Name = "Foreign exchange",
                    Parent = Derivatives,
                    AIFMDId = "DER_FEX",
                    Id = 18
                };

        /// <summary>
        /// Holds both FormPFId and AIFMDId, so this second-level class sits in both
        /// FormPFFundExposureAssetClasses and AIFMDAssetClasses. Its only child, id 118, carries
        /// the AIFMD sub-class and turnover codes.
        /// </summary>
        public static readonly AssetClass InterestRateDerivatives = new AssetClass
                {
                    Name = "Interest rate derivatives",
                    Parent = Derivatives,
                    FormPFId = "INT_DER",
                    AIFMDId = "DER_IRD",
                    Id = 19
                };

        /// <summary>
        /// Its sub-classes are ids 67 to 71 and 119 to 124. Ids 67 to 70 carry both FormPFId and
        /// AIFMDId, id 71 carries only FormPFId, and ids 119 to 124 carry only AIFMDId.
        /// </summary>
        public static readonly AssetClass CommodityDerivatives = new AssetClass
                {
                    Name = "Commodity derivatives",
                    Parent = Derivatives,
                    AIFMDId = "DER_CTY",
                    AIFMDTurnOverId = "DER_CTY_CTY",
                    Id = 20
                };

        /// <summary>
        /// Like InterestRateDerivatives, it carries a FormPFId at class level and stands in the
        /// Form PF exposure list itself. Id 125 is its child with the AIFMD and turnover codes.
        /// </summary>
        public static readonly AssetClass OtherDerivatives = new AssetClass
                {
                    Name = "Other derivatives",
                    Parent = Derivatives,
                    FormPFId = "OTH_DER",
                    AIFMDId = "DER_OTH",
                    Id = 21
                };

        /// <summary>
        /// Carries all three codes, so it sits in FormPFFundExposureAssetClasses, AIFMDAssetClasses
        /// and AIFMDTurnoverSubAssetClasses, and GetById(22) finds it in the first scan. Its AIFMD
        /// sub-classes are ids 126 to 128.
        /// </summary>
        public static readonly AssetClass PhysicalRealEstate = new AssetClass
                {
                    Name = "Physical: real estate",
                    Parent = Physical,
                    FormPFId = "PHYS_REAL_EST",
                    AIFMDId = "PHY_RES",
                    AIFMDTurnOverId = "PHY_RES_RES",
                    Id = 22
                };

        /// <summary>
        /// Its children are ids 72 to 76, which carry only FormPFId, and id 129, which carries the
        /// AIFMD and turnover codes.
        /// </summary>
        public static readonly AssetClass PhysicalCommodities = new AssetClass
                {
                    Name = "Physical: Commodities",
                    Parent = Physical,
                    AIFMDId = "PHY_CTY",
                    Id = 23
                };

        /// <summary>
        /// Timber, art, transportation and other physical assets each have a single sub-class (ids
        /// 130 to 133) that carries the AIFMD and turnover codes. The classes themselves carry only
        /// AIFMDId.
        /// </summary>
        public static readonly AssetClass PhysicalTimber = new AssetClass
                {
                    Name = "Physical: Timber",
                    Parent = Physical,
                    AIFMDId = "PHY_TIM",
                    Id = 24
                };

        public static readonly AssetClass PhysicalArtAndCollectables = new AssetClass
                {
                    Name = "Physical: Art and collectables",
                    Parent = Physical,
                    AIFMDId = "PHY_ART",
                    Id = 25
                };

        public static readonly AssetClass PhysicalTransportationAssets = new AssetClass
                {
                    Name = "Physical: Transportation assets",
                    Parent = Physical,
                    AIFMDId = "PHY_TPT",
                    Id = 26
                };

        public static readonly AssetClass PhysicalOther = new AssetClass
                {
                    Name = "Physical: Other",
                    Parent = Physical,
                    AIFMDId = "PHY_OTH",
                    Id = 27
                };

        /// <summary>
        /// The two CIU classes each have three AIFMD sub-classes: ids 134 to 136 and ids 137 to
        /// 139. Neither class has a turnover code; that code sits on their macro parent.
        /// </summary>
        public static readonly AssetClass InvestmentInCIUAIFMManaged = new AssetClass
                {
                    Name = "Investment in CIU operated/managed by the AIFM",
                    Parent = CollectiveInvestmentUnit,
                    AIFMDId = "CIU_OAM",
                    Id = 28
                };

        public static readonly AssetClass InvestmentInCIUNotAIFMManaged = new AssetClass
                {
                    Name = "Investment in CIU not operated/managed by the AIFM",
                    Parent = CollectiveInvestmentUnit,
                    AIFMDId = "CIU_NAM",
                    Id = 29
                };

        /// <summary>
        /// Second-level entry for other assets. Its child, id 81, carries both FormPFId and
        /// AIFMDId, so it is in both the Form PF exposure list and the AIFMD sub-class list.
        /// </summary>
        public static readonly AssetClass OtherAssets = new AssetClass
                {
                    Name = "Investments in other asset classes",
                    Parent = OtherAssetsMacro,
                    AIFMDId = "OTH_OTH",
                    AIFMDTurnOverId = "OTH_OTH_OTH",
                    Id = 30
                };

        /// <summary>
        /// Middle of the no-assets chain NoAssetsMacro, NoAssets, NoAssetsSubClass, whose three
        /// AIFMDId values are all matched by IsNullOrNA.
        /// </summary>
        public static readonly AssetClass NoAssets = new AssetClass
                {
                    Name = "No assets to report",
                    Parent = NoAssetsMacro,
                    AIFMDId = "NTA_NTA",
                    Id = 31
                };

        /// <summary>
        /// Carries both FormPFId and AIFMDId and is listed in both FormPFFundExposureAssetClasses
        /// and AIFMDSubAssetClasses. Both arrays hold this same object, so whichever scan finds id
        /// 32 first, the result is identical.
        /// </summary>
        public static readonly AssetClass ListedEquityIssuedByFinancialInstitutions = new AssetClass
                {
                    Name = "Listed Equity issued by financial institutions",
                    Parent = ListedEquity,
                    FormPFId = "LST_EQT_FIN",
                    AIFMDId = "SEC_LEQ_IFIN",
                    Id = 32
                };

        public static readonly AssetClass ListedEquityOtherListedEquity = new AssetClass
                {
                    Name = "Listed Equity - Other listed equity",
                    Parent = ListedEquity,
                    FormPFId = "LST_EQT_OTH_LST_EQT",
                    AIFMDId = "SEC_LEQ_OTHR",
                    Id = 33
                };

        /// <summary>
        /// Ids 34 and 35 carry only FormPFId. The AIFMD sub-class list holds id 91 for unlisted
        /// equity instead.
        /// </summary>
        public static readonly AssetClass UnlistedEquityIssuedByFinancialInstitutions = new AssetClass
                {
                    Name = "Unlisted Equity issued by financial institutions",
                    Parent = UnlistedEquity,
                    FormPFId = "UNLST_EQT_FIN",
                    Id = 34
                };

        public static readonly AssetClass UnlistedEquityOtherUnlistedEquity = new AssetClass
                {
                    Name = "Unlisted Equity - Other unlisted equity",
                    Parent = UnlistedEquity,
                    FormPFId = "UNLST_EQT_OTH_UNLST",
                    Id = 35
                };

        /// <summary>
        /// Ids 36 to 39 carry only FormPFId and appear only in the Form PF exposure list. The AIFMD
        /// lists use ids 109 and 110 under the same Parent.
        /// </summary>
        public static readonly AssetClass ListedEquityDerivativesRelatedToFinancialInstitutions = new AssetClass
                {
                    Name = "Listed equity derivatives related to financial institutions",
                    Parent = EquityDerivatives,
                    FormPFId = "LST_EQT_DER_FIN",
                    Id = 36
                };

        public static readonly AssetClass ListedEquityDerivativesOtherListedEquityDerivatives = new AssetClass
                {
                    Name = "Listed equity derivatives not related to financial institutions",
                    Parent = EquityDerivatives,
                    FormPFId = "LST_EQT_DER_OTH_DER",
                    Id = 37
                };

        public static readonly AssetClass UnlistedEquityDerivativesRelatedToFinancialInstitutions = new AssetClass
                {
                    Name = "Unlisted equity derivatives related to financial institutions",
                    Parent = EquityDerivatives,
                    FormPFId = "DER_EXP_ULST_SEC_FIN",
                    Id = 38
                };

        public static readonly AssetClass UnlistedEquityDerivativesOtherUnlistedEquityDerivatives = new AssetClass
                {
                    Name = "Unlisted equity derivatives not related to financial institutions",
                    Parent = EquityDerivatives,
                    FormPFId = "DER_EXP_ULST_SEC_OTH",
                    Id = 39
                };

        /// <summary>
        /// The four graded corporate bond sub-classes (ids 40 to 43) carry both AIFMDId and
        /// FormPFId and appear in the Form PF exposure list and the AIFMD sub-class list. Their
        /// Parent is CorporateBonds (id 6).
        /// </summary>
        public static readonly AssetClass
                CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade = new AssetClass
                                                                                                         {
                                                                                                             Name = "Corporate bonds issued by financial institutions (other than convertible bonds) - Investment grade",
                                                                                                             Parent =
                                                                                                                     CorporateBonds,
                                                                                                             AIFMDId =
                                                                                                                     "SEC_CPI_INVG",
                                                                                                             FormPFId =
                                                                                                                     "CRP_BND_FIN_INV_GD",
                                                                                                             Id = 40
                                                                                                         };

        public static readonly AssetClass
                CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade =
                        new AssetClass
                        {
                            Name = "Corporate bonds issued by financial institutions (other than convertible bonds) - Non-investment grade",
                            Parent = CorporateBonds,
                            AIFMDId = "SEC_CPI_NIVG",
                            FormPFId = "CRP_BND_FIN_NINV_GD",
                            Id = 41
                        };

        /// <summary>
        /// Also carries a turnover code, so this object sits in three arrays, yet GetById(42) still
        /// returns it from the first scan. The turnover code differs from the AIFMDId in its last
        /// segment ("SEC_CPN_IVG" versus "SEC_CPN_INVG"), so neither code can be derived from the
        /// other.
        /// </summary>
        public static readonly AssetClass
                CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade = new AssetClass
                                                                                                         {
                                                                                                             Name = "Corporate bonds not issued by financial institutions (other than convertible bonds) - Investment grade",
                                                                                                             Parent =
                                                                                                                     CorporateBonds,
                                                                                                             AIFMDId =
                                                                                                                     "SEC_CPN_INVG",
                                                                                                             AIFMDTurnOverId ="SEC_CPN_IVG",
                                                                                                             FormPFId =
                                                                                                                     "CRP_BND_NFIN_INV_GD",
                                                                                                             Id = 42
                                                                                                         };

        /// <summary>
        /// Has the same three-array membership as id 42, with its own turnover code.
        /// </summary>
        public static readonly AssetClass
                CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade =
                        new AssetClass
                        {
                            Name = "Corporate bonds not issued by financial institutions (other than convertible bonds) - Non-investment grade",
                            Parent = CorporateBonds,
                            AIFMDId = "SEC_CPN_NIVG",
                            AIFMDTurnOverId = "SEC_CPN_NIG",
                            FormPFId = "CRP_BND_NFIN_NINV_GD",
                            Id = 43
                        };

        /// <summary>
        /// The graded convertible bond sub-classes (ids 44 to 47) mirror the corporate ones: each
        /// carries both AIFMDId and FormPFId and has ConvertibleBonds (id 7) as Parent.
        /// </summary>
        public static readonly AssetClass ConvertibleBondsIssuedByFinancialInstitutionsInvestmentGrade = new AssetClass
                {
                    Name = "Convertible  bonds issued by financial institutions - Investment grade",
                    Parent = ConvertibleBonds,
                    AIFMDId = "SEC_CBI_INVG",
                    FormPFId = "CNV_BND_FIN_INV_GD",
                    Id = 44
                };

        public static readonly AssetClass ConvertibleBondsIssuedByFinancialInstitutionsNonInvestmentGrade =
                new AssetClass
                {
                    Name = "Convertible  bonds issued by financial institutions - Non-investment grade",
                    Parent = ConvertibleBonds,
                    AIFMDId = "SEC_CBI_NIVG",
                    FormPFId = "CNV_BND_FIN_NINV_GD",
                    Id = 45
                };

        public static readonly AssetClass ConvertibleBondsNotIssuedByFinancialInstitutionsInvestmentGrade =
                new AssetClass
                {
                    Name = "Convertible  bonds not issued by financial institutions - Investment grade",
                    Parent = ConvertibleBonds,
                    AIFMDId = "SEC_CBN_INVG",
                    FormPFId = "CNV_BND_NFIN_INV_GD",
                    Id = 46
                };

        public static readonly AssetClass ConvertibleBondsNotIssuedByFinancialInstitutionsNonInvestmentGrade =
                new AssetClass
                {
                    Name = "Convertible  bonds not issued by financial institutions - Non-investment grade",
                    Parent = ConvertibleBonds,
                    AIFMDId = "SEC_CBN_NIVG",
                    FormPFId = "CNV_BND_NFIN_NINV_GD",
                    Id = 47
                };

        /// <summary>
        /// Ids 48 to 52 are the Form PF sovereign buckets and appear in both Form PF arrays. They
        /// carry no AIFMD code; the AIFMD sub-class list takes ids 92 to 97 instead.
        /// </summary>
        public static readonly AssetClass SovereignBondsUSTreasury = new AssetClass
                {
                    Name = "Sovereign Bonds - US Treasury securities",
                    Parent = SovereignBonds,
                    FormPFId = "SVRN_BMB_US_TRS",
                    Id = 48
                };

        public static readonly AssetClass SovereignBondsAgencySecurities = new AssetClass
                {
                    Name = "Sovereign Bonds - Agency Securities",
                    Parent = SovereignBonds,
                    FormPFId = "SVRN_BMB_AS",
                    Id = 49
                };

        public static readonly AssetClass SovereignBondsGSEBonds = new AssetClass
                {
                    Name = "Sovereign Bonds - GSE Bonds",
                    Parent = SovereignBonds,
                    FormPFId = "SVRN_BMB_GSE_BND",
                    Id = 50
                };

        public static readonly AssetClass SovereignBondsNonUSG10Countries = new AssetClass
                {
                    Name = "Sovereign Bonds issued by G10 countries other than the US",
                    Parent = SovereignBonds,
                    FormPFId = "SVRN_BMB_G10_NO_US",
                    Id = 51
                };

        public static readonly AssetClass SovereignBondsOther = new AssetClass
                {
                    Name = "Other sovereign bonds (including supranational bonds)",
                    Parent = SovereignBonds,
                    FormPFId = "SVRN_BMB_OTH_SUP_BND",
                    Id = 52
                };

        /// <summary>
        /// Form PF only. The AIFMD and turnover codes for municipal bonds sit on id 98, under the
        /// same Parent.
        /// </summary>
        public static readonly AssetClass MunicipalBondsUSStateLocal = new AssetClass
                {
                    Name = "US state and local bonds",
                    Parent = MunicipalBonds,
                    FormPFId = "SVRN_BMB_US_ST_LCL",
                    Id = 53
                };

        /// <summary>
        /// Both codes are set, so it is listed in the Form PF exposure list and the AIFMD sub-class
        /// list. Ids 55 and 99 split the remaining loans between Form PF and AIFMD.
        /// </summary>
        public static readonly AssetClass LoansLeveraged = new AssetClass
                {
                    Name = "Leveraged loans",
                    Parent = Loans,
                    AIFMDId = "SEC_LON_LEVL",
                    FormPFId = "LOAN_LVRG_LN",
                    Id = 54
                };

        public static readonly AssetClass LoansOtherNotRepos = new AssetClass
                {
                    Name = "Other loans (not including repos)",
                    Parent = Loans,
                    FormPFId = "LOAN_OTH_LN_NO_REPO",
                    Id = 55
                };

        /// <summary>
        /// Ids 56 to 60 are the Form PF structured-product buckets. The AIFMD entries under the
        /// same Parent are ids 100 to 108.
        /// </summary>
        public static readonly AssetClass StructuredProductsMBS = new AssetClass
                {
                    Name = "ABS/structured products - MBS",
                    Parent = StructuredSecuritisedProducts,
                    FormPFId = "ABS_STRUCT_PRD_MBS",
                    Id = 56
                };

        public static readonly AssetClass StructuredProductsABCP = new AssetClass
                {
                    Name = "ABS/structured products - ABCP",
                    Parent = StructuredSecuritisedProducts,
                    FormPFId = "ABS_STRUCT_PRD_ABCP",
                    Id = 57
                };

        public static readonly AssetClass StructuredProductsCDOCLO = new AssetClass
                {
                    Name = "ABS/structured products - CDO/CLO",
                    Parent = StructuredSecuritisedProducts,
                    FormPFId = "ABS_STRUCT_PRD_CDO",
                    Id = 58
                };

        public static readonly AssetClass StructuredProductsOtherABS = new AssetClass
                {
                    Name = "ABS/structured products - Other ABS",
                    Parent = StructuredSecuritisedProducts,
                    FormPFId = "ABS_STRUCT_PRD_OABS",
                    Id = 59
                };

        public static readonly AssetClass StructuredProductsOther = new AssetClass
                {
                    Name = "ABS/structured products - Other structured products",
                    Parent = StructuredSecuritisedProducts,
                    FormPFId = "ABS_STRUCT_PRD_OSPRD",
                    Id = 60
                };

        /// <summary>
        /// Ids 61 to 63 are Form PF only. The AIFMD CDS buckets are ids 112 to 117.
        /// </summary>
        public static readonly AssetClass CreditDerivativesSingleNameCDS = new AssetClass
                {
                    Name = "Credit derivatives - Single name CDS",
                    Parent = CDS,
                    FormPFId = "CRD_DER_SNM_CDS",
                    Id = 61
                };

        public static readonly AssetClass CreditDerivativesIndexCDS = new AssetClass
                {
                    Name = "Credit derivatives - Index CDS",
                    Parent = CDS,
                    FormPFId = "CRD_DER_IDX_CDS",
                    Id = 62
                };

        public static readonly AssetClass CreditDerivativesExoticCDS = new AssetClass
                {
                    Name = "Credit derivatives - Exotic CDS",
                    Parent = CDS,
                    FormPFId = "CRD_DER_EXO_CDS",
                    Id = 63
                };

        /// <summary>
        /// Carries all three codes and sits in the Form PF exposure list, the AIFMD sub-class list
        /// and the AIFMD turnover list; the hedging entry below does the same.
        /// </summary>
        public static readonly AssetClass ForeignExchangeDerivativesInvestment = new AssetClass
                {
                    Name = "Foreign exchange derivatives (investment)",
                    Parent = FXDerivatives,
                    AIFMDId = "DER_FEX_INVT",
                    FormPFId = "FX_DER_INV",
                    AIFMDTurnOverId = "DER_FEX_INV",
                    Id = 64
                };

        public static readonly AssetClass ForeignExchangeDerivativesHedging = new AssetClass
                {
                    Name = "Foreign exchange derivatives (hedging)",
                    Parent = FXDerivatives,
                    AIFMDId = "DER_FEX_HEDG",
                    FormPFId = "FX_DER_HDGE",
                    AIFMDTurnOverId = "DER_FEX_HED",
                    Id = 65
                };

        /// <summary>
        /// Form PF only, under CashAndCashEquivalent, with no AIFMD code.
        /// </summary>
        public static readonly AssetClass NonUSCurrencyHoldings = new AssetClass
                {
                    Name = "Non-US currency holdings",
                    Parent = CashAndCashEquivalent,
                    FormPFId = "NON_US_CURR_HLDNG",
                    Id = 66
                };

        /// <summary>
        /// Ids 67 to 70 hold both codes. In AIFMDSubAssetClasses these entries are ordered crude
        /// oil, natural gas, power, id 120, gold, id 119 and so on, not by Id, so array order
        /// cannot be assumed to follow Id.
        /// </summary>
        public static readonly AssetClass CommoditiesDerivativesCrudeOil = new AssetClass
                {
                    Name = "Commodity derivatives - Energy/Crude oil",
                    Parent = CommodityDerivatives,
                    AIFMDId = "DER_CTY_ECOL",
                    FormPFId = "COMM_DER_CRUD_OIL",
                    Id = 67
                };

        public static readonly AssetClass CommoditiesDerivativesNaturalGas = new AssetClass
                {
                    Name = "Commodity derivatives - Energy/Natural gas",
                    Parent = CommodityDerivatives,
                    AIFMDId = "DER_CTY_ENNG",
                    FormPFId = "COMM_DER_NG",
                    Id = 68
                };

        public static readonly AssetClass CommoditiesDerivativesGold = new AssetClass
                {
                    Name = "Commodity derivatives - Precious metals/Gold",
                    Parent = CommodityDerivatives,
                    AIFMDId = "DER_CTY_PMGD",
                    FormPFId = "COMM_DER_GOLD",
                    Id = 69
                };

        public static readonly AssetClass CommoditiesDerivativesPower = new AssetClass
                {
                    Name = "Commodity derivatives - Energy/Power",
                    Parent = CommodityDerivatives,
                    AIFMDId = "DER_CTY_ENPW",
                    FormPFId = "COMM_DER_POW",
                    Id = 70
                };

        /// <summary>
        /// Form PF only. The AIFMD list splits other commodities into ids 121 to 124 instead.
        /// </summary>
        public static readonly AssetClass CommoditiesDerivativesOther = new AssetClass
                {
                    Name = "Commodity derivatives - Other commodities",
                    Parent = CommodityDerivatives,
                    FormPFId = "COMM_DER_OTH_COMM",
                    Id = 71
                };

        /// <summary>
        /// Ids 72 to 76 are Form PF only. The AIFMD and turnover lists use the single id 129.
        /// </summary>
        public static readonly AssetClass CommoditiesPhysicalCrudeOil = new AssetClass
                {
                    Name = "Physical commodities - Energy/Crude oil",
                    Parent = PhysicalCommodities,
                    FormPFId = "COMM_PHY_CRUD_OIL",
                    Id = 72
                };

        public static readonly AssetClass CommoditiesPhysicalNaturalGas = new AssetClass
                {
                    Name = "Physical commodities - Energy/Natural gas",
                    Parent = PhysicalCommodities,
                    FormPFId = "COMM_PHY_NG",
                    Id = 73
                };

        public static readonly AssetClass CommoditiesPhysicalGold = new AssetClass
                {
                    Name = "Physical commodities - Precious metals/Gold",
                    Parent = PhysicalCommodities,
                    FormPFId = "COMM_PHY_GOLD",
                    Id = 74
                };

        public static readonly AssetClass CommoditiesPhysicalPower = new AssetClass
                {
                    Name = "Physical commodities - Energy/Power",
                    Parent = PhysicalCommodities,
                    FormPFId = "COMM_PHY_POW",
                    Id = 75
                };

        public static readonly AssetClass CommoditiesPhysicalOther = new AssetClass
                {
                    Name = "Physical commodities - Other commodities",
                    Parent = PhysicalCommodities,
                    FormPFId = "COMM_PHY_OTH_COMM",
                    Id = 76
                };

        /// <summary>
        /// Ids 77, 78 and 80 carry both codes, id 79 is Form PF only and id 90 is AIFMD only, so
        /// the Form PF and AIFMD cash sets overlap on three entries.
        /// </summary>
        public static readonly AssetClass CashEquivalentsCD = new AssetClass
                {
                    Name = "Cash and cash equivalents - Certificates of deposit",
                    Parent = CashAndCashEquivalent,
                    AIFMDId = "SEC_CSH_CODP",
                    FormPFId = "CSH_EQ_CD",
                    Id = 77
                };

        public static readonly AssetClass CashEquivalentsOtherDeposits = new AssetClass
                {
                    Name = "Cash and cash equivalents - Other deposits",
                    Parent = CashAndCashEquivalent,
                    AIFMDId = "SEC_CSH_OTHD",
                    FormPFId = "CSH_EQ_CD_OTH_DEP",
                    Id = 78
                };

        public static readonly AssetClass CashEquivalentsMoneyMarketFunds = new AssetClass
                {
                    Name = "Cash and cash equivalents - Money market funds",
                    Parent = CashAndCashEquivalent,
                    FormPFId = "CSH_EQ_MM_FNDS",
                    Id = 79
                };

        public static readonly AssetClass CashEquivalentsOther = new AssetClass
                {
                    Name = "Cash and cash equivalents - Other cash and cash equivalents (excluding government securities)",
                    Parent = CashAndCashEquivalent,
                    AIFMDId = "SEC_CSH_OTHC",
                    FormPFId = "CSH_EQ_OTH_EXCL_GSEC",
                    Id = 80
                };

        /// <summary>
        /// Sits under OtherAssets and carries both FormPFId and AIFMDId. It is the last entry of
        /// FormPFFundExposureAssetClasses and the next-to-last of AIFMDSubAssetClasses.
        /// </summary>
        public static readonly AssetClass InvestmentsOtherSubAssets = new AssetClass
                {
                    Name = "Investments in other sub-asset classes",
                    FormPFId = "INV_OTH_SUB_ASST_CLS",
                    AIFMDId = "OTH_OTH_OTHR",
                    Parent = OtherAssets,
                    Id = 81
                };

        /// <summary>
        /// Ids 82 to 85 have no Parent and only a FormPFId, so they act as roots. A walk up the
        /// Parent chain stops on them at once, and Equals compares their Parent as null against
        /// null.
        /// </summary>
        public static readonly AssetClass InvestmentsInInternalPrivateFunds = new AssetClass
                {
                    Name = "Investments in internal private funds",
                    FormPFId = "INV_INT_PVT_FNDS",
                    Id = 82
                };

        public static readonly AssetClass InvestmentsInExternalPrivateFunds = new AssetClass
                {
                    Name = "Investments in external private funds",
                    FormPFId = "INV_EXT_PVT_FNDS",
                    Id = 83
                };

        public static readonly AssetClass InvestmentsInRegisteredInvestmentCompanies = new AssetClass
        {
            Name = "Investments in registered investment companies",
            FormPFId = "INV_REG_INV_COM",
            Id = 84
        };

        public static readonly AssetClass InvestmentsNonMoneyMarketFunds = new AssetClass
                {
                    Name = "Investments in funds for cash management purposes (other than money market funds)",
                    FormPFId = "INV_FND_CSHMG_OTH_MM",
                    Id = 85
                };

        /// <summary>
        /// Ids 86 to 89 are the AIFMD second-level classes for corporate and convertible bonds,
        /// hanging directly under Securities. No entry in the catalogue names 86, 88 or 89 as
        /// Parent; only id 148 points at 87.
        /// </summary>
        public static readonly AssetClass CorporateBondsNotIssuedByFinancialInstitutions = new AssetClass
                {
                    Name = "Corporate bonds not issued by financial institutions",
                    Parent = Securities,
                    AIFMDId = "SEC_CPN",
                    Id = 86
                };

        public static readonly AssetClass CorporateBondsIssuedByFinancialInstitutions = new AssetClass
                {
                    Name = "Corporate bonds issued by financial institutions",
                    Parent = Securities,
                    AIFMDId = "SEC_CPI",
                    Id = 87
                };

        public static readonly AssetClass ConvertibleBondsNotIssuedByFinancialInstitutions =
                new AssetClass
                {
                    Name = "Convertible bonds not issued by financial institutions",
                    Parent = Securities,
                    AIFMDId = "SEC_CBN",
                    Id = 88
                };

        public static readonly AssetClass ConvertibleBondsIssuedByFinancialInstitutions = new AssetClass
                {
                    Name = "Convertible bonds issued by financial institutions",
                    Parent = Securities,
                    AIFMDId = "SEC_CBI",
                    Id = 89
                };

        /// <summary>
        /// AIFMD only. The Form PF cash entries have no counterpart for commercial papers.
        /// </summary>
        public static readonly AssetClass CashEquivalentsCommercialPapers = new AssetClass
                {
                    Name = "Cash and cash equivalent - Commercial papers",
                    Parent = CashAndCashEquivalent,
                    AIFMDId = "SEC_CSH_COMP",
                    Id = 90
                };

        /// <summary>
        /// Carries an AIFMD sub-class code and a turnover code, so the AIFMD sub-class list and the
        /// turnover list both hold this object.
        /// </summary>
        public static readonly AssetClass UnlistedEquitySubClass = new AssetClass
                {
                    Name = "Unlisted equities",
                    Parent = UnlistedEquity,
                    AIFMDId = "SEC_UEQ_UEQY",
                    AIFMDTurnOverId = "SEC_UEQ_UEQ",
                    Id = 91
                };

        /// <summary>
        /// Ids 92 to 97 are the AIFMD sovereign maturity buckets and carry only AIFMDId. The
        /// turnover list uses the coarser ids 141 and 142.
        /// </summary>
        public static readonly AssetClass EUBondsWith0to1YearTermMaturity = new AssetClass
                {
                    Name = "Sovereign bonds - EU bonds with a 0-1 year term to maturity",
                    Parent = SovereignBonds,
                    AIFMDId = "SEC_SBD_EUBY",
                    Id = 92
                };

        public static readonly AssetClass EUBondsWith1PlusYearTermMaturity = new AssetClass
                {
                    Name = "Sovereign bonds - EU bonds with a 1+ year term to maturity",
                    Parent = SovereignBonds,
                    AIFMDId = "SEC_SBD_EUBM",
                    Id = 93
                };

        public static readonly AssetClass NonG10BondsWith0to1YearTermMaturity = new AssetClass
                {
                    Name = "Sovereign bonds - Non-G10 bonds with a 0-1 year term to maturity",
                    Parent = SovereignBonds,
                    AIFMDId = "SEC_SBD_NOGY",
                    Id = 94
                };

        public static readonly AssetClass NonG10BondsWith1PlusYearTermMaturity = new AssetClass
                {
                    Name = "Sovereign bonds - Non-G10 bonds with a 1+ year term to maturity",
                    Parent = SovereignBonds,
                    AIFMDId = "SEC_SBD_NOGM",
                    Id = 95
                };

        public static readonly AssetClass G10NonEUBondsWith0to1YearTermMaturity = new AssetClass
                {
                    Name = "Sovereign bonds - G10 non EU bonds with a 0-1 year term to maturity",
                    Parent = SovereignBonds,
                    AIFMDId = "SEC_SBD_EUGY",
                    Id = 96
                };

        public static readonly AssetClass G10NonEUBondsWith1PlusYearTermMaturity = new AssetClass
                {
                    Name = "Sovereign bonds - G10 non EU bonds with a 1+ year term to maturity",
                    Parent = SovereignBonds,
                    AIFMDId = "SEC_SBD_EUGM",
                    Id = 97
                };

        /// <summary>
        /// Its turnover code "SEC_MUN_MUN" does not share the "SEC_MBN" prefix of its AIFMDId. The
        /// turnover scheme is therefore separate and cannot be built from the AIFMD code.
        /// </summary>
        public static readonly AssetClass MunicipalBondsSubClass = new AssetClass
                {
                    Name = "Municipal bonds",
                    Parent = MunicipalBonds,
                    AIFMDId = "SEC_MBN_MNPL",
                    AIFMDTurnOverId = "SEC_MUN_MUN",
                    Id = 98
                };

        /// <summary>
        /// AIFMD-only counterpart of the Form PF entry id 55, under the same Parent.
        /// </summary>
        public static readonly AssetClass LoansOther = new AssetClass
                {
                    Name = "Other loans",
                    Parent = Loans,
                    AIFMDId = "SEC_LON_OTHL",
                    Id = 99
                };

        /// <summary>
        /// Ids 100 to 108 carry only AIFMDId, under StructuredSecuritisedProducts; the class itself
        /// holds the turnover code.
        /// </summary>
        public static readonly AssetClass StructuredSecuritisedProductsABS = new AssetClass
                {
                    Name = "Structured/securitised products - ABS",
                    Parent = StructuredSecuritisedProducts,
                    AIFMDId = "SEC_SSP_SABS",
                    Id = 100
                };

        public static readonly AssetClass StructuredSecuritisedProductsRMBS = new AssetClass
                {
                    Name = "Structured/securitised products - RMBS",
                    Parent = StructuredSecuritisedProducts,
                    AIFMDId = "SEC_SSP_RMBS",
                    Id = 101
                };

        public static readonly AssetClass StructuredSecuritisedProductsCMBS = new AssetClass
                {
                    Name = "Structured/securitised products - CMBS",
                    Parent = StructuredSecuritisedProducts,
                    AIFMDId = "SEC_SSP_CMBS",
                    Id = 102
                };

        public static readonly AssetClass StructuredSecuritisedProductsAMBS = new AssetClass
                {
                    Name = "Structured/securitised products - Agency MBS",
                    Parent = StructuredSecuritisedProducts,
                    AIFMDId = "SEC_SSP_AMBS",
                    Id = 103
                };

        public static readonly AssetClass StructuredSecuritisedProductsABCP = new AssetClass
                {
                    Name = "Structured/securitised products - ABCP",
                    Parent = StructuredSecuritisedProducts,
                    AIFMDId = "SEC_SSP_ABCP",
                    Id = 104
                };

        public static readonly AssetClass StructuredSecuritisedProductsCDOCLO = new AssetClass
                {
                    Name = "Structured/securitised products - CDO/CLO",
                    Parent = StructuredSecuritisedProducts,
                    AIFMDId = "SEC_SSP_CDOC",
                    Id = 105
                };

        public static readonly AssetClass StructuredSecuritisedProductsStructuredCertificates = new AssetClass
                {
                    Name = "Structured/securitised products - Structured certificates",
                    Parent = StructuredSecuritisedProducts,
                    AIFMDId = "SEC_SSP_STRC",
                    Id = 106
                };

        public static readonly AssetClass StructuredSecuritisedProductsETP = new AssetClass
                {
                    Name = "Structured/securitised products - ETP",
                    Parent = StructuredSecuritisedProducts,
                    AIFMDId = "SEC_SSP_SETP",
                    Id = 107
                };

        public static readonly AssetClass StructuredSecuritisedProductsOther = new AssetClass
                {
                    Name = "Structured/securitised products - Other structured/securitised products",
                    Parent = StructuredSecuritisedProducts,
                    AIFMDId = "SEC_SSP_OTHS",
                    Id = 108
                };

        /// <summary>
        /// Ids 109 and 110 are AIFMD only, sharing EquityDerivatives as Parent with the Form PF
        /// entries 36 to 39.
        /// </summary>
        public static readonly AssetClass EquityDerivativesRelatedToFinancialInstitutions = new AssetClass
                {
                    Name = "Equity derivatives related to financial institutions",
                    Parent = EquityDerivatives,
                    AIFMDId = "DER_EQD_FINI",
                    Id = 109
                };

        public static readonly AssetClass EquityDerivativesOtherEquityDerivatives = new AssetClass
                {
                    Name = "Other equity derivatives",
                    Parent = EquityDerivatives,
                    AIFMDId = "DER_EQD_OTHD",
                    Id = 110
                };

        /// <summary>
        /// Same Name as its Parent. It carries a turnover code as well as its AIFMDId, so it is in
        /// both the AIFMD sub-class list and the turnover list.
        /// </summary>
        public static readonly AssetClass FixedIncomeDerivativesSubClass = new AssetClass
                {
                    Name = "Fixed income derivatives",
                    Parent = FixedIncomeDerivatives,
                    AIFMDId = "DER_FID_FIXI",
                    AIFMDTurnOverId = "DER_FID_FID",
                    Id = 111
                };

        /// <summary>
        /// Ids 112 to 117 are AIFMD only. The turnover list holds the CDS class itself rather than
        /// any of these.
        /// </summary>
        public static readonly AssetClass CDSSingleNameFinancialCDS = new AssetClass
                {
                    Name = "CDS - Single name financial CDS",
                    Parent = CDS,
                    AIFMDId = "DER_CDS_SNFI",
                    Id = 112
                };

        public static readonly AssetClass CDSSingleNameSovereignCDS = new AssetClass
                {
                    Name = "CDS - Single name sovereign CDS",
                    Parent = CDS,
                    AIFMDId = "DER_CDS_SNSO",
                    Id = 113
                };

        public static readonly AssetClass CDSSingleNameOtherCDS = new AssetClass
                {
                    Name = "CDS - Single name other CDS",
                    Parent = CDS,
                    AIFMDId = "DER_CDS_SNOT",
                    Id = 114
                };

        public static readonly AssetClass CDSIndexCDS = new AssetClass
                {
                    Name = "CDS - Index CDS",
                    Parent = CDS,
                    AIFMDId = "DER_CDS_INDX",
                    Id = 115
                };

        public static readonly AssetClass CDSExoticCDS = new AssetClass
                {
                    Name = "CDS - Exotic (incl. credit default tranche)",
                    Parent = CDS,
                    AIFMDId = "DER_CDS_EXOT",
                    Id = 116
                };

        public static readonly AssetClass CDSOtherCDS = new AssetClass
                {
                    Name = "CDS - Other CDS",
                    Parent = CDS,
                    AIFMDId = "DER_CDS_OTHR",
                    Id = 117
                };

        /// <summary>
        /// Same Name as its Parent; it carries both AIFMD and turnover codes and sits in both of
        /// those lists.
        /// </summary>
        public static readonly AssetClass InterestRateDerivativesSubClass = new AssetClass
                {
                    Name = "Interest rate derivatives",
                    Parent = InterestRateDerivatives,
                    AIFMDId = "DER_IRD_INTR",
                    AIFMDTurnOverId = "DER_IRD_IRD",
                    Id = 118
                };

        /// <summary>
        /// Ids 119 to 124 carry only AIFMDId and extend the commodity-derivative buckets beyond
        /// those shared with Form PF.
        /// </summary>
        public static readonly AssetClass CommoditiesDerivativesPreciousMetalsOther = new AssetClass
                {
                    Name = "Commodity derivatives - Precious metals/Other",
                    Parent = CommodityDerivatives,
                    AIFMDId = "DER_CTY_PMOT",
                    Id = 119
                };

        public static readonly AssetClass CommoditiesDerivativesEnergyOther = new AssetClass
                {
                    Name = "Commodity derivatives - Energy/Other",
                    Parent = CommodityDerivatives,
                    AIFMDId = "DER_CTY_ENOT",
                    Id = 120
                };

        public static readonly AssetClass CommoditiesDerivativesOtherCommoditiesIndustrialMetals = new AssetClass
                {
                    Name = "Commodity derivatives - Other commodities/Industrial metals",
                    Parent = CommodityDerivatives,
                    AIFMDId = "DER_CTY_OTIM",
                    Id = 121
                };

        public static readonly AssetClass CommoditiesDerivativesOtherCommoditiesLivestock = new AssetClass
                {
                    Name = "Commodity derivatives - Other commodities/Livestock",
                    Parent = CommodityDerivatives,
                    AIFMDId = "DER_CTY_OTLS",
                    Id = 122
                };

        public static readonly AssetClass CommoditiesDerivativesOtherCommoditiesAgriculturalProducts = new AssetClass
                {
                    Name = "Commodity derivatives - Other commodities/Agricultural products",
                    Parent = CommodityDerivatives,
                    AIFMDId = "DER_CTY_OTAP",
                    Id = 123
                };

        public static readonly AssetClass CommoditiesDerivativesOtherCommoditiesOther = new AssetClass
                {
                    Name = "Commodity derivatives - Other commodities/Other",
                    Parent = CommodityDerivatives,
                    AIFMDId = "DER_CTY_OTHR",
                    Id = 124
                };

        /// <summary>
        /// Same Name as its Parent; it carries the AIFMD sub-class and turnover codes.
        /// </summary>
        public static readonly AssetClass OtherDerivativesSubClass = new AssetClass
                {
                    Name = "Other derivatives",
                    Parent = OtherDerivatives,
                    AIFMDId = "DER_OTH_OTHR",
                    AIFMDTurnOverId = "DER_OTH_OTH",
                    Id = 125
                };

        /// <summary>
        /// Ids 126 to 128 are AIFMD only. The turnover list holds PhysicalRealEstate itself.
        /// </summary>
        public static readonly AssetClass PhysicalRealEstateResidential = new AssetClass
        {
            Name = "Physical - Residential real estate",
            Parent = PhysicalRealEstate,
            AIFMDId = "PHY_RES_RESL",
            Id = 126
        };

        public static readonly AssetClass PhysicalRealEstateCommercial = new AssetClass
        {
            Name = "Physical - Commercial real estate",
            Parent = PhysicalRealEstate,
            AIFMDId = "PHY_RES_COML",
            Id = 127
        };

        public static readonly AssetClass PhysicalRealEstateOther = new AssetClass
        {
            Name = "Physical - Other real estate",
            Parent = PhysicalRealEstate,
            AIFMDId = "PHY_RES_OTHR",
            Id = 128
        };

        /// <summary>
        /// Ids 129 to 133 each carry an AIFMDId and a turnover code and appear in both the AIFMD
        /// sub-class list and the turnover list.
        /// </summary>
        public static readonly AssetClass PhysicalCommoditiesSubClass = new AssetClass
                {
                    Name = "Physical - Commodities",
                    Parent = PhysicalCommodities,
                    AIFMDId = "PHY_CTY_PCTY",
                    AIFMDTurnOverId = "PHY_CTY_CTY",
                    Id = 129
                };

        public static readonly AssetClass PhysicalTimberSubClass = new AssetClass
                {
                    Name = "Physical - Timber",
                    Parent = PhysicalTimber,
                    AIFMDId = "PHY_TIM_PTIM",
                    AIFMDTurnOverId = "PHY_TIM_TIM",
                    Id = 130
                };

        public static readonly AssetClass PhysicalArtAndCollectablesSubClass = new AssetClass
                {
                    Name = "Physical - Art and collectables",
                    Parent = PhysicalArtAndCollectables,
                    AIFMDId = "PHY_ART_PART",
                    AIFMDTurnOverId = "PHY_ART_ART",
                    Id = 131
                };

        public static readonly AssetClass PhysicalTransportationAssetsSubClass = new AssetClass
                {
                    Name = "Physical - Transportation assets",
                    Parent = PhysicalTransportationAssets,
                    AIFMDId = "PHY_TPT_PTPT",
                    AIFMDTurnOverId = "PHY_TPT_TPT",
                    Id = 132
                };

        public static readonly AssetClass PhysicalOtherSubClass = new AssetClass
                {
                    Name = "Physical - Other",
                    Parent = PhysicalOther,
                    AIFMDId = "PHY_OTH_OTHR",
                    AIFMDTurnOverId = "PHY_OTH_OTH",
                    Id = 133
                };

        /// <summary>
        /// Ids 134 to 139 are AIFMD only. Their Names repeat the parent's text, but Equals also
        /// compares Parent, so similarly worded entries stay distinct.
        /// </summary>
        public static readonly AssetClass CIUManagedByAIFMMMFAndCashManagement = new AssetClass
                {
                    Name = "CIU - Investment in CIU operated/managed by the AIFM - Money Market Funds and cash management CIU",
                    Parent = InvestmentInCIUAIFMManaged,
                    AIFMDId = "CIU_OAM_MMFC",
                    Id = 134
                };

        public static readonly AssetClass CIUManagedByAIFETF = new AssetClass
                {
                    Name = "CIU - Investment in CIU operated/managed by the AIFM - ETF",
                    Parent = InvestmentInCIUAIFMManaged,
                    AIFMDId = "CIU_OAM_AETF",
                    Id = 135
                };

        public static readonly AssetClass CIUManagedByAIFOther = new AssetClass
                {
                    Name = "CIU - Investment in CIU operated/managed by the AIFM - Other CIU",
                    Parent = InvestmentInCIUAIFMManaged,
                    AIFMDId = "CIU_OAM_OTHR",
                    Id = 136
                };

        public static readonly AssetClass CIUNotManagedByAIFMMMFAndCashManagement = new AssetClass
                {
                    Name = "CIU - Investment in CIU not operated/managed by the AIFM - Money Market Funds and cash management CIU",
                    Parent = InvestmentInCIUNotAIFMManaged,
                    AIFMDId = "CIU_NAM_MMFC",
                    Id = 137
                };

        public static readonly AssetClass CIUNotManagedByAIFETF = new AssetClass
                {
                    Name = "CIU - Investment in CIU not operated/managed by the AIFM - ETF",
                    Parent = InvestmentInCIUNotAIFMManaged,
                    AIFMDId = "CIU_NAM_AETF",
                    Id = 138
                };

        public static readonly AssetClass CIUNotManagedByAIFOther = new AssetClass
                {
                    Name = "CIU - Investment in CIU not operated/managed by the AIFM - Other CIU",
                    Parent = InvestmentInCIUNotAIFMManaged,
                    AIFMDId = "CIU_NAM_OTHR",
                    Id = 139
                };

        /// <summary>
        /// Leaf of the no-assets chain. IsNullOrNA matches its AIFMDId "NTA_NTA_NOTA" whatever its
        /// Name holds.
        /// </summary>
        public static readonly AssetClass NoAssetsSubClass = new AssetClass
                {
                    Name = "N/A",
                    Parent = NoAssets,
                    AIFMDId = "NTA_NTA_NOTA",
                    Id = 140
                };

        /// <summary>
        /// Ids 141 and 142 carry only a turnover code and appear only in
        /// AIFMDTurnoverSubAssetClasses, so GetById(141) runs all six scans before finding it.
        /// </summary>
        public static readonly AssetClass EUMemberStateBonds = new AssetClass
                {
                    Name = "Sovereign bonds - EU Member State bonds",
                    Parent = SovereignBonds,
                    AIFMDTurnOverId = "SEC_SBD_EUB",
                    Id = 141
                };

        public static readonly AssetClass NonEUMemberStateBonds = new AssetClass
                {
                    Name = "Sovereign bonds - Non EU Member State bonds",
                    Parent = SovereignBonds,
                    AIFMDTurnOverId = "SEC_SBD_NEU",
                    Id = 142
                };

        /// <summary>
        /// Ids 146 to 148 are turnover-only entries declared last. This one shares its Name with
        /// its Parent, CashAndCashEquivalent, and Equals separates them by Parent and by AIFMDId
        /// (null versus "SEC_CSH").
        /// </summary>
        public static readonly AssetClass CashAndCashEquivalentSubClass = new AssetClass
                {
                    Name = "Cash and cash equivalent",
                    Parent = CashAndCashEquivalent,
                    AIFMDTurnOverId = "SEC_CSH_CSH",
                    Id = 146
                };

        public static readonly AssetClass ListedEquitySubClass = new AssetClass
                {
                    Name = "Listed Equity",
                    Parent = ListedEquity,
                    AIFMDTurnOverId = "SEC_LEQ_LEQ",
                    Id = 147
                };

        /// <summary>
        /// The only child of id 87; its turnover code is its sole filing code.
        /// </summary>
        public static readonly AssetClass CorporateBondsIssuedByFinancialInstitutionsSubClass = new AssetClass
                {
                    Name = "Corporate bonds issued by financial institutions",
                    Parent = CorporateBondsIssuedByFinancialInstitutions,
                    AIFMDTurnOverId = "SEC_CPI_CPI",
                    Id = 148
                };

        /// <summary>
        /// First array scanned by both GetById and Initialize. Every entry carries a FormPFId, but
        /// the levels are mixed: mostly sub-classes, plus class-level entries such as Repos and
        /// PhysicalRealEstate, and the parentless ids 82 to 85. The field is not readonly, so
        /// replacing the array or any element changes what the lookups find. A null element would
        /// make the x.Id lambda throw during a scan.
        /// </summary>
        public static AssetClass[] FormPFFundExposureAssetClasses = new[]
        {
            ListedEquityIssuedByFinancialInstitutions,
            ListedEquityOtherListedEquity,
            UnlistedEquityIssuedByFinancialInstitutions,
            UnlistedEquityOtherUnlistedEquity,
            ListedEquityDerivativesRelatedToFinancialInstitutions,
            ListedEquityDerivativesOtherListedEquityDerivatives,
            UnlistedEquityDerivativesRelatedToFinancialInstitutions,
            UnlistedEquityDerivativesOtherUnlistedEquityDerivatives,
            CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade,
            CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade,
            CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade,
            CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade,
            ConvertibleBondsIssuedByFinancialInstitutionsInvestmentGrade,
            ConvertibleBondsIssuedByFinancialInstitutionsNonInvestmentGrade,
            ConvertibleBondsNotIssuedByFinancialInstitutionsInvestmentGrade,
            ConvertibleBondsNotIssuedByFinancialInstitutionsNonInvestmentGrade,
            SovereignBondsUSTreasury,
            SovereignBondsAgencySecurities,
            SovereignBondsGSEBonds,
            SovereignBondsNonUSG10Countries,
            SovereignBondsOther,
            MunicipalBondsUSStateLocal,
            LoansLeveraged,
            LoansOtherNotRepos,
            Repos,
            StructuredProductsMBS,
            StructuredProductsABCP,
            StructuredProductsCDOCLO,
            StructuredProductsOtherABS,
            StructuredProductsOther,
            CreditDerivativesSingleNameCDS,
            CreditDerivativesIndexCDS,
            CreditDerivativesExoticCDS,
            ForeignExchangeDerivativesInvestment,
            ForeignExchangeDerivativesHedging,
            NonUSCurrencyHoldings,
            InterestRateDerivatives,
            CommoditiesDerivativesCrudeOil,
            CommoditiesDerivativesNaturalGas,
            CommoditiesDerivativesGold,
            CommoditiesDerivativesPower,
            CommoditiesDerivativesOther,
            CommoditiesPhysicalCrudeOil,
            CommoditiesPhysicalNaturalGas,
            CommoditiesPhysicalGold,
            CommoditiesPhysicalPower,
            CommoditiesPhysicalOther,
            OtherDerivatives,
            PhysicalRealEstate,
            InvestmentsInInternalPrivateFunds,
            InvestmentsInExternalPrivateFunds,
            InvestmentsInRegisteredInvestmentCompanies,
            CashEquivalentsCD,
            CashEquivalentsOtherDeposits,
            CashEquivalentsMoneyMarketFunds,
            CashEquivalentsOther,
            InvestmentsNonMoneyMarketFunds,
            InvestmentsOtherSubAssets
        };

        /// <summary>
        /// Scanned second. ListedEquity, CorporateBonds, ConvertibleBonds and Futures have no
        /// FormPFId, and ids 4, 6, 7 and 10 are first found by this scan. The sovereign and
        /// municipal entries are the same objects as in the exposure list, so they are always found
        /// earlier.
        /// </summary>
        public static AssetClass[] FormPFHedgeFundTurnoverAssetClasses = new[]
        {
            ListedEquity,
            CorporateBonds,
            ConvertibleBonds,
            SovereignBondsUSTreasury,
            SovereignBondsAgencySecurities,
            SovereignBondsGSEBonds,
            SovereignBondsNonUSG10Countries,
            SovereignBondsOther,
            MunicipalBondsUSStateLocal,
            Futures,
        };

        /// <summary>
        /// Holds the six roots in the order 143, 144, 1, 145, 2, 3; it is the third scan in both
        /// lookups.
        /// </summary>
        public static AssetClass[] AIFMDMacroAssetClasses = new[]
        {
            Securities,
            Derivatives,
            Physical,
            CollectiveInvestmentUnit,
            OtherAssetsMacro,
            NoAssetsMacro
        };

        /// <summary>
        /// Second-level AIFMD classes, each with a two-segment AIFMDId. Ids 86 to 89 stand in here
        /// for CorporateBonds and ConvertibleBonds, which have no AIFMDId.
        /// </summary>
        public static AssetClass[] AIFMDAssetClasses = new[]
        {
            CashAndCashEquivalent,
            ListedEquity,
            UnlistedEquity,
            CorporateBondsNotIssuedByFinancialInstitutions,
            CorporateBondsIssuedByFinancialInstitutions,
            SovereignBonds,
            MunicipalBonds,
            ConvertibleBondsNotIssuedByFinancialInstitutions,
            ConvertibleBondsIssuedByFinancialInstitutions,
            Loans,
            StructuredSecuritisedProducts,
            EquityDerivatives,
            FixedIncomeDerivatives,
            CDS,
            FXDerivatives,
            InterestRateDerivatives,
            CommodityDerivatives,
            OtherDerivatives,
            PhysicalRealEstate,
            PhysicalCommodities,
            PhysicalTimber,
            PhysicalArtAndCollectables,
            PhysicalTransportationAssets,
            PhysicalOther,
            InvestmentInCIUAIFMManaged,
            InvestmentInCIUNotAIFMManaged,
            OtherAssets,
            NoAssets
        };

        /// <summary>
        /// Every entry carries a three-segment AIFMDId. The graded corporate and convertible bond
        /// entries have Parent ids 6 and 7, not the ids 86 to 89 listed in AIFMDAssetClasses.
        /// </summary>
        public static AssetClass[] AIFMDSubAssetClasses = new[]
        {
            CashEquivalentsCD,
            CashEquivalentsCommercialPapers,
            CashEquivalentsOtherDeposits,
            CashEquivalentsOther,
            ListedEquityIssuedByFinancialInstitutions,
            ListedEquityOtherListedEquity,
            UnlistedEquitySubClass,
            CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade,
            CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade,
            CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade,
            CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade,
            EUBondsWith0to1YearTermMaturity,
            EUBondsWith1PlusYearTermMaturity,
            NonG10BondsWith0to1YearTermMaturity,
            NonG10BondsWith1PlusYearTermMaturity,
            G10NonEUBondsWith0to1YearTermMaturity,
            G10NonEUBondsWith1PlusYearTermMaturity,
            MunicipalBondsSubClass,
            ConvertibleBondsNotIssuedByFinancialInstitutionsInvestmentGrade,
            ConvertibleBondsNotIssuedByFinancialInstitutionsNonInvestmentGrade,
            ConvertibleBondsIssuedByFinancialInstitutionsInvestmentGrade,
            ConvertibleBondsIssuedByFinancialInstitutionsNonInvestmentGrade,
            LoansLeveraged,
            LoansOther,
            StructuredSecuritisedProductsABS,
            StructuredSecuritisedProductsRMBS,
            StructuredSecuritisedProductsCMBS,
            StructuredSecuritisedProductsAMBS,
            StructuredSecuritisedProductsABCP,
            StructuredSecuritisedProductsCDOCLO,
            StructuredSecuritisedProductsStructuredCertificates,
            StructuredSecuritisedProductsETP,
            StructuredSecuritisedProductsOther,
            EquityDerivativesRelatedToFinancialInstitutions,
            EquityDerivativesOtherEquityDerivatives,
            FixedIncomeDerivativesSubClass,
            CDSSingleNameFinancialCDS,
            CDSSingleNameSovereignCDS,
            CDSSingleNameOtherCDS,
            CDSIndexCDS,
            CDSExoticCDS,
            CDSOtherCDS,
            ForeignExchangeDerivativesInvestment,
            ForeignExchangeDerivativesHedging,
            InterestRateDerivativesSubClass,
            CommoditiesDerivativesCrudeOil,
            CommoditiesDerivativesNaturalGas,
            CommoditiesDerivativesPower,
            CommoditiesDerivativesEnergyOther,
            CommoditiesDerivativesGold,
            CommoditiesDerivativesPreciousMetalsOther,
            CommoditiesDerivativesOtherCommoditiesIndustrialMetals,
            CommoditiesDerivativesOtherCommoditiesLivestock,
            CommoditiesDerivativesOtherCommoditiesAgriculturalProducts,
            CommoditiesDerivativesOtherCommoditiesOther,
            OtherDerivativesSubClass,
            PhysicalRealEstateResidential,
            PhysicalRealEstateCommercial,
            PhysicalRealEstateOther,
            PhysicalCommoditiesSubClass,
            PhysicalTimberSubClass,
            PhysicalArtAndCollectablesSubClass,
            PhysicalTransportationAssetsSubClass,
            PhysicalOtherSubClass,
            CIUManagedByAIFMMMFAndCashManagement,
            CIUManagedByAIFETF,
            CIUManagedByAIFOther,
            CIUNotManagedByAIFMMMFAndCashManagement,
            CIUNotManagedByAIFETF,
            CIUNotManagedByAIFOther,
            InvestmentsOtherSubAssets,
            NoAssetsSubClass
        };

        /// <summary>
        /// Last array scanned. Every entry carries an AIFMDTurnOverId, and the levels are mixed:
        /// the CIU macro, classes such as Loans and CDS, and sub-classes, chosen by which object
        /// holds the turnover code.
        /// </summary>
        public static AssetClass[] AIFMDTurnoverSubAssetClasses = new[]
        {
            CashAndCashEquivalentSubClass,
            ListedEquitySubClass,
            UnlistedEquitySubClass,
            CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade,
            CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade,
            CorporateBondsIssuedByFinancialInstitutionsSubClass,
            EUMemberStateBonds,
            NonEUMemberStateBonds,
            MunicipalBondsSubClass,
            ConvertibleBonds,
            Loans,
            StructuredSecuritisedProducts,
            EquityDerivatives,
            FixedIncomeDerivativesSubClass,
            CDS,
            ForeignExchangeDerivativesInvestment,
            ForeignExchangeDerivativesHedging,
            InterestRateDerivativesSubClass,
            CommodityDerivatives,
            OtherDerivativesSubClass,
            PhysicalRealEstate,
            PhysicalCommoditiesSubClass,
            PhysicalTimberSubClass,
            PhysicalArtAndCollectablesSubClass,
            PhysicalTransportationAssetsSubClass,
            PhysicalOtherSubClass,
            CollectiveInvestmentUnit,
            OtherAssets
        };

        /// <summary>
        /// Set only on entries belonging to the Form PF lists; every macro leaves it null. Equals
        /// and GetHashCode both read it.
        /// </summary>
        public string FormPFId { get; set; }

        /// <summary>
        /// Segmented code that grows by one segment per level, for example "SEC", "SEC_LEQ",
        /// "SEC_LEQ_IFIN". IsNullOrNA matches on it, and it is null on Form PF-only entries such as
        /// ids 82 to 85.
        /// </summary>
        public string AIFMDId { get; set; }

        /// <summary>
        /// Not read by Equals or GetHashCode, so two values that differ only in this code compare
        /// equal and hash alike.
        /// </summary>
        public string AIFMDTurnOverId { get; set; }

        /// <summary>
        /// Null on roots. Equals and GetHashCode both follow it recursively up to the root.
        /// </summary>
        public AssetClass Parent { get; set; }

        /// <summary>
        /// Never copied by Initialize and not part of Equals or GetHashCode, so two values that
        /// differ only here compare equal.
        /// </summary>
        public string AssetClassOther { get; set; }
        
        /// <summary>
        /// Returns true when IsNullOrEmpty accepts the value, or when its AIFMDId is exactly one of
        /// the three codes on the no-assets chain. For example, NoAssetsSubClass and a copy filled
        /// by Initialize(140) both return true, because Initialize copies AIFMDId.
        /// InvestmentsInInternalPrivateFunds has a null AIFMDId, so all three comparisons are false
        /// and IsNullOrEmpty alone decides.
        /// </summary>
        public static bool IsNullOrNA(AssetClass ac)
        {
            // Calling Equals on the literal keeps a null AIFMDId from throwing. The comparison is
            // ordinal and case-sensitive, so "nta" does not match. Short-circuiting means
            // ac.AIFMDId is read only after IsNullOrEmpty has returned false.
            return IsNullOrEmpty(ac) || "NTA".Equals(ac.AIFMDId) || "NTA_NTA".Equals(ac.AIFMDId) ||
                   "NTA_NTA_NOTA".Equals(ac.AIFMDId);
        }

        /// <summary>
        /// Fills this instance from the catalogue entry with the given id, scanning the six arrays
        /// in the same order as GetById. An unknown id is not an error here: nothing is assigned
        /// and the object keeps the values it had, so callers that need certainty should check Id
        /// afterwards or use GetById.
        /// </summary>
        public override void Initialize(int id)
        {
            // Each scan is a linear FirstOrDefault. Later scans run only while nothing has been
            // found, and declared ids are distinct, so the order affects the number of scans, not
            // the result. Id 146, for example, appears only in the last array, so it needs all six
            // scans.
            var result = FormPFFundExposureAssetClasses.FirstOrDefault(x => x.Id == id);
            if (result == null)
            {
                result = FormPFHedgeFundTurnoverAssetClasses.FirstOrDefault(x => x.Id == id);
            }
            if (result == null)
            {
                result = AIFMDMacroAssetClasses.FirstOrDefault(x => x.Id == id);
            }
            if (result == null)
            {
                result = AIFMDAssetClasses.FirstOrDefault(x => x.Id == id);
            }
            if (result == null)
            {
                result = AIFMDSubAssetClasses.FirstOrDefault(x => x.Id == id);
            }
            if (result == null)
            {
                result = AIFMDTurnoverSubAssetClasses.FirstOrDefault(x => x.Id == id);
            }

            // A miss leaves the whole object untouched rather than half-filled, since every
            // assignment is inside this guard.
            if (result != null)
            {
                Name = result.Name;
                FormPFId = result.FormPFId;
                AIFMDId = result.AIFMDId;
                AIFMDTurnOverId = result.AIFMDTurnOverId;
                // Parent is a reference, so the filled object shares its parent object with the
                // catalogue entry. After Initialize(4), this instance Equals ListedEquity and
                // hashes the same, although ReferenceEquals is false.
                Parent = result.Parent;
                Id = result.Id;
            }
        }

        /// <summary>
        /// Returns the shared static object itself, not a copy, so any change a caller makes to the
        /// result changes the catalogue entry for everyone. An unknown id throws
        /// ApplicationException. GetById(143), for example, misses both Form PF arrays and is found
        /// as the first element of AIFMDMacroAssetClasses.
        /// </summary>
        public static AssetClass GetById(int id)
        {
            // Same first-match chain as in Initialize. Because each catalogue object has one Id
            // and ids are distinct, an object that appears in several arrays is returned the same
            // way whichever scan reaches it.
            var result = FormPFFundExposureAssetClasses.FirstOrDefault(x => x.Id == id);
            if (result == null)
            {
                result = FormPFHedgeFundTurnoverAssetClasses.FirstOrDefault(x => x.Id == id);
            }
            if (result == null)
            {
                result = AIFMDMacroAssetClasses.FirstOrDefault(x => x.Id == id);
            }
            if (result == null)
            {
                result = AIFMDAssetClasses.FirstOrDefault(x => x.Id == id);
            }
            if (result == null)
            {
                result = AIFMDSubAssetClasses.FirstOrDefault(x => x.Id == id);
            }
            if (result == null)
            {
                result = AIFMDTurnoverSubAssetClasses.FirstOrDefault(x => x.Id == id);
            }

            if (result == null)
            {
                // For example, GetById(0) throws with the message "No asset class with id 0",
                // since no declared entry uses zero.
                throw new ApplicationException(String.Format("No asset class with id {0}", id));
            }

            return result;
        }

        /// <summary>
        /// Compares Name, FormPFId, AIFMDId and Parent, but not Id or AIFMDTurnOverId. The override
        /// below calls it only after ruling out null and a different runtime type, so other is
        /// non-null there.
        /// </summary>
        protected bool Equals(AssetClass other)
        {
            // The static string.Equals treats two nulls as equal. Equals(Parent, other.Parent)
            // resolves to the static object.Equals, which is true for the same reference or two
            // nulls, false when only one is null, and otherwise calls the override, recursing up
            // the chain. When two copies of id 32 are compared, both Parents are the same
            // ListedEquity object, so the recursion ends at once.
            return string.Equals(Name, other.Name) && string.Equals(FormPFId, other.FormPFId) && string.Equals(AIFMDId, other.AIFMDId) && Equals(Parent, other.Parent);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires an exact runtime type match, so an instance of a class derived from this
            // one never equals an AssetClass holding the same values.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((AssetClass)obj);
        }

        /// <summary>
        /// Combines the same four fields that Equals compares, so equal values always produce equal
        /// hashes. Because the properties are settable, the hash of a stored entry changes if any
        /// of them is changed.
        /// </summary>
        public override int GetHashCode()
        {
            // Lets the multiplications wrap on overflow instead of throwing, even in a build where
            // checked arithmetic is the default.
            unchecked
            {
                // Null fields contribute 0. As a trace, if Name hashed to 1 and the other three
                // fields were null, the steps give 1, then 1 × 397 = 397, then 397 × 397 = 157609,
                // then 157609 × 397 = 62570773.
                int hashCode = (Name != null ? Name.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (FormPFId != null ? FormPFId.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (AIFMDId != null ? AIFMDId.GetHashCode() : 0);
                // Parent.GetHashCode repeats this computation up the chain, which in this
                // catalogue is at most three objects deep, for example CIUManagedByAIFETF to
                // InvestmentInCIUAIFMManaged to CollectiveInvestmentUnit.
                hashCode = (hashCode * 397) ^ (Parent != null ? Parent.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
