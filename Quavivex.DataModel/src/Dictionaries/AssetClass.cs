/*
 * Holds a fixed tree of asset categories as shared static instances, each with a display name, a
 * numeric Id, up to three optional reporting codes and a Parent link. Static arrays gather the
 * entries each report needs, and every lookup searches only those arrays, so an entry can be found
 * by number or code only if at least one array lists it. Initialize copies a catalogue entry's
 * values into an existing instance, while the Get methods return the shared static object itself
 * and throw when nothing matches. Equality and hashing compare values (name, two codes and the
 * Parent chain) rather than references, so a copied or deserialized entry still equals its
 * catalogue original.
 */
#region

using System;
using System.Linq;

#endregion

namespace Quavivex.DataModel.Dictionaries
{
    /// <summary>
    /// Serialization stores an instance's own state, including the object graph behind Parent;
    /// static fields are not part of it. A deserialized entry is therefore a new object, and it
    /// matches its catalogue entry only through the value-based Equals further down.
    /// </summary>
    [Serializable]
    public class AssetClass : DataModelDictionaryBase
    {
        /// <summary>
        /// Top-level entries leave Parent null. Static fields are initialized in the order they are
        /// written, so any entry used as a Parent must be declared above its children; an entry
        /// declared below would still be null when the child is built. Ids must stay unique across
        /// the whole catalogue because every Id lookup returns the first match; these three use 143
        /// to 145, outside the 1 to 142 run of most other entries.
        /// </summary>
        public static readonly AssetClass Securities = new AssetClass { Name = "Securities", AIFMDId = "SEC", Id = 143};
        public static readonly AssetClass Derivatives = new AssetClass { Name = "Derivatives", AIFMDId = "DER", Id = 144};
        /// <summary>
        /// This top-level entry also carries a turnover code and is itself listed in
        /// AIFMDTurnoverSubAssetClasses, so GetByAIFMDTurnOverId("CIU_CIU_CIU") returns this macro
        /// entry rather than a sub-class.
        /// </summary>
        public static readonly AssetClass CollectiveInvestmentUnit = new AssetClass { Name = "Collective Investment unit", AIFMDId = "CIU", AIFMDTurnOverId = "CIU_CIU_CIU", Id = 145};
        public static readonly AssetClass Physical = new AssetClass { Name = "Physical", AIFMDId = "PHY", Id = 1};
        public static readonly AssetClass OtherAssetsMacro = new AssetClass { Name = "Investments in other asset classes", AIFMDId = "OTH", Id = 2};
        /// <summary>
        /// "NTA" is one of the three codes IsNullOrNA tests for. Changing this AIFMDId, or the
        /// codes of NoAssets and NoAssetsSubClass, would stop that check from recognising the
        /// no-assets chain.
        /// </summary>
        public static readonly AssetClass NoAssetsMacro = new AssetClass { Name = "No assets to report", AIFMDId = "NTA", Id = 3 };

        //Securities subclass
        public static readonly AssetClass ListedEquity = new AssetClass { Name = "Listed Equity", Parent = Securities, AIFMDId = "SEC_LEQ", Id = 4 };
        /// <summary>
        /// UnlistedEquity is the Parent of two separate child sets: the Form PF pair with Ids 34
        /// and 35, and the single AIFMD sub-class with Id 91.
        /// </summary>
        public static readonly AssetClass UnlistedEquity = new AssetClass { Name = "Unlisted Equity", Parent = Securities, AIFMDId = "SEC_UEQ", Id = 5 };
        /// <summary>
        /// No code is set here. The entry appears only in FormPFHedgeFundTurnoverAssetClasses, and
        /// the bond sub-classes with Ids 40 to 43 name it as their Parent.
        /// </summary>
        public static readonly AssetClass CorporateBonds = new AssetClass { Name = "Corporate Bonds", Parent = Securities, Id = 6 };
        /// <summary>
        /// Only the turnover code is set at this level. The entry is listed both in the hedge fund
        /// turnover list and in AIFMDTurnoverSubAssetClasses, and Ids 44 to 47 hang below it.
        /// </summary>
        public static readonly AssetClass ConvertibleBonds = new AssetClass { Name = "Convertible Bonds", Parent = Securities, AIFMDTurnOverId = "SEC_CBD_CBD", Id = 7 };
        public static readonly AssetClass SovereignBonds = new AssetClass { Name = "Sovereign Bonds", Parent = Securities, AIFMDId = "SEC_SBD", Id = 8};
        public static readonly AssetClass MunicipalBonds = new AssetClass { Name = "Municipal Bonds", Parent = Securities, AIFMDId = "SEC_MBN", Id = 9};
        //Derivatives subclass
        public static readonly AssetClass Futures = new AssetClass { Name = "Futures", Parent = Derivatives, Id = 10 };
        //Cash and Cash Equivalent subclass
        public static readonly AssetClass CashAndCashEquivalent = new AssetClass{Name="Cash and cash equivalent", Parent = Securities, AIFMDId ="SEC_CSH", Id=11 };

      
        //subclass
        public static readonly AssetClass Loans = new AssetClass {Name = "Loans", Parent = Securities, AIFMDId = "SEC_LON", AIFMDTurnOverId = "SEC_LON_LON", Id = 12};
        //Securities subclass
        public static readonly AssetClass Repos = new AssetClass { Name = "Repos", Parent = Securities, FormPFId = "REPOS", Id = 13 };
        /// <summary>
        /// Parent of two separate sets of children: the Form PF products with Ids 56 to 60 and the
        /// AIFMD sub-classes with Ids 100 to 108. The two sets use different codes and never share
        /// an entry.
        /// </summary>
        public static readonly AssetClass StructuredSecuritisedProducts = new AssetClass { Name = "Structured/securitised products", Parent = Securities, AIFMDId = "SEC_SSP", AIFMDTurnOverId = "SEC_SSP_SSP", Id = 14 };
        //Derivatives subclass
        public static readonly AssetClass EquityDerivatives = new AssetClass { Name = "Equity derivatives", Parent = Derivatives, AIFMDId = "DER_EQD", AIFMDTurnOverId = "DER_EQD_EQD", Id = 15 };
        public static readonly AssetClass FixedIncomeDerivatives = new AssetClass { Name = "Fixed income derivatives", Parent = Derivatives, AIFMDId = "DER_FID", Id = 16 };
        /// <summary>
        /// As with structured products, two child sets hang below this entry: Form PF splits with
        /// Ids 61 to 63 and AIFMD splits with Ids 112 to 117.
        /// </summary>
        public static readonly AssetClass CDS = new AssetClass { Name = "CDS", Parent = Derivatives, AIFMDId = "DER_CDS", AIFMDTurnOverId = "DER_CDS_CDS", Id = 17 };
        public static readonly AssetClass FXDerivatives = new AssetClass { Name = "Foreign exchange", Parent = Derivatives, AIFMDId = "DER_FEX", Id = 18 };
        /// <summary>
        /// Carries its own Form PF code and is listed directly in FormPFFundExposureAssetClasses,
        /// while the AIFMD sub-class list uses its child with Id 118 instead.
        /// </summary>
        public static readonly AssetClass InterestRateDerivatives = new AssetClass { Name = "Interest rate derivatives", Parent = Derivatives, FormPFId = "INT_DER", AIFMDId = "DER_IRD", Id = 19 };
        public static readonly AssetClass CommodityDerivatives = new AssetClass { Name = "Commodity derivatives", Parent = Derivatives, AIFMDId = "DER_CTY", AIFMDTurnOverId = "DER_CTY_CTY", Id = 20 };
        public static readonly AssetClass OtherDerivatives = new AssetClass { Name = "Other derivatives", Parent = Derivatives, FormPFId = "OTH_DER", AIFMDId = "DER_OTH", Id = 21 };
        //Physical subclass
        public static readonly AssetClass PhysicalRealEstate = new AssetClass { Name = "Physical: real estate", Parent = Physical, FormPFId = "PHYS_REAL_EST", AIFMDId = "PHY_RES", AIFMDTurnOverId = "PHY_RES_RES", Id = 22 };
        /// <summary>
        /// Parent of the Form PF physical commodity entries with Ids 72 to 76 and of the single
        /// AIFMD sub-class with Id 129.
        /// </summary>
        public static readonly AssetClass PhysicalCommodities = new AssetClass { Name = "Physical: Commodities", Parent = Physical, AIFMDId = "PHY_CTY", Id = 23 };
        public static readonly AssetClass PhysicalTimber = new AssetClass { Name = "Physical: Timber", Parent = Physical, AIFMDId = "PHY_TIM", Id = 24 };
        public static readonly AssetClass PhysicalArtAndCollectables = new AssetClass { Name = "Physical: Art and collectables", Parent = Physical, AIFMDId = "PHY_ART", Id = 25 };
        public static readonly AssetClass PhysicalTransportationAssets = new AssetClass { Name = "Physical: Transportation assets", Parent = Physical, AIFMDId = "PHY_TPT", Id = 26 };
        public static readonly AssetClass PhysicalOther = new AssetClass { Name = "Physical: Other", Parent = Physical, AIFMDId = "PHY_OTH", Id = 27 };
        //Other sub assets
        public static readonly AssetClass InvestmentInCIUAIFMManaged = new AssetClass { Name = "Investment in CIU operated/managed by the AIFM", Parent = CollectiveInvestmentUnit, AIFMDId = "CIU_OAM", Id = 28 };
        public static readonly AssetClass InvestmentInCIUNotAIFMManaged = new AssetClass { Name = "Investment in CIU not operated/managed by the AIFM", Parent = CollectiveInvestmentUnit, AIFMDId = "CIU_NAM", Id = 29 };
        /// <summary>
        /// Shares its Name with OtherAssetsMacro; equality still tells them apart because their
        /// AIFMDId and Parent differ. Its turnover code lets the turnover list use this class-level
        /// entry directly.
        /// </summary>
        public static readonly AssetClass OtherAssets = new AssetClass { Name = "Investments in other asset classes", Parent = OtherAssetsMacro, AIFMDId = "OTH_OTH", AIFMDTurnOverId="OTH_OTH_OTH", Id = 30 };
        /// <summary>
        /// Middle link of the no-assets chain: NoAssetsMacro, then this entry, then
        /// NoAssetsSubClass. Each link carries one of the codes that IsNullOrNA recognises.
        /// </summary>
        public static readonly AssetClass NoAssets = new AssetClass { Name = "No assets to report", Parent = NoAssetsMacro, AIFMDId = "NTA_NTA", Id= 31};

