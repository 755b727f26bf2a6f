using System.Xml.Serialization;

namespace Quavivex.ReportDataModels.FormPF
{
    /// <summary>
    /// Yes/no answer.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    public enum BooleanYNType
    {
        Y,
        N
    }

    /// <summary>
    /// Whether additional assets were placed in a side pocket: yes, no or not answered.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    public enum AdditionalAssetsInSidePocketCodeType
    {
        Y,
        N,
        NA
    }

    /// <summary>
    /// Action code of a fund that is to be removed from reporting.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    public enum FundActionCodeType
    {
        None
    }

    /// <summary>
    /// Private fund types: every FundType.FormPFId of FormPFPrivateFundTypes, by member name.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    public enum FundTypeType
    {
        HEDGE,
        LIQUIDITY,
        PRIVATE,
        REALESTATE,
        SECUREASSET,
        VC,
        OTHER
    }

    /// <summary>
    /// Fund types of the adviser's assets: FormPFPrivateFundTypes plus OtherNonPrivateFund, by member name.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    public enum PFSectionitemBFundTypeType
    {
        HEDGE,
        LIQUIDITY,
        PRIVATE,
        REALESTATE,
        SECUREASSET,
        VC,
        OTHER,
        NONPRIVATE
    }

    /// <summary>
    /// Related person types: every RelatedPersonType.FormPFId, by member name.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    public enum RelatedPersonTypeType
    {
        RGSTD_ERA,
        CPO_CTA,
        RELY_SPV
    }

    /// <summary>
    /// Kind of a related person's SEC number.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    public enum SECNumberTypeType
    {
        None,
        Other
    }

    /// <summary>
    /// Names the element that a linked related person's Item holds.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [XmlType(IncludeInSchema=false)]
    public enum ItemChoiceType
    {
        CRDNumber,
        LegalName,
        NFAFirmID
    }

    /// <summary>
    /// Filing types: every FilingType.FormPFId, carried in XmlEnum.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [XmlType(AnonymousType=true)]
    public enum PFXMLFilingFilingType
    {
        [XmlEnum("PF-INIT")]
        ItemPFINIT,
        [XmlEnum("PF-AMEND")]
        ItemPFAMEND,
        [XmlEnum("PF-UPDATING")]
        ItemPFUPDATING,
        [XmlEnum("PF-TRANS")]
        ItemPFTRANS,
        [XmlEnum("PF-FINAL")]
        ItemPFFINAL
    }

    /// <summary>
    /// Reporting period: the FormPFIds of ReportingPeriodType.XsdFormPFReportingPeriods (quarter, annual).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [XmlType(AnonymousType=true)]
    public enum PFXMLFilingReportingPeriodType
    {
        Q,
        A
    }

    /// <summary>
    /// Quarter of the reporting period: the FormPFIds of ReportingPeriodType.Quarters.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [XmlType(AnonymousType=true)]
    public enum PFXMLFilingReportingPeriodQuarter
    {
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3,
        [XmlEnum("4")]
        Item4
    }

    /// <summary>
    /// Status of an uploaded filing; the program sets none.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [XmlType(AnonymousType=true)]
    public enum PFXMLFilingResultOperationStatus
    {
    }

    /// <summary>
    /// Kind of an error message of a filing result; the program sets none.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [XmlType(AnonymousType=true)]
    public enum ErrorMessageTypeType
    {
    }

    /// <summary>
    /// Marks a counterparty exposure given as a percent.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [XmlType(AnonymousType=true)]
    public enum PFSection1cItemBHedgeFundInfoCounterPartyPercentTypeCounterpartyType
    {
        Percent
    }

    /// <summary>
    /// Marks a counterparty exposure given as a dollar amount.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [XmlType(AnonymousType=true)]
    public enum PFSection1cItemBHedgeFundInfoCounterPartyDollarTypeCounterpartyType
    {
        Dollar
    }

    /// <summary>
    /// Market factor relevance: 1 when none is given, then every MarketFactorRelevance.FormPFId by member name.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    public enum HedgeFundMarketFactorRelevanceType
    {
        [XmlEnum("1")]
        Item1,
        NOT_RLVNT,
        RLVNT_NOT_TSTD,
        RLVNT_TSTD
    }

    /// <summary>
    /// Market factor change: 1 and 2 the smaller increase and decrease, 3 and 4 the larger ones.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    public enum HedgeFundEquityMarketFactorChangeCodeType
    {
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3,
        [XmlEnum("4")]
        Item4
    }