        ////Form PF
        //Invest - subclass
        public static readonly AssetClass ListedEquityIssuedByFinancialInstitutions = new AssetClass { Name = "Listed Equity issued by financial institutions", Parent = ListedEquity, FormPFId = "LST_EQT_FIN", AIFMDId = "SEC_LEQ_IFIN", Id = 32};
        public static readonly AssetClass ListedEquityOtherListedEquity = new AssetClass { Name = "Listed Equity - Other listed equity", Parent = ListedEquity, FormPFId = "LST_EQT_OTH_LST_EQT", AIFMDId = "SEC_LEQ_OTHR", Id = 33};
        /// <summary>
        /// Unlisted equity here has only Form PF codes; the AIFMD side uses UnlistedEquitySubClass
        /// (Id 91) under the same Parent.
        /// </summary>
        public static readonly AssetClass UnlistedEquityIssuedByFinancialInstitutions = new AssetClass { Name = "Unlisted Equity issued by financial institutions", Parent = UnlistedEquity, FormPFId = "UNLST_EQT_FIN", Id = 34};
        public static readonly AssetClass UnlistedEquityOtherUnlistedEquity = new AssetClass { Name = "Unlisted Equity - Other unlisted equity", Parent = UnlistedEquity, FormPFId = "UNLST_EQT_OTH_UNLST", Id = 35};

        /// <summary>
        /// Form PF-only splits of EquityDerivatives. The AIFMD side uses Ids 109 and 110 under the
        /// same Parent.
        /// </summary>
        public static readonly AssetClass ListedEquityDerivativesRelatedToFinancialInstitutions = new AssetClass { Name = "Listed equity derivatives related to financial institutions", Parent = EquityDerivatives, FormPFId = "LST_EQT_DER_FIN", Id = 36};
        public static readonly AssetClass ListedEquityDerivativesOtherListedEquityDerivatives = new AssetClass { Name = "Listed equity derivatives not related to financial institutions", Parent = EquityDerivatives, FormPFId = "LST_EQT_DER_OTH_DER", Id = 37};
        public static readonly AssetClass UnlistedEquityDerivativesRelatedToFinancialInstitutions = new AssetClass { Name = "Unlisted equity derivatives related to financial institutions", Parent = EquityDerivatives, FormPFId = "DER_EXP_ULST_SEC_FIN", Id = 38};
        public static readonly AssetClass UnlistedEquityDerivativesOtherUnlistedEquityDerivatives = new AssetClass { Name = "Unlisted equity derivatives not related to financial institutions", Parent = EquityDerivatives, FormPFId = "DER_EXP_ULST_SEC_OTH", Id = 39};