    /// <summary>
    /// Market factor change: 1 and 2 the smaller increase and decrease, 3 and 4 the larger ones.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    public enum HedgeFundRiskFreeInterestRatesMarketFactorChangeCodeType
    {
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3,
        [XmlEnum("4")]
        Item4
    }

    /// <summary>
    /// Market factor change: 1 and 2 the smaller increase and decrease, 3 and 4 the larger ones.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    public enum HedgeFundCreditSpreadsMarketFactorChangeCodeType
    {
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3,
        [XmlEnum("4")]
        Item4
    }

    /// <summary>
    /// Market factor change: 1 and 2 the smaller increase and decrease, 3 and 4 the larger ones.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    public enum HedgeFundCurrencyRatesMarketFactorChangeCodeType
    {
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3,
        [XmlEnum("4")]
        Item4
    }

    /// <summary>
    /// Market factor change: 1 and 2 the smaller increase and decrease, 3 and 4 the larger ones.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    public enum HedgeFundCommodityPricesMarketFactorChangeCodeType
    {
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3,
        [XmlEnum("4")]
        Item4
    }

    /// <summary>
    /// Market factor change: 1 and 2 the smaller increase and decrease, 3 and 4 the larger ones.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    public enum HedgeFundOptionImpliedVolatilitiesMarketFactorChangeCodeType
    {
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3,
        [XmlEnum("4")]
        Item4
    }

    /// <summary>
    /// Market factor change: 1 and 2 the smaller increase and decrease, 3 and 4 the larger ones.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    public enum HedgeFundDefaultRatesABSMarketFactorChangeCodeType
    {
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3,
        [XmlEnum("4")]
        Item4
    }

    /// <summary>
    /// Market factor change: 1 and 2 the smaller increase and decrease, 3 and 4 the larger ones.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    public enum HedgeFundDefaultRatesCDSMarketFactorChangeCodeType
    {
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3,
        [XmlEnum("4")]
        Item4
    }

    /// <summary>
    /// Liquidity fund borrowing by creditor: 0 to 3 unsecured, 4 to 7 secured, each as US financial
    /// institutions, non-US financial institutions, other US and other non-US creditors.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    public enum LiquidityFinancingMaturityTypeCodeType
    {
        [XmlEnum("0")]
        Item0,
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3,
        [XmlEnum("4")]
        Item4,
        [XmlEnum("5")]
        Item5,
        [XmlEnum("6")]
        Item6,
        [XmlEnum("7")]
        Item7
    }

    /// <summary>
    /// Whether the hedge fund follows a single or several strategies.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    public enum TradingStrategyType
    {
        SINGLE_HEDGE_FUND_STRATEGY,
        MULTI_STRATEGY
    }

    /// <summary>
    /// High-frequency trading shares: every HFTStrategyAllocation.FormPFId in XmlEnum, plus NONE.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    public enum HighFreqTradingStrategyType
    {
        [XmlEnum("0")]
        Item0,
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3,
        [XmlEnum("4")]
        Item4,
        [XmlEnum("5")]
        Item5,
        [XmlEnum("6")]
        Item6,
        [XmlEnum("NONE")]
        NONE
    }

    /// <summary>
    /// Hedge fund strategies: every Strategy.FormPFId of FormPFStrategies, carried in XmlEnum.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    public enum StrategyNameType
    {
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3,
        [XmlEnum("4")]
        Item4,
        [XmlEnum("5")]
        Item5,
        [XmlEnum("6")]
        Item6,
        [XmlEnum("7")]
        Item7,
        [XmlEnum("8")]
        Item8,
        [XmlEnum("9")]
        Item9,
        [XmlEnum("10")]
        Item10,
        [XmlEnum("11")]
        Item11,
        [XmlEnum("12")]
        Item12,
        [XmlEnum("13")]
        Item13,
        [XmlEnum("14")]
        Item14,
        [XmlEnum("15")]
        Item15,
        [XmlEnum("16")]
        Item16,
        [XmlEnum("17")]
        Item17,
        [XmlEnum("18")]
        Item18,
        [XmlEnum("19")]
        Item19,
        [XmlEnum("20")]
        Item20,
        [XmlEnum("21")]
        Item21,
        [XmlEnum("22")]
        Item22
    }

    /// <summary>
    /// Major financial institutions: every MajorFinancialInstitution.FormPFId, carried in XmlEnum.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    public enum MajorFinInstType
    {
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3,
        [XmlEnum("4")]
        Item4,
        [XmlEnum("5")]
        Item5,
        [XmlEnum("6")]
        Item6,
        [XmlEnum("7")]
        Item7,
        [XmlEnum("8")]
        Item8,
        [XmlEnum("9")]
        Item9,
        [XmlEnum("10")]
        Item10,
        [XmlEnum("11")]
        Item11,
        [XmlEnum("12")]
        Item12,
        [XmlEnum("13")]
        Item13,
        [XmlEnum("14")]
        Item14,
        [XmlEnum("15")]
        Item15,
        [XmlEnum("16")]
        Item16,
        [XmlEnum("17")]
        Item17,
        [XmlEnum("18")]
        Item18,
        [XmlEnum("19")]
        Item19,
        [XmlEnum("20")]
        Item20,
        [XmlEnum("21")]
        Item21,
        [XmlEnum("22")]
        Item22,
        [XmlEnum("23")]
        Item23,
        [XmlEnum("24")]
        Item24,
        [XmlEnum("25")]
        Item25,
        [XmlEnum("26")]
        Item26,
        [XmlEnum("27")]
        Item27,
        [XmlEnum("28")]
        Item28,
        [XmlEnum("29")]
        Item29,
        [XmlEnum("30")]
        Item30,
        [XmlEnum("31")]
        Item31,
        [XmlEnum("32")]
        Item32
    }

    /// <summary>
    /// Creditors: every MajorFinancialInstitution.FormPFId, carried in XmlEnum.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    public enum CreditorNameType
    {
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3,
        [XmlEnum("4")]
        Item4,
        [XmlEnum("5")]
        Item5,
        [XmlEnum("6")]
        Item6,
        [XmlEnum("7")]
        Item7,
        [XmlEnum("8")]
        Item8,
        [XmlEnum("9")]
        Item9,
        [XmlEnum("10")]
        Item10,
        [XmlEnum("11")]
        Item11,
        [XmlEnum("12")]
        Item12,
        [XmlEnum("13")]
        Item13,
        [XmlEnum("14")]
        Item14,
        [XmlEnum("15")]
        Item15,
        [XmlEnum("16")]
        Item16,
        [XmlEnum("17")]
        Item17,
        [XmlEnum("18")]
        Item18,
        [XmlEnum("19")]
        Item19,
        [XmlEnum("20")]
        Item20,
        [XmlEnum("21")]
        Item21,
        [XmlEnum("22")]
        Item22,
        [XmlEnum("23")]
        Item23,
        [XmlEnum("24")]
        Item24,
        [XmlEnum("25")]
        Item25,
        [XmlEnum("26")]
        Item26,
        [XmlEnum("27")]
        Item27,
        [XmlEnum("28")]
        Item28,
        [XmlEnum("29")]
        Item29,
        [XmlEnum("30")]
        Item30,
        [XmlEnum("31")]
        Item31,
        [XmlEnum("32")]
        Item32
    }

    /// <summary>
    /// Creditors and counterparties: every MajorFinancialInstitution.FormPFId, carried in XmlEnum.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    public enum CreditorCounterpartyType
    {
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3,
        [XmlEnum("4")]
        Item4,
        [XmlEnum("5")]
        Item5,
        [XmlEnum("6")]
        Item6,
        [XmlEnum("7")]
        Item7,
        [XmlEnum("8")]
        Item8,
        [XmlEnum("9")]
        Item9,
        [XmlEnum("10")]
        Item10,
        [XmlEnum("11")]
        Item11,
        [XmlEnum("12")]
        Item12,
        [XmlEnum("13")]
        Item13,
        [XmlEnum("14")]
        Item14,
        [XmlEnum("15")]
        Item15,
        [XmlEnum("16")]
        Item16,
        [XmlEnum("17")]
        Item17,
        [XmlEnum("18")]
        Item18,
        [XmlEnum("19")]
        Item19,
        [XmlEnum("20")]
        Item20,
        [XmlEnum("21")]
        Item21,
        [XmlEnum("22")]
        Item22,
        [XmlEnum("23")]
        Item23,
        [XmlEnum("24")]
        Item24,
        [XmlEnum("25")]
        Item25,
        [XmlEnum("26")]
        Item26,
        [XmlEnum("27")]
        Item27,
        [XmlEnum("28")]
        Item28,
        [XmlEnum("29")]
        Item29,
        [XmlEnum("30")]
        Item30,
        [XmlEnum("31")]
        Item31,
        [XmlEnum("32")]
        Item32
    }