        /// <summary>
        /// Ids 40 to 43 carry both Form PF and AIFMD codes, and 42 and 43 also carry turnover
        /// codes, so each sits in two or three lists. Their Parent is CorporateBonds (Id 6), not
        /// the class-level AIFMD bond entries with Ids 86 and 87.
        /// </summary>
        public static readonly AssetClass CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade = new AssetClass { Name = "Corporate bonds issued by financial institutions (other than convertible bonds) - Investment grade", Parent = CorporateBonds, AIFMDId = "SEC_CPI_INVG", FormPFId = "CRP_BND_FIN_INV_GD", Id = 40};
        public static readonly AssetClass CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade = new AssetClass { Name = "Corporate bonds issued by financial institutions (other than convertible bonds) - Non-investment grade", Parent = CorporateBonds, AIFMDId = "SEC_CPI_NIVG", FormPFId = "CRP_BND_FIN_NINV_GD", Id = 41};
        public static readonly AssetClass CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade = new AssetClass { Name = "Corporate bonds not issued by financial institutions (other than convertible bonds) - Investment grade", Parent = CorporateBonds, AIFMDId = "SEC_CPN_INVG", AIFMDTurnOverId = "SEC_CPN_IVG", FormPFId = "CRP_BND_NFIN_INV_GD", Id = 42};
        public static readonly AssetClass CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade = new AssetClass { Name = "Corporate bonds not issued by financial institutions (other than convertible bonds) - Non-investment grade", Parent = CorporateBonds, AIFMDId = "SEC_CPN_NIVG", AIFMDTurnOverId = "SEC_CPN_NIG", FormPFId = "CRP_BND_NFIN_NINV_GD", Id = 43};
        /// <summary>
        /// Ids 44 to 47 carry Form PF and AIFMD codes. Their Parent is ConvertibleBonds (Id 7), not
        /// the AIFMD class entries with Ids 88 and 89.
        /// </summary>
        public static readonly AssetClass ConvertibleBondsIssuedByFinancialInstitutionsInvestmentGrade = new AssetClass { Name = "Convertible  bonds issued by financial institutions - Investment grade", Parent = ConvertibleBonds, AIFMDId = "SEC_CBI_INVG", FormPFId = "CNV_BND_FIN_INV_GD", Id = 44};
        public static readonly AssetClass ConvertibleBondsIssuedByFinancialInstitutionsNonInvestmentGrade = new AssetClass { Name = "Convertible  bonds issued by financial institutions - Non-investment grade", Parent = ConvertibleBonds, AIFMDId = "SEC_CBI_NIVG", FormPFId = "CNV_BND_FIN_NINV_GD", Id = 45};
        public static readonly AssetClass ConvertibleBondsNotIssuedByFinancialInstitutionsInvestmentGrade = new AssetClass { Name = "Convertible  bonds not issued by financial institutions - Investment grade", Parent = ConvertibleBonds, AIFMDId = "SEC_CBN_INVG", FormPFId = "CNV_BND_NFIN_INV_GD", Id = 46};
        public static readonly AssetClass ConvertibleBondsNotIssuedByFinancialInstitutionsNonInvestmentGrade = new AssetClass { Name = "Convertible  bonds not issued by financial institutions - Non-investment grade", Parent = ConvertibleBonds, AIFMDId = "SEC_CBN_NIVG", FormPFId = "CNV_BND_NFIN_NINV_GD", Id = 47};
        /// <summary>
        /// The Form PF sovereign entries, Ids 48 to 52, are listed in both
        /// FormPFFundExposureAssetClasses and FormPFHedgeFundTurnoverAssetClasses.
        /// </summary>
        public static readonly AssetClass SovereignBondsUSTreasury = new AssetClass { Name = "Sovereign Bonds - US Treasury securities", Parent = SovereignBonds, FormPFId = "SVRN_BMB_US_TRS", Id = 48};
        public static readonly AssetClass SovereignBondsAgencySecurities = new AssetClass { Name = "Sovereign Bonds - Agency Securities", Parent = SovereignBonds, FormPFId = "SVRN_BMB_AS", Id = 49};
        public static readonly AssetClass SovereignBondsGSEBonds = new AssetClass { Name = "Sovereign Bonds - GSE Bonds", Parent = SovereignBonds, FormPFId = "SVRN_BMB_GSE_BND", Id = 50};
        public static readonly AssetClass SovereignBondsNonUSG10Countries = new AssetClass { Name = "Sovereign Bonds issued by G10 countries other than the US", Parent = SovereignBonds, FormPFId = "SVRN_BMB_G10_NO_US", Id = 51};
        public static readonly AssetClass SovereignBondsOther = new AssetClass { Name = "Other sovereign bonds (including supranational bonds)", Parent = SovereignBonds, FormPFId = "SVRN_BMB_OTH_SUP_BND", Id = 52};
        /// <summary>
        /// Form PF-only child of MunicipalBonds; the AIFMD and turnover side uses
        /// MunicipalBondsSubClass (Id 98) under the same Parent.
        /// </summary>
        public static readonly AssetClass MunicipalBondsUSStateLocal = new AssetClass { Name = "US state and local bonds", Parent = MunicipalBonds, FormPFId = "SVRN_BMB_US_ST_LCL", Id = 53};
        /// <summary>
        /// Carries both codes and is listed in the Form PF exposure list and the AIFMD sub-class
        /// list. Its Form PF sibling (Id 55) and its AIFMD sibling (Id 99) each carry only one
        /// code.
        /// </summary>
        public static readonly AssetClass LoansLeveraged = new AssetClass { Name= "Leveraged loans", Parent = Loans, AIFMDId = "SEC_LON_LEVL", FormPFId = "LOAN_LVRG_LN", Id = 54};
        public static readonly AssetClass LoansOtherNotRepos = new AssetClass { Name = "Other loans (not including repos)", Parent = Loans, FormPFId = "LOAN_OTH_LN_NO_REPO", Id = 55};
        /// <summary>
        /// Ids 56 to 60 are the Form PF product splits; they are listed only in
        /// FormPFFundExposureAssetClasses.
        /// </summary>
        public static readonly AssetClass StructuredProductsMBS = new AssetClass {Name = "ABS/structured products - MBS", Parent = StructuredSecuritisedProducts, FormPFId = "ABS_STRUCT_PRD_MBS", Id = 56};
        public static readonly AssetClass StructuredProductsABCP = new AssetClass { Name = "ABS/structured products - ABCP", Parent = StructuredSecuritisedProducts, FormPFId = "ABS_STRUCT_PRD_ABCP", Id = 57};
        public static readonly AssetClass StructuredProductsCDOCLO = new AssetClass { Name = "ABS/structured products - CDO/CLO", Parent = StructuredSecuritisedProducts, FormPFId = "ABS_STRUCT_PRD_CDO", Id = 58};
        public static readonly AssetClass StructuredProductsOtherABS = new AssetClass { Name = "ABS/structured products - Other ABS", Parent = StructuredSecuritisedProducts, FormPFId = "ABS_STRUCT_PRD_OABS", Id = 59};
        public static readonly AssetClass StructuredProductsOther = new AssetClass { Name = "ABS/structured products - Other structured products", Parent = StructuredSecuritisedProducts, FormPFId = "ABS_STRUCT_PRD_OSPRD", Id = 60};
        
        /// <summary>
        /// Form PF-only CDS splits. None carries an AIFMD code, so GetByAIFMDId never returns them.
        /// </summary>
        public static readonly AssetClass CreditDerivativesSingleNameCDS = new AssetClass { Name = "Credit derivatives - Single name CDS", Parent = CDS, FormPFId = "CRD_DER_SNM_CDS", Id = 61};
        public static readonly AssetClass CreditDerivativesIndexCDS = new AssetClass { Name = "Credit derivatives - Index CDS", Parent = CDS, FormPFId = "CRD_DER_IDX_CDS", Id = 62};
        public static readonly AssetClass CreditDerivativesExoticCDS = new AssetClass { Name = "Credit derivatives - Exotic CDS", Parent = CDS, FormPFId = "CRD_DER_EXO_CDS", Id = 63};

        /// <summary>
        /// Ids 64 and 65 carry all three codes and appear in the Form PF exposure, AIFMD sub-class
        /// and turnover lists. They are the only children of FXDerivatives.
        /// </summary>
        public static readonly AssetClass ForeignExchangeDerivativesInvestment = new AssetClass { Name = "Foreign exchange derivatives (investment)", Parent = FXDerivatives, AIFMDId = "DER_FEX_INVT", FormPFId = "FX_DER_INV", AIFMDTurnOverId = "DER_FEX_INV", Id = 64};
        public static readonly AssetClass ForeignExchangeDerivativesHedging = new AssetClass { Name = "Foreign exchange derivatives (hedging)", Parent = FXDerivatives, AIFMDId = "DER_FEX_HEDG", FormPFId = "FX_DER_HDGE", AIFMDTurnOverId = "DER_FEX_HED", Id = 65};

        /// <summary>
        /// A Form PF-only child of CashAndCashEquivalent, listed next to the cash-equivalent
        /// entries in the exposure list.
        /// </summary>
        public static readonly AssetClass NonUSCurrencyHoldings = new AssetClass { Name = "Non-US currency holdings", Parent = CashAndCashEquivalent, FormPFId = "NON_US_CURR_HLDNG", Id = 66};

        /// <summary>
        /// Ids 67 to 70 carry both Form PF and AIFMD codes. Id 71 has only a Form PF code, while
        /// the AIFMD list splits the remaining commodities further into Ids 119 to 124.
        /// </summary>
        public static readonly AssetClass CommoditiesDerivativesCrudeOil = new AssetClass { Name = "Commodity derivatives - Energy/Crude oil", Parent = CommodityDerivatives, AIFMDId="DER_CTY_ECOL", FormPFId = "COMM_DER_CRUD_OIL", Id = 67};
        public static readonly AssetClass CommoditiesDerivativesNaturalGas = new AssetClass { Name = "Commodity derivatives - Energy/Natural gas", Parent = CommodityDerivatives, AIFMDId = "DER_CTY_ENNG", FormPFId = "COMM_DER_NG", Id = 68};
        public static readonly AssetClass CommoditiesDerivativesGold = new AssetClass { Name = "Commodity derivatives - Precious metals/Gold", Parent = CommodityDerivatives, AIFMDId = "DER_CTY_PMGD", FormPFId = "COMM_DER_GOLD", Id = 69};
        public static readonly AssetClass CommoditiesDerivativesPower = new AssetClass { Name = "Commodity derivatives - Energy/Power", Parent = CommodityDerivatives, AIFMDId = "DER_CTY_ENPW", FormPFId = "COMM_DER_POW", Id = 70};
        public static readonly AssetClass CommoditiesDerivativesOther = new AssetClass { Name = "Commodity derivatives - Other commodities", Parent = CommodityDerivatives, FormPFId = "COMM_DER_OTH_COMM", Id = 71};