    /// <summary>
    /// Exposure measures: every ExposureMeasure.FormPFId, carried in XmlEnum.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    public enum InvestmentGradeMeasureCodeType
    {
        [XmlEnum("DRTN")]
        DRTN,
        [XmlEnum("WAT")]
        WAT,
        [XmlEnum("10YR-EQ")]
        Item10YREQ
    }

    /// <summary>
    /// Liquidity fund products: LiquidityExposureProductType.FormPFId padded to three digits, carried in XmlEnum.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    public enum LiquidityExposureProductCodeType
    {
        [XmlEnum("001")]
        Item001,
        [XmlEnum("002")]
        Item002,
        [XmlEnum("003")]
        Item003,
        [XmlEnum("004")]
        Item004,
        [XmlEnum("005")]
        Item005,
        [XmlEnum("006")]
        Item006,
        [XmlEnum("007")]
        Item007,
        [XmlEnum("008")]
        Item008,
        [XmlEnum("009")]
        Item009,
        [XmlEnum("010")]
        Item010,
        [XmlEnum("011")]
        Item011,
        [XmlEnum("012")]
        Item012,
        [XmlEnum("013")]
        Item013,
        [XmlEnum("014")]
        Item014,
        [XmlEnum("015")]
        Item015,
        [XmlEnum("016")]
        Item016,
        [XmlEnum("017")]
        Item017,
        [XmlEnum("018")]
        Item018,
        [XmlEnum("019")]
        Item019,
        [XmlEnum("020")]
        Item020,
        [XmlEnum("021")]
        Item021,
        [XmlEnum("022")]
        Item022,
        [XmlEnum("023")]
        Item023,
        [XmlEnum("024")]
        Item024,
        [XmlEnum("025")]
        Item025,
        [XmlEnum("026")]
        Item026,
        [XmlEnum("027")]
        Item027,
        [XmlEnum("028")]
        Item028,
        [XmlEnum("029")]
        Item029
    }

    /// <summary>
    /// VaR weighting methods: every VARWeightingMethod.FormPFId, by member name.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    public enum WeightedMethodCodeType
    {
        NONE,
        EXP,
        OTH
    }

    /// <summary>
    /// VaR calculation methods: every VARCalculationMethod.FormPFId, by member name.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    public enum CalculationMethodCodeType
    {
        HIST_SIM,
        MONTE_CARLO,
        PARAM,
        OTH
    }

    /// <summary>
    /// Risk metrics other than VaR: every RiskMetric.FormPFId of FormPFNotVARRiskMeasures, by member name.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    public enum NonVaRRiskMetricCodeType
    {
        NONE,
        CASH_RISK,
        CS01,
        DEF_BETA,
        DV01,
        EARN_RISK,
        XPCTD_SHRTFALL,
        INFLATION,
        INFO_RATIO,
        KURTOSIS,
        LQDTY_AJSTD,
        MARGINAL,
        MAX,
        NET_EQTY,
        OMEGA_RATIO,
        PROFIT,
        RESIDUE,
        RISK_LEVERAGE,
        SCENARIO,
        SEMI_DVTN,
        SHARPE,
        SKEWNESS,
        SORTINO,
        STD,
        STRESS,
        OTH
    }