        /// <summary>
        /// Ids 72 to 76 carry only Form PF codes and are listed only in
        /// FormPFFundExposureAssetClasses.
        /// </summary>
        public static readonly AssetClass CommoditiesPhysicalCrudeOil = new AssetClass { Name = "Physical commodities - Energy/Crude oil", Parent = PhysicalCommodities, FormPFId = "COMM_PHY_CRUD_OIL", Id = 72};
        public static readonly AssetClass CommoditiesPhysicalNaturalGas = new AssetClass { Name = "Physical commodities - Energy/Natural gas", Parent = PhysicalCommodities, FormPFId = "COMM_PHY_NG", Id = 73};
        public static readonly AssetClass CommoditiesPhysicalGold = new AssetClass { Name = "Physical commodities - Precious metals/Gold", Parent = PhysicalCommodities, FormPFId = "COMM_PHY_GOLD", Id = 74};
        public static readonly AssetClass CommoditiesPhysicalPower = new AssetClass { Name = "Physical commodities - Energy/Power", Parent = PhysicalCommodities, FormPFId = "COMM_PHY_POW", Id = 75};
        public static readonly AssetClass CommoditiesPhysicalOther = new AssetClass { Name = "Physical commodities - Other commodities", Parent = PhysicalCommodities, FormPFId = "COMM_PHY_OTH_COMM", Id = 76};

        /// <summary>
        /// Ids 77, 78 and 80 carry both codes. Money market funds (79) are Form PF-only, and
        /// commercial papers (90, declared further down) are AIFMD-only.
        /// </summary>
        public static readonly AssetClass CashEquivalentsCD = new AssetClass { Name = "Cash and cash equivalents - Certificates of deposit", Parent = CashAndCashEquivalent, AIFMDId = "SEC_CSH_CODP" , FormPFId = "CSH_EQ_CD", Id = 77};
        public static readonly AssetClass CashEquivalentsOtherDeposits = new AssetClass { Name = "Cash and cash equivalents - Other deposits", Parent = CashAndCashEquivalent, AIFMDId = "SEC_CSH_OTHD", FormPFId = "CSH_EQ_CD_OTH_DEP", Id = 78};
        /// <summary>
        /// Has no AIFMD code and is listed only in the Form PF exposure list.
        /// </summary>
        public static readonly AssetClass CashEquivalentsMoneyMarketFunds = new AssetClass { Name = "Cash and cash equivalents - Money market funds", Parent = CashAndCashEquivalent, FormPFId = "CSH_EQ_MM_FNDS", Id = 79};
        public static readonly AssetClass CashEquivalentsOther = new AssetClass { Name = "Cash and cash equivalents - Other cash and cash equivalents (excluding government securities)", Parent = CashAndCashEquivalent, AIFMDId = "SEC_CSH_OTHC", FormPFId = "CSH_EQ_OTH_EXCL_GSEC", Id = 80};
        
        /// <summary>
        /// Its Parent is OtherAssets, so it sits at a third level: OtherAssetsMacro, then
        /// OtherAssets, then this entry. It is listed in both the Form PF exposure list and the
        /// AIFMD sub-class list.
        /// </summary>
        public static readonly AssetClass InvestmentsOtherSubAssets = new AssetClass { Name = "Investments in other sub-asset classes", FormPFId = "INV_OTH_SUB_ASST_CLS", AIFMDId = "OTH_OTH_OTHR", Parent = OtherAssets, Id = 81};
        /// <summary>
        /// Ids 82 to 85 have no Parent, so anything that walks Parent treats them as top-level
        /// entries. They are reachable only through the Form PF exposure list.
        /// </summary>
        public static readonly AssetClass InvestmentsInInternalPrivateFunds = new AssetClass { Name = "Investments in internal private funds", FormPFId = "INV_INT_PVT_FNDS", Id = 82};
        public static readonly AssetClass InvestmentsInExternalPrivateFunds = new AssetClass { Name = "Investments in external private funds", FormPFId = "INV_EXT_PVT_FNDS", Id = 83};
        public static readonly AssetClass InvestmentsInRegisteredInvestmentCompanies = new AssetClass { Name = "Investments in registered investment companies", FormPFId = "INV_REG_INV_COM", Id = 84};
        public static readonly AssetClass InvestmentsNonMoneyMarketFunds = new AssetClass { Name = "Investments in funds for cash management purposes (other than money market funds)", FormPFId = "INV_FND_CSHMG_OTH_MM", Id = 85};

        /// <summary>
        /// Ids 86 to 89 are the class-level bond entries used by AIFMDAssetClasses, with Securities
        /// as Parent. The graded bond entries with Ids 40 to 47 do not point back to them.
        /// </summary>
        public static readonly AssetClass CorporateBondsNotIssuedByFinancialInstitutions = new AssetClass { Name = "Corporate bonds not issued by financial institutions", Parent = Securities, AIFMDId = "SEC_CPN", Id = 86};
        public static readonly AssetClass CorporateBondsIssuedByFinancialInstitutions = new AssetClass { Name = "Corporate bonds issued by financial institutions", Parent = Securities, AIFMDId = "SEC_CPI", Id = 87};
        public static readonly AssetClass ConvertibleBondsNotIssuedByFinancialInstitutions = new AssetClass { Name = "Convertible bonds not issued by financial institutions", Parent = Securities, AIFMDId = "SEC_CBN", Id = 88};
        public static readonly AssetClass ConvertibleBondsIssuedByFinancialInstitutions = new AssetClass { Name = "Convertible bonds issued by financial institutions", Parent = Securities, AIFMDId = "SEC_CBI", Id = 89};

        /// <summary>
        /// AIFMD-only cash sub-class; the Form PF side has no counterpart for it.
        /// </summary>
        public static readonly AssetClass CashEquivalentsCommercialPapers = new AssetClass { Name = "Cash and cash equivalent - Commercial papers", Parent = CashAndCashEquivalent, AIFMDId = "SEC_CSH_COMP", Id = 90};

        /// <summary>
        /// Carries both an AIFMD sub-class code and a turnover code, and is listed in both the
        /// AIFMD sub-class list and the turnover list.
        /// </summary>
        public static readonly AssetClass UnlistedEquitySubClass = new AssetClass { Name = "Unlisted equities", Parent = UnlistedEquity, AIFMDId = "SEC_UEQ_UEQY", AIFMDTurnOverId= "SEC_UEQ_UEQ", Id = 91};
        /// <summary>
        /// Ids 92 to 97 split sovereign bonds by region and maturity for the AIFMD sub-class list
        /// only. The turnover list uses the two-way split with Ids 141 and 142 instead.
        /// </summary>
        public static readonly AssetClass EUBondsWith0to1YearTermMaturity = new AssetClass { Name = "Sovereign bonds - EU bonds with a 0-1 year term to maturity", Parent = SovereignBonds, AIFMDId = "SEC_SBD_EUBY", Id = 92};
        public static readonly AssetClass EUBondsWith1PlusYearTermMaturity = new AssetClass { Name = "Sovereign bonds - EU bonds with a 1+ year term to maturity", Parent = SovereignBonds, AIFMDId = "SEC_SBD_EUBM", Id = 93};
        public static readonly AssetClass NonG10BondsWith0to1YearTermMaturity = new AssetClass { Name = "Sovereign bonds - Non-G10 bonds with a 0-1 year term to maturity", Parent = SovereignBonds, AIFMDId = "SEC_SBD_NOGY", Id = 94};
        public static readonly AssetClass NonG10BondsWith1PlusYearTermMaturity = new AssetClass { Name = "Sovereign bonds - Non-G10 bonds with a 1+ year term to maturity", Parent = SovereignBonds, AIFMDId = "SEC_SBD_NOGM", Id = 95};
        public static readonly AssetClass G10NonEUBondsWith0to1YearTermMaturity = new AssetClass { Name = "Sovereign bonds - G10 non EU bonds with a 0-1 year term to maturity", Parent = SovereignBonds, AIFMDId = "SEC_SBD_EUGY", Id = 96};
        public static readonly AssetClass G10NonEUBondsWith1PlusYearTermMaturity = new AssetClass { Name = "Sovereign bonds - G10 non EU bonds with a 1+ year term to maturity", Parent = SovereignBonds, AIFMDId = "SEC_SBD_EUGM", Id = 97};
        /// <summary>
        /// Like UnlistedEquitySubClass, this entry carries both an AIFMD sub-class code and a
        /// turnover code and is listed in both lists.
        /// </summary>
        public static readonly AssetClass MunicipalBondsSubClass = new AssetClass { Name = "Municipal bonds", Parent = MunicipalBonds, AIFMDId = "SEC_MBN_MNPL", AIFMDTurnOverId = "SEC_MUN_MUN", Id = 98};
        public static readonly AssetClass LoansOther = new AssetClass { Name= "Other loans", Parent = Loans, AIFMDId = "SEC_LON_OTHL", Id = 99};

        /// <summary>
        /// AIFMD-only children of StructuredSecuritisedProducts, separate from the Form PF products
        /// with Ids 56 to 60.
        /// </summary>
        public static readonly AssetClass StructuredSecuritisedProductsABS = new AssetClass { Name = "Structured/securitised products - ABS", Parent = StructuredSecuritisedProducts, AIFMDId = "SEC_SSP_SABS", Id = 100};
        public static readonly AssetClass StructuredSecuritisedProductsRMBS = new AssetClass { Name = "Structured/securitised products - RMBS", Parent = StructuredSecuritisedProducts, AIFMDId = "SEC_SSP_RMBS", Id = 101};
        public static readonly AssetClass StructuredSecuritisedProductsCMBS = new AssetClass { Name = "Structured/securitised products - CMBS", Parent = StructuredSecuritisedProducts, AIFMDId = "SEC_SSP_CMBS", Id = 102};
        public static readonly AssetClass StructuredSecuritisedProductsAMBS = new AssetClass { Name = "Structured/securitised products - Agency MBS", Parent = StructuredSecuritisedProducts, AIFMDId = "SEC_SSP_AMBS", Id = 103};
        public static readonly AssetClass StructuredSecuritisedProductsABCP = new AssetClass { Name = "Structured/securitised products - ABCP", Parent = StructuredSecuritisedProducts, AIFMDId = "SEC_SSP_ABCP", Id = 104};
        public static readonly AssetClass StructuredSecuritisedProductsCDOCLO = new AssetClass { Name = "Structured/securitised products - CDO/CLO", Parent = StructuredSecuritisedProducts, AIFMDId = "SEC_SSP_CDOC", Id = 105};
        public static readonly AssetClass StructuredSecuritisedProductsStructuredCertificates = new AssetClass { Name = "Structured/securitised products - Structured certificates", Parent = StructuredSecuritisedProducts, AIFMDId = "SEC_SSP_STRC", Id = 106};
        public static readonly AssetClass StructuredSecuritisedProductsETP = new AssetClass { Name = "Structured/securitised products - ETP", Parent = StructuredSecuritisedProducts, AIFMDId = "SEC_SSP_SETP", Id = 107};
        public static readonly AssetClass StructuredSecuritisedProductsOther = new AssetClass { Name = "Structured/securitised products - Other structured/securitised products", Parent = StructuredSecuritisedProducts, AIFMDId = "SEC_SSP_OTHS", Id = 108};

        /// <summary>
        /// AIFMD-only splits of EquityDerivatives; the Form PF splits with Ids 36 to 39 share the
        /// same Parent.
        /// </summary>
        public static readonly AssetClass EquityDerivativesRelatedToFinancialInstitutions = new AssetClass { Name = "Equity derivatives related to financial institutions", Parent = EquityDerivatives, AIFMDId = "DER_EQD_FINI", Id = 109};
        public static readonly AssetClass EquityDerivativesOtherEquityDerivatives = new AssetClass { Name = "Other equity derivatives", Parent = EquityDerivatives, AIFMDId = "DER_EQD_OTHD", Id = 110};

        /// <summary>
        /// Same Name as its Parent, FixedIncomeDerivatives. Equality still tells them apart through
        /// Parent and AIFMDId.
        /// </summary>
        public static readonly AssetClass FixedIncomeDerivativesSubClass = new AssetClass { Name = "Fixed income derivatives", Parent = FixedIncomeDerivatives, AIFMDId = "DER_FID_FIXI", AIFMDTurnOverId = "DER_FID_FID", Id = 111};

        /// <summary>
        /// Ids 112 to 117 are the AIFMD CDS splits, separate from the Form PF splits with Ids 61 to
        /// 63.
        /// </summary>
        public static readonly AssetClass CDSSingleNameFinancialCDS = new AssetClass { Name = "CDS - Single name financial CDS", Parent = CDS, AIFMDId = "DER_CDS_SNFI", Id = 112};
        public static readonly AssetClass CDSSingleNameSovereignCDS = new AssetClass { Name = "CDS - Single name sovereign CDS", Parent = CDS, AIFMDId = "DER_CDS_SNSO", Id = 113};
        public static readonly AssetClass CDSSingleNameOtherCDS = new AssetClass { Name = "CDS - Single name other CDS", Parent = CDS, AIFMDId = "DER_CDS_SNOT", Id = 114};
        public static readonly AssetClass CDSIndexCDS = new AssetClass { Name = "CDS - Index CDS", Parent = CDS, AIFMDId = "DER_CDS_INDX", Id = 115};
        public static readonly AssetClass CDSExoticCDS = new AssetClass { Name = "CDS - Exotic (incl. credit default tranche)", Parent = CDS, AIFMDId = "DER_CDS_EXOT", Id = 116};
        public static readonly AssetClass CDSOtherCDS = new AssetClass { Name = "CDS - Other CDS", Parent = CDS, AIFMDId = "DER_CDS_OTHR", Id = 117};
        
        /// <summary>
        /// Same Name as its Parent. It serves the AIFMD sub-class and turnover lists, while the
        /// Form PF exposure list uses the Parent directly.
        /// </summary>
        public static readonly AssetClass InterestRateDerivativesSubClass = new AssetClass { Name = "Interest rate derivatives", Parent = InterestRateDerivatives, AIFMDId = "DER_IRD_INTR", AIFMDTurnOverId = "DER_IRD_IRD", Id = 118};

        /// <summary>
        /// Ids 119 to 124 extend the shared commodity derivative entries 67 to 70 with AIFMD-only
        /// categories.
        /// </summary>
        public static readonly AssetClass CommoditiesDerivativesPreciousMetalsOther = new AssetClass { Name = "Commodity derivatives - Precious metals/Other", Parent = CommodityDerivatives, AIFMDId = "DER_CTY_PMOT", Id = 119};
        public static readonly AssetClass CommoditiesDerivativesEnergyOther = new AssetClass { Name = "Commodity derivatives - Energy/Other", Parent = CommodityDerivatives, AIFMDId = "DER_CTY_ENOT", Id = 120};
        public static readonly AssetClass CommoditiesDerivativesOtherCommoditiesIndustrialMetals = new AssetClass { Name = "Commodity derivatives - Other commodities/Industrial metals", Parent = CommodityDerivatives, AIFMDId = "DER_CTY_OTIM", Id = 121};
        public static readonly AssetClass CommoditiesDerivativesOtherCommoditiesLivestock = new AssetClass { Name = "Commodity derivatives - Other commodities/Livestock", Parent = CommodityDerivatives, AIFMDId = "DER_CTY_OTLS", Id = 122};
        public static readonly AssetClass CommoditiesDerivativesOtherCommoditiesAgriculturalProducts = new AssetClass { Name = "Commodity derivatives - Other commodities/Agricultural products", Parent = CommodityDerivatives, AIFMDId = "DER_CTY_OTAP", Id = 123};
        public static readonly AssetClass CommoditiesDerivativesOtherCommoditiesOther = new AssetClass { Name = "Commodity derivatives - Other commodities/Other", Parent = CommodityDerivatives, AIFMDId = "DER_CTY_OTHR", Id = 124};

        /// <summary>
        /// Single child of OtherDerivatives, carrying the sub-class and turnover codes that the
        /// Parent lacks.
        /// </summary>
        public static readonly AssetClass OtherDerivativesSubClass = new AssetClass { Name = "Other derivatives", Parent = OtherDerivatives, AIFMDId = "DER_OTH_OTHR", AIFMDTurnOverId = "DER_OTH_OTH", Id = 125};

        /// <summary>
        /// AIFMD-only splits of PhysicalRealEstate, which the turnover list uses directly.
        /// </summary>
        public static readonly AssetClass PhysicalRealEstateResidential = new AssetClass { Name = "Physical - Residential real estate", Parent = PhysicalRealEstate, AIFMDId = "PHY_RES_RESL", Id = 126};
        public static readonly AssetClass PhysicalRealEstateCommercial = new AssetClass { Name = "Physical - Commercial real estate", Parent = PhysicalRealEstate, AIFMDId = "PHY_RES_COML", Id = 127};
        public static readonly AssetClass PhysicalRealEstateOther = new AssetClass { Name = "Physical - Other real estate", Parent = PhysicalRealEstate, AIFMDId = "PHY_RES_OTHR", Id = 128};