    /// <summary>
    /// Hedge fund position asset classes: every AssetClass.FormPFId of FormPFFundExposureAssetClasses, by member name.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    public enum HedgeAssetClassCDType
    {
        LST_EQT_FIN,
        LST_EQT_OTH_LST_EQT,
        UNLST_EQT_FIN,
        UNLST_EQT_OTH_UNLST,
        LST_EQT_DER_FIN,
        LST_EQT_DER_OTH_DER,
        DER_EXP_ULST_SEC_FIN,
        DER_EXP_ULST_SEC_OTH,
        CRP_BND_FIN_INV_GD,
        CRP_BND_FIN_NINV_GD,
        CRP_BND_NFIN_INV_GD,
        CRP_BND_NFIN_NINV_GD,
        CNV_BND_FIN_INV_GD,
        CNV_BND_FIN_NINV_GD,
        CNV_BND_NFIN_INV_GD,
        CNV_BND_NFIN_NINV_GD,
        SVRN_BMB_US_TRS,
        SVRN_BMB_AS,
        SVRN_BMB_GSE_BND,
        SVRN_BMB_G10_NO_US,
        SVRN_BMB_OTH_SUP_BND,
        SVRN_BMB_US_ST_LCL,
        LOAN_LVRG_LN,
        LOAN_OTH_LN_NO_REPO,
        REPOS,
        ABS_STRUCT_PRD_MBS,
        ABS_STRUCT_PRD_ABCP,
        ABS_STRUCT_PRD_CDO,
        ABS_STRUCT_PRD_OABS,
        ABS_STRUCT_PRD_OSPRD,
        CRD_DER_SNM_CDS,
        CRD_DER_IDX_CDS,
        CRD_DER_EXO_CDS,
        FX_DER_INV,
        FX_DER_HDGE,
        NON_US_CURR_HLDNG,
        INT_DER,
        COMM_DER_CRUD_OIL,
        COMM_DER_NG,
        COMM_DER_GOLD,
        COMM_DER_POW,
        COMM_DER_OTH_COMM,
        COMM_PHY_CRUD_OIL,
        COMM_PHY_NG,
        COMM_PHY_GOLD,
        COMM_PHY_POW,
        COMM_PHY_OTH_COMM,
        OTH_DER,
        PHYS_REAL_EST,
        INV_INT_PVT_FNDS,
        INV_EXT_PVT_FNDS,
        INV_REG_INV_COM,
        CSH_EQ_CD,
        CSH_EQ_CD_OTH_DEP,
        CSH_EQ_MM_FNDS,
        CSH_EQ_OTH_EXCL_GSEC,
        INV_FND_CSHMG_OTH_MM,
        INV_OTH_SUB_ASST_CLS,
        OTHER
    }

    /// <summary>
    /// Liquidity fund position asset classes: every AssetClass.FormPFId of FormPFFundExposureAssetClasses, by member name.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    public enum LiquidityAssetClassCDType
    {
        LST_EQT_FIN,
        LST_EQT_OTH_LST_EQT,
        UNLST_EQT_FIN,
        UNLST_EQT_OTH_UNLST,
        LST_EQT_DER_FIN,
        LST_EQT_DER_OTH_DER,
        DER_EXP_ULST_SEC_FIN,
        DER_EXP_ULST_SEC_OTH,
        CRP_BND_FIN_INV_GD,
        CRP_BND_FIN_NINV_GD,
        CRP_BND_NFIN_INV_GD,
        CRP_BND_NFIN_NINV_GD,
        CNV_BND_FIN_INV_GD,
        CNV_BND_FIN_NINV_GD,
        CNV_BND_NFIN_INV_GD,
        CNV_BND_NFIN_NINV_GD,
        SVRN_BMB_US_TRS,
        SVRN_BMB_AS,
        SVRN_BMB_GSE_BND,
        SVRN_BMB_G10_NO_US,
        SVRN_BMB_OTH_SUP_BND,
        SVRN_BMB_US_ST_LCL,
        LOAN_LVRG_LN,
        LOAN_OTH_LN_NO_REPO,
        REPOS,
        ABS_STRUCT_PRD_MBS,
        ABS_STRUCT_PRD_ABCP,
        ABS_STRUCT_PRD_CDO,
        ABS_STRUCT_PRD_OABS,
        ABS_STRUCT_PRD_OSPRD,
        CRD_DER_SNM_CDS,
        CRD_DER_IDX_CDS,
        CRD_DER_EXO_CDS,
        FX_DER_INV,
        FX_DER_HDGE,
        NON_US_CURR_HLDNG,
        INT_DER,
        COMM_DER_CRUD_OIL,
        COMM_DER_NG,
        COMM_DER_GOLD,
        COMM_DER_POW,
        COMM_DER_OTH_COMM,
        COMM_PHY_CRUD_OIL,
        COMM_PHY_NG,
        COMM_PHY_GOLD,
        COMM_PHY_POW,
        COMM_PHY_OTH_COMM,
        OTH_DER,
        PHYS_REAL_EST,
        INV_INT_PVT_FNDS,
        INV_EXT_PVT_FNDS,
        INV_REG_INV_COM,
        CSH_EQ_CD,
        CSH_EQ_CD_OTH_DEP,
        CSH_EQ_MM_FNDS,
        CSH_EQ_OTH_EXCL_GSEC,
        INV_FND_CSHMG_OTH_MM,
        INV_OTH_SUB_ASST_CLS,
        OTHER
    }
}