        /// <summary>
        /// Ids 129 to 133 are each the only AIFMD child of their physical class, and they carry
        /// both the sub-class and the turnover code.
        /// </summary>
        public static readonly AssetClass PhysicalCommoditiesSubClass = new AssetClass { Name = "Physical - Commodities", Parent = PhysicalCommodities, AIFMDId = "PHY_CTY_PCTY", AIFMDTurnOverId = "PHY_CTY_CTY", Id = 129};
        public static readonly AssetClass PhysicalTimberSubClass = new AssetClass { Name = "Physical - Timber", Parent = PhysicalTimber, AIFMDId = "PHY_TIM_PTIM", AIFMDTurnOverId = "PHY_TIM_TIM", Id = 130};
        public static readonly AssetClass PhysicalArtAndCollectablesSubClass = new AssetClass { Name = "Physical - Art and collectables", Parent = PhysicalArtAndCollectables, AIFMDId = "PHY_ART_PART", AIFMDTurnOverId = "PHY_ART_ART", Id = 131};
        public static readonly AssetClass PhysicalTransportationAssetsSubClass = new AssetClass { Name = "Physical - Transportation assets", Parent = PhysicalTransportationAssets, AIFMDId = "PHY_TPT_PTPT", AIFMDTurnOverId = "PHY_TPT_TPT", Id = 132};
        public static readonly AssetClass PhysicalOtherSubClass = new AssetClass { Name = "Physical - Other", Parent = PhysicalOther, AIFMDId = "PHY_OTH_OTHR", AIFMDTurnOverId = "PHY_OTH_OTH", Id = 133};
        
        /// <summary>
        /// Third level of the fund-unit chain: CollectiveInvestmentUnit, then
        /// InvestmentInCIUAIFMManaged, then this entry. Ids 134 to 139 carry AIFMD codes only.
        /// </summary>
        public static readonly AssetClass CIUManagedByAIFMMMFAndCashManagement = new AssetClass { Name = "CIU - Investment in CIU operated/managed by the AIFM - Money Market Funds and cash management CIU", Parent = InvestmentInCIUAIFMManaged, AIFMDId = "CIU_OAM_MMFC", Id = 134};
        public static readonly AssetClass CIUManagedByAIFETF = new AssetClass { Name = "CIU - Investment in CIU operated/managed by the AIFM - ETF", Parent = InvestmentInCIUAIFMManaged, AIFMDId = "CIU_OAM_AETF", Id = 135};
        public static readonly AssetClass CIUManagedByAIFOther = new AssetClass { Name = "CIU - Investment in CIU operated/managed by the AIFM - Other CIU", Parent = InvestmentInCIUAIFMManaged, AIFMDId = "CIU_OAM_OTHR", Id = 136};

        public static readonly AssetClass CIUNotManagedByAIFMMMFAndCashManagement = new AssetClass { Name = "CIU - Investment in CIU not operated/managed by the AIFM - Money Market Funds and cash management CIU", Parent = InvestmentInCIUNotAIFMManaged, AIFMDId = "CIU_NAM_MMFC", Id = 137};
        public static readonly AssetClass CIUNotManagedByAIFETF = new AssetClass { Name = "CIU - Investment in CIU not operated/managed by the AIFM - ETF", Parent = InvestmentInCIUNotAIFMManaged, AIFMDId = "CIU_NAM_AETF", Id = 138};
        public static readonly AssetClass CIUNotManagedByAIFOther = new AssetClass { Name = "CIU - Investment in CIU not operated/managed by the AIFM - Other CIU", Parent = InvestmentInCIUNotAIFMManaged, AIFMDId = "CIU_NAM_OTHR", Id = 139};
        /// <summary>
        /// Bottom of the no-assets chain. "NTA_NTA_NOTA" is the third code IsNullOrNA accepts.
        /// </summary>
        public static readonly AssetClass NoAssetsSubClass = new AssetClass { Name = "N/A", Parent = NoAssets, AIFMDId = "NTA_NTA_NOTA", Id = 140};
        /// <summary>
        /// Ids 141 and 142 carry only turnover codes; they are the sovereign split used by
        /// AIFMDTurnoverSubAssetClasses.
        /// </summary>
        public static readonly AssetClass EUMemberStateBonds = new AssetClass { Name = "Sovereign bonds - EU Member State bonds", Parent = SovereignBonds, AIFMDTurnOverId = "SEC_SBD_EUB", Id = 141};
        public static readonly AssetClass NonEUMemberStateBonds = new AssetClass { Name = "Sovereign bonds - Non EU Member State bonds", Parent = SovereignBonds, AIFMDTurnOverId = "SEC_SBD_NEU", Id = 142 };
        /// <summary>
        /// Ids 146 to 148 are turnover-only children that give the turnover list an entry of its
        /// own below CashAndCashEquivalent, ListedEquity and
        /// CorporateBondsIssuedByFinancialInstitutions.
        /// </summary>
        public static readonly AssetClass CashAndCashEquivalentSubClass = new AssetClass { Name = "Cash and cash equivalent", Parent = CashAndCashEquivalent, AIFMDTurnOverId = "SEC_CSH_CSH", Id = 146 };
        public static readonly AssetClass ListedEquitySubClass = new AssetClass { Name = "Listed Equity", Parent = ListedEquity, AIFMDTurnOverId = "SEC_LEQ_LEQ", Id = 147 };
        /// <summary>
        /// Its Parent is the class-level entry with Id 87, not CorporateBonds (Id 6).
        /// </summary>
        public static readonly AssetClass CorporateBondsIssuedByFinancialInstitutionsSubClass = new AssetClass { Name = "Corporate bonds issued by financial institutions", Parent = CorporateBondsIssuedByFinancialInstitutions, AIFMDTurnOverId = "SEC_CPI_CPI", Id = 148 };
        /// <summary>
        /// Has no Parent and no AIFMD code; it is reachable only through the Form PF exposure list.
        /// </summary>
        public static readonly AssetClass OtherAssetClass = new AssetClass{Name = "Other", FormPFId = "OTHER", Id = 149 };
        
        /// <summary>
        /// Every element is declared above, so none is null when this array is built. The list
        /// mixes levels, such as InterestRateDerivatives and Repos next to leaf entries. Callers
        /// that iterate it get the written order, while Id lookups do not depend on order because
        /// each Id is unique. It is the first array searched by GetById and Initialize.
        /// </summary>
        public static AssetClass[] FormPFFundExposureAssetClasses = new[] {ListedEquityIssuedByFinancialInstitutions, ListedEquityOtherListedEquity, 
                                      UnlistedEquityIssuedByFinancialInstitutions, UnlistedEquityOtherUnlistedEquity,
                                      ListedEquityDerivativesRelatedToFinancialInstitutions, ListedEquityDerivativesOtherListedEquityDerivatives,
                                        UnlistedEquityDerivativesRelatedToFinancialInstitutions, UnlistedEquityDerivativesOtherUnlistedEquityDerivatives,
                                        CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade,CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade,
CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade,CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade,
                                        ConvertibleBondsIssuedByFinancialInstitutionsInvestmentGrade,ConvertibleBondsIssuedByFinancialInstitutionsNonInvestmentGrade,
ConvertibleBondsNotIssuedByFinancialInstitutionsInvestmentGrade,ConvertibleBondsNotIssuedByFinancialInstitutionsNonInvestmentGrade,
                                        SovereignBondsUSTreasury,SovereignBondsAgencySecurities,SovereignBondsGSEBonds,
                                        SovereignBondsNonUSG10Countries,SovereignBondsOther,MunicipalBondsUSStateLocal,LoansLeveraged,
                                        LoansOtherNotRepos,Repos,StructuredProductsMBS,StructuredProductsABCP,StructuredProductsCDOCLO,StructuredProductsOtherABS,StructuredProductsOther,
                                        CreditDerivativesSingleNameCDS, CreditDerivativesIndexCDS, CreditDerivativesExoticCDS,
                                        ForeignExchangeDerivativesInvestment, ForeignExchangeDerivativesHedging, NonUSCurrencyHoldings,
                                        InterestRateDerivatives,
                                        CommoditiesDerivativesCrudeOil, CommoditiesDerivativesNaturalGas, CommoditiesDerivativesGold, CommoditiesDerivativesPower, CommoditiesDerivativesOther, 
                                        CommoditiesPhysicalCrudeOil, CommoditiesPhysicalNaturalGas, CommoditiesPhysicalGold, CommoditiesPhysicalPower, CommoditiesPhysicalOther,
                                        OtherDerivatives,
                                        PhysicalRealEstate,
                                        InvestmentsInInternalPrivateFunds, InvestmentsInExternalPrivateFunds, InvestmentsInRegisteredInvestmentCompanies,
                                      CashEquivalentsCD, CashEquivalentsOtherDeposits, CashEquivalentsMoneyMarketFunds, CashEquivalentsOther, InvestmentsNonMoneyMarketFunds,
                                        InvestmentsOtherSubAssets, OtherAssetClass
                                               
                                    };


        /// <summary>
        /// The only array that holds Futures and CorporateBonds, so GetById and Initialize reach
        /// those two entries only through it.
        /// </summary>
        public static AssetClass[] FormPFHedgeFundTurnoverAssetClasses = new[]
        {
            ListedEquity, CorporateBonds, ConvertibleBonds, SovereignBondsUSTreasury, SovereignBondsAgencySecurities,
            SovereignBondsGSEBonds, SovereignBondsNonUSG10Countries, SovereignBondsOther, MunicipalBondsUSStateLocal, Futures
        };

        /// <summary>
        /// Searched first by GetByAIFMDId, so top-level codes such as "SEC" resolve without
        /// scanning the longer lists.
        /// </summary>
        public static AssetClass[] AIFMDMacroAssetClasses = new[] { Securities, Derivatives, Physical, CollectiveInvestmentUnit, OtherAssetsMacro, NoAssetsMacro };
        /// <summary>
        /// Every entry here has one of the AIFMDMacroAssetClasses entries as its Parent. Example:
        /// GetByAIFMDId("SEC_LEQ") finds nothing among the macros and returns ListedEquity from
        /// this list.
        /// </summary>
        public static AssetClass[] AIFMDAssetClasses = new[]
                                             { CashAndCashEquivalent, ListedEquity, UnlistedEquity, 
                                              CorporateBondsNotIssuedByFinancialInstitutions, CorporateBondsIssuedByFinancialInstitutions,
                                              SovereignBonds, MunicipalBonds, 
                                              ConvertibleBondsNotIssuedByFinancialInstitutions, ConvertibleBondsIssuedByFinancialInstitutions,
                                              Loans,
                                              StructuredSecuritisedProducts, EquityDerivatives, FixedIncomeDerivatives, CDS,
                                              FXDerivatives, InterestRateDerivatives, CommodityDerivatives, OtherDerivatives,
                                              PhysicalRealEstate, PhysicalCommodities, PhysicalTimber, PhysicalArtAndCollectables, PhysicalTransportationAssets, PhysicalOther,
                                              InvestmentInCIUAIFMManaged, InvestmentInCIUNotAIFMManaged,
                                              OtherAssets, 
                                              NoAssets
                                         };

        /// <summary>
        /// Entries here need not have their Parent in AIFMDAssetClasses: the graded bonds with Ids
        /// 40 to 47 point to CorporateBonds and ConvertibleBonds, which this catalogue lists only
        /// in Form PF arrays.
        /// </summary>
        public static AssetClass[] AIFMDSubAssetClasses = new[]
                                             {                                             
                                                 CashEquivalentsCD, CashEquivalentsCommercialPapers,CashEquivalentsOtherDeposits, CashEquivalentsOther, 
                                                 ListedEquityIssuedByFinancialInstitutions, ListedEquityOtherListedEquity, 
                                                 UnlistedEquitySubClass,
                                                 CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade,
                                                 CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade,
                                                 CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade,
                                                 CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade,
                                                 EUBondsWith0to1YearTermMaturity, EUBondsWith1PlusYearTermMaturity, NonG10BondsWith0to1YearTermMaturity,
                                                 NonG10BondsWith1PlusYearTermMaturity, G10NonEUBondsWith0to1YearTermMaturity, G10NonEUBondsWith1PlusYearTermMaturity,
                                                 MunicipalBondsSubClass,
                                                 ConvertibleBondsNotIssuedByFinancialInstitutionsInvestmentGrade,
                                                 ConvertibleBondsNotIssuedByFinancialInstitutionsNonInvestmentGrade,
                                                 ConvertibleBondsIssuedByFinancialInstitutionsInvestmentGrade,
                                                 ConvertibleBondsIssuedByFinancialInstitutionsNonInvestmentGrade,
                                                 LoansLeveraged,LoansOther, 
                                                 StructuredSecuritisedProductsABS, StructuredSecuritisedProductsRMBS, StructuredSecuritisedProductsAMBS, StructuredSecuritisedProductsCMBS,
                                                 StructuredSecuritisedProductsABCP, StructuredSecuritisedProductsCDOCLO, StructuredSecuritisedProductsStructuredCertificates, StructuredSecuritisedProductsETP, StructuredSecuritisedProductsOther,
                                                 EquityDerivativesRelatedToFinancialInstitutions, EquityDerivativesOtherEquityDerivatives,
                                                 FixedIncomeDerivativesSubClass,
                                                 CDSSingleNameFinancialCDS, CDSSingleNameSovereignCDS, CDSSingleNameOtherCDS, CDSIndexCDS, CDSExoticCDS, CDSOtherCDS,
                                                 ForeignExchangeDerivativesInvestment, ForeignExchangeDerivativesHedging, 
                                                 InterestRateDerivativesSubClass,
                                                 CommoditiesDerivativesCrudeOil, CommoditiesDerivativesNaturalGas, CommoditiesDerivativesPower, CommoditiesDerivativesEnergyOther,
                                                 CommoditiesDerivativesGold, CommoditiesDerivativesPreciousMetalsOther, CommoditiesDerivativesOtherCommoditiesIndustrialMetals, CommoditiesDerivativesOtherCommoditiesLivestock,
                                                 CommoditiesDerivativesOtherCommoditiesAgriculturalProducts, CommoditiesDerivativesOtherCommoditiesOther,
                                                 OtherDerivativesSubClass, 
                                                 PhysicalRealEstateResidential, PhysicalRealEstateCommercial, PhysicalRealEstateOther,
                                                 PhysicalCommoditiesSubClass, PhysicalTimberSubClass, PhysicalArtAndCollectablesSubClass, PhysicalTransportationAssetsSubClass, PhysicalOtherSubClass,
                                                 CIUManagedByAIFMMMFAndCashManagement, CIUManagedByAIFETF, CIUManagedByAIFOther,
                                                 CIUNotManagedByAIFMMMFAndCashManagement, CIUNotManagedByAIFETF, CIUNotManagedByAIFOther,
                                                 InvestmentsOtherSubAssets,
                                                 NoAssetsSubClass
                                             }; 
        
        /// <summary>
        /// GetByAIFMDTurnOverId searches only this list, and every entry in the catalogue that sets
        /// a turnover code appears here. A new turnover entry must be added here to be found. The
        /// list mixes macro, class and sub-class entries.
        /// </summary>
        public static AssetClass[] AIFMDTurnoverSubAssetClasses = new[]
                                             { CashAndCashEquivalentSubClass, ListedEquitySubClass, UnlistedEquitySubClass, 
                                              CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade, CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade, CorporateBondsIssuedByFinancialInstitutionsSubClass,
                                              EUMemberStateBonds, NonEUMemberStateBonds, MunicipalBondsSubClass,
                                              ConvertibleBonds,
                                              Loans,
                                              StructuredSecuritisedProducts, EquityDerivatives, FixedIncomeDerivativesSubClass, CDS,
                                              ForeignExchangeDerivativesInvestment, ForeignExchangeDerivativesHedging, InterestRateDerivativesSubClass, CommodityDerivatives, OtherDerivativesSubClass,
                                              PhysicalRealEstate, PhysicalCommoditiesSubClass, PhysicalTimberSubClass, PhysicalArtAndCollectablesSubClass, PhysicalTransportationAssetsSubClass, PhysicalOtherSubClass,
                                              CollectiveInvestmentUnit,
                                              OtherAssets
                                         }; 

        

        /// <summary>
        /// Each code property is null where the entry has no code in that scheme, and the code
        /// lookups compare with string ==, so matching is exact and case-sensitive.
        /// </summary>
        public string FormPFId { get; set; }
        public string AIFMDId { get; set; }
        /// <summary>
        /// Takes no part in Equals or GetHashCode, so two entries that differ only here compare
        /// equal.
        /// </summary>
        public string AIFMDTurnOverId { get; set; }
        /// <summary>
        /// Both Equals and GetHashCode walk this link recursively up to a top-level entry, at most
        /// three steps in this catalogue.
        /// </summary>
        public AssetClass Parent { get; set; }
        /// <summary>
        /// No catalogue entry sets this property, Initialize does not copy it, and it takes no part
        /// in equality or the hash.
        /// </summary>
        public string AssetClassOther { get; set; }

        public static bool IsNullOrNA(AssetClass ac)
        {
            // The base IsNullOrEmpty check runs first, and ac.AIFMDId is read only when it returns
            // false. Putting the constant first keeps a null AIFMDId from throwing. All three
            // levels of the no-assets chain count: "NTA", "NTA_NTA" and "NTA_NTA_NOTA".
            return IsNullOrEmpty(ac) || "NTA".Equals(ac.AIFMDId) || "NTA_NTA".Equals(ac.AIFMDId) || "NTA_NTA_NOTA".Equals(ac.AIFMDId);
        }

        /// <summary>
        /// Builds the turnover of one asset class from a sheet row (cell texts by column number,
        /// the three months in columns 3, 5 and 7); null when the row holds no month.
        /// </summary>
        public static AssetClassTurnover RowNumberAssetClassTurnover(string[] cells, object assetClass)
        {
            var months = new[] { cells[3], cells[5], cells[7] }.Select(cell => ulong.TryParse(cell, out var month) ? month : (ulong?)null).ToList();
            return months.All(month => month == null) ? null : new AssetClassTurnover { AssetClass = (AssetClass)assetClass, MonthlyTurnover = new MonthlyValue<ulong?>(months) };
        }

        /// <summary>
        /// Fills this instance from the catalogue entry with the given Id instead of returning that
        /// entry. Because Parent is copied as the same reference, the filled instance equals the
        /// catalogue entry under Equals.
        /// </summary>
        public override void Initialize(int id)
        {
            // The lists are searched in the same order as in GetById, and the ?? chain stops at
            // the first list with a match. Example: Id 10 is missing from the Form PF exposure
            // list and is found as Futures in the hedge fund turnover list.
            AssetClass ac = FormPFFundExposureAssetClasses.FirstOrDefault(x => x.Id == id) ??
                FormPFHedgeFundTurnoverAssetClasses.FirstOrDefault(x => x.Id == id) ??
                AIFMDMacroAssetClasses.FirstOrDefault(x => x.Id == id) ??
                AIFMDAssetClasses.FirstOrDefault(x => x.Id == id) ??
                AIFMDSubAssetClasses.FirstOrDefault(x => x.Id == id) ??
                AIFMDTurnoverSubAssetClasses.FirstOrDefault(x => x.Id == id);

            // An unknown Id returns quietly and leaves every property as it was. This differs from
            // GetById, which throws for the same input.
            if (ac == null) return;

            // Copies Name, the three codes, Parent and Id; AssetClassOther keeps whatever value
            // this instance already had.
            Name = ac.Name;
            FormPFId = ac.FormPFId;
            AIFMDId = ac.AIFMDId;
            AIFMDTurnOverId = ac.AIFMDTurnOverId;
            Parent = ac.Parent;
            Id = ac.Id;
        }

        /// <summary>
        /// Returns the shared static instance itself, so callers that change its settable
        /// properties change the catalogue entry seen by every other caller.
        /// </summary>
        public static AssetClass GetById(int id)
        {
            // Ids are unique across the catalogue, so the search order affects only how many
            // arrays are scanned. Example: Id 19 is found at once as InterestRateDerivatives in
            // the Form PF exposure list.
            var ac = FormPFFundExposureAssetClasses.FirstOrDefault(x => x.Id == id) ??
                     FormPFHedgeFundTurnoverAssetClasses.FirstOrDefault(x => x.Id == id) ??
                     AIFMDMacroAssetClasses.FirstOrDefault(x => x.Id == id) ??
                     AIFMDAssetClasses.FirstOrDefault(x => x.Id == id) ??
                     AIFMDSubAssetClasses.FirstOrDefault(x => x.Id == id) ??
                     AIFMDTurnoverSubAssetClasses.FirstOrDefault(x => x.Id == id);

            // Unlike Initialize, a miss here throws, for example for an Id of 0 or above 149.
            if (ac == null) throw new ApplicationException(string.Format("No asset class with id {0}", id));
            return ac;
        }

        /// <summary>
        /// Searches only the four AIFMD arrays; entries listed only in the two Form PF arrays are
        /// never returned. Comparison uses string ==, so a null id matches the first listed entry
        /// whose AIFMDId is unset, such as CashAndCashEquivalentSubClass in the turnover list.
        /// </summary>
        public static AssetClass GetByAIFMDId(string id)
        {
            var ac = AIFMDMacroAssetClasses.FirstOrDefault(x => x.AIFMDId == id) ??
                     AIFMDAssetClasses.FirstOrDefault(x => x.AIFMDId == id) ??
                     AIFMDSubAssetClasses.FirstOrDefault(x => x.AIFMDId == id) ??
                     AIFMDTurnoverSubAssetClasses.FirstOrDefault(x => x.AIFMDId == id);

            // Shares its message wording with GetById, so the message alone does not show which
            // lookup failed.
            if (ac == null) throw new ApplicationException(string.Format("No asset class with id {0}", id));
            return ac;
        }

        public static AssetClass GetByAIFMDTurnOverId(string id)
        {
            // Only the turnover list is searched. Example: "CIU_CIU_CIU" returns
            // CollectiveInvestmentUnit. Every entry in that list has a turnover code, so a null id
            // finds nothing and reaches the throw.
            var ac = AIFMDTurnoverSubAssetClasses.FirstOrDefault(x => x.AIFMDTurnOverId == id);

            if (ac == null) throw new ApplicationException(string.Format("No turnover class with id {0}", id));
            return ac;
        }

        /// <summary>
        /// Reached only from Equals(object) after its null and type checks, so other is never null
        /// here. Id, AIFMDTurnOverId and AssetClassOther are not compared.
        /// </summary>
        protected bool Equals(AssetClass other)
        {
            // Equals(Parent, other.Parent) is the static object.Equals, which handles a null
            // Parent on either side and otherwise calls the virtual Equals, so the comparison
            // recurses up the whole Parent chain.
            return
                string.Equals(Name, other.Name) && string.Equals(FormPFId, other.FormPFId) &&
                string.Equals(AIFMDId, other.AIFMDId) && Equals(Parent, other.Parent);
        }

        public override bool Equals(object obj)
        {
            // A null argument is never equal, and the same reference is equal without comparing
            // fields.
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Comparing exact runtime types means an instance of a derived type never equals a
            // plain AssetClass with the same values, which keeps the comparison symmetric.
            if (obj.GetType() != GetType()) return false;
            return Equals((AssetClass) obj);
        }

        /// <summary>
        /// Combines exactly the four values that Equals compares, so equal entries always get equal
        /// hash codes. The properties are settable, so changing one after an entry is placed in a
        /// hashed collection changes its hash and the collection can no longer find it.
        /// </summary>
        public override int GetHashCode()
        {
            // Multiplying by 397 can exceed the int range; unchecked lets it wrap silently instead
            // of throwing when the project builds with overflow checking on.
            unchecked
            {
                // A null value contributes 0. For Securities, FormPFId and Parent are null, so
                // only Name and AIFMDId shape the hash: ((h(Name)·397 ^ 0)·397 ^ h("SEC"))·397 ^
                // 0.
                int hashCode = (Name != null ? Name.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (FormPFId != null ? FormPFId.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (AIFMDId != null ? AIFMDId.GetHashCode() : 0);
                // Parent.GetHashCode recurses up the chain just as Equals does, so a child's hash
                // depends on every ancestor's Name and codes.
                hashCode = (hashCode*397) ^ (Parent != null ? Parent.GetHashCode() : 0);
                
                return hashCode;
            }
        }
    }
}
