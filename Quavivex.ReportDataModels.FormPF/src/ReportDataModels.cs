namespace Quavivex.ReportDataModels.FormPF {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PFSection2bItemDHedgeFundFinancingBorrowingType {
        
        private string fundIDField;
        
        private FinanceBorrowingItem15pType unsecuredBorrowingAmountField;
        
        private FinanceBorrowingItem3pType unsecuredBorrowingUSFinancialInstitutionPercentField;
        
        private FinanceBorrowingItem3pType unsecuredBorrowingNonUSFinancialInstitutionPercentField;
        
        private FinanceBorrowingItem3pType unsecuredBorrowingOtherUSCreditorsPercentField;
        
        private FinanceBorrowingItem3pType unsecuredBorrowingOtherNonUSCreditorsPercentField;
        
        private FinanceBorrowingItem15pType securedBorrowingPrimeBrokerageAmountField;
        
        private FinanceBorrowingItem16pType securedBorrowingPrimeBrokerageCashCollateralAmountField;
        
        private FinanceBorrowingItem16pType securedBorrowingPrimeBrokerageSecuritiesCollateralAmountField;
        
        private FinanceBorrowingItem16pType securedBorrowingPrimeBrokerageOtherCollateralAmountField;
        
        private FinanceBorrowingItem3pType securedBorrowingPrimeBrokerageUSFinancialInstitutionPercentField;
        
        private FinanceBorrowingItem3pType securedBorrowingPrimeBrokerageNonUSFinancialInstitutionPercentField;
        
        private FinanceBorrowingItem3pType securedBorrowingPrimeBrokerageOtherUSCreditorsPercentField;
        
        private FinanceBorrowingItem3pType securedBorrowingPrimeBrokerageOtherNonUSCreditorsPercentField;
        
        private FinanceBorrowingItem15pType securedBorrowingReverseRepoAmountField;
        
        private FinanceBorrowingItem16pType securedBorrowingReverseRepoCashCollateralAmountField;
        
        private FinanceBorrowingItem16pType securedBorrowingReverseRepoSecuritiesCollateralAmountField;
        
        private FinanceBorrowingItem16pType securedBorrowingReverseRepoOtherCollateralAmountField;
        
        private FinanceBorrowingItem3pType securedBorrowingReverseRepoUSFinancialInstitutionPercentField;
        
        private FinanceBorrowingItem3pType securedBorrowingReverseRepoNonUSFinancialInstitutionPercentField;
        
        private FinanceBorrowingItem3pType securedBorrowingReverseRepoOtherUSCreditorsPercentField;
        
        private FinanceBorrowingItem3pType securedBorrowingReverseRepoOtherNonUSCreditorsPercentField;
        
        private FinanceBorrowingItem15pType securedBorrowingOtherAmountField;
        
        private FinanceBorrowingItem16pType securedBorrowingOtherCashCollateralAmountField;
        
        private FinanceBorrowingItem16pType securedBorrowingOtherSecuritiesCollateralAmountField;
        
        private FinanceBorrowingItem16pType securedBorrowingOtherOtherCollateralAmountField;
        
        private FinanceBorrowingItem3pType securedBorrowingOtherUSFinancialInstitutionPercentField;
        
        private FinanceBorrowingItem3pType securedBorrowingOtherNonUSFinancialInstitutionPercentField;
        
        private FinanceBorrowingItem3pType securedBorrowingOtherOtherUSCreditorsPercentField;
        
        private FinanceBorrowingItem3pType securedBorrowingOtherOtherNonUSCreditorsPercentField;
        
        public string FundID {
            get {
                return this.fundIDField;
            }
            set {
                this.fundIDField = value;
            }
        }
        
        public FinanceBorrowingItem15pType UnsecuredBorrowingAmount {
            get {
                return this.unsecuredBorrowingAmountField;
            }
            set {
                this.unsecuredBorrowingAmountField = value;
            }
        }
        
        public FinanceBorrowingItem3pType UnsecuredBorrowingUSFinancialInstitutionPercent {
            get {
                return this.unsecuredBorrowingUSFinancialInstitutionPercentField;
            }
            set {
                this.unsecuredBorrowingUSFinancialInstitutionPercentField = value;
            }
        }
        
        public FinanceBorrowingItem3pType UnsecuredBorrowingNonUSFinancialInstitutionPercent {
            get {
                return this.unsecuredBorrowingNonUSFinancialInstitutionPercentField;
            }
            set {
                this.unsecuredBorrowingNonUSFinancialInstitutionPercentField = value;
            }
        }
        
        public FinanceBorrowingItem3pType UnsecuredBorrowingOtherUSCreditorsPercent {
            get {
                return this.unsecuredBorrowingOtherUSCreditorsPercentField;
            }
            set {
                this.unsecuredBorrowingOtherUSCreditorsPercentField = value;
            }
        }
        
        public FinanceBorrowingItem3pType UnsecuredBorrowingOtherNonUSCreditorsPercent {
            get {
                return this.unsecuredBorrowingOtherNonUSCreditorsPercentField;
            }
            set {
                this.unsecuredBorrowingOtherNonUSCreditorsPercentField = value;
            }
        }
        
        public FinanceBorrowingItem15pType SecuredBorrowingPrimeBrokerageAmount {
            get {
                return this.securedBorrowingPrimeBrokerageAmountField;
            }
            set {
                this.securedBorrowingPrimeBrokerageAmountField = value;
            }
        }
        
        public FinanceBorrowingItem16pType SecuredBorrowingPrimeBrokerageCashCollateralAmount {
            get {
                return this.securedBorrowingPrimeBrokerageCashCollateralAmountField;
            }
            set {
                this.securedBorrowingPrimeBrokerageCashCollateralAmountField = value;
            }
        }
        
        public FinanceBorrowingItem16pType SecuredBorrowingPrimeBrokerageSecuritiesCollateralAmount {
            get {
                return this.securedBorrowingPrimeBrokerageSecuritiesCollateralAmountField;
            }
            set {
                this.securedBorrowingPrimeBrokerageSecuritiesCollateralAmountField = value;
            }
        }
        
        public FinanceBorrowingItem16pType SecuredBorrowingPrimeBrokerageOtherCollateralAmount {
            get {
                return this.securedBorrowingPrimeBrokerageOtherCollateralAmountField;
            }
            set {
                this.securedBorrowingPrimeBrokerageOtherCollateralAmountField = value;
            }
        }
        
        public FinanceBorrowingItem3pType SecuredBorrowingPrimeBrokerageUSFinancialInstitutionPercent {
            get {
                return this.securedBorrowingPrimeBrokerageUSFinancialInstitutionPercentField;
            }
            set {
                this.securedBorrowingPrimeBrokerageUSFinancialInstitutionPercentField = value;
            }
        }
        
        public FinanceBorrowingItem3pType SecuredBorrowingPrimeBrokerageNonUSFinancialInstitutionPercent {
            get {
                return this.securedBorrowingPrimeBrokerageNonUSFinancialInstitutionPercentField;
            }
            set {
                this.securedBorrowingPrimeBrokerageNonUSFinancialInstitutionPercentField = value;
            }
        }
        
        public FinanceBorrowingItem3pType SecuredBorrowingPrimeBrokerageOtherUSCreditorsPercent {
            get {
                return this.securedBorrowingPrimeBrokerageOtherUSCreditorsPercentField;
            }
            set {
                this.securedBorrowingPrimeBrokerageOtherUSCreditorsPercentField = value;
            }
        }
        
        public FinanceBorrowingItem3pType SecuredBorrowingPrimeBrokerageOtherNonUSCreditorsPercent {
            get {
                return this.securedBorrowingPrimeBrokerageOtherNonUSCreditorsPercentField;
            }
            set {
                this.securedBorrowingPrimeBrokerageOtherNonUSCreditorsPercentField = value;
            }
        }
        
        public FinanceBorrowingItem15pType SecuredBorrowingReverseRepoAmount {
            get {
                return this.securedBorrowingReverseRepoAmountField;
            }
            set {
                this.securedBorrowingReverseRepoAmountField = value;
            }
        }
        
        public FinanceBorrowingItem16pType SecuredBorrowingReverseRepoCashCollateralAmount {
            get {
                return this.securedBorrowingReverseRepoCashCollateralAmountField;
            }
            set {
                this.securedBorrowingReverseRepoCashCollateralAmountField = value;
            }
        }
        
        public FinanceBorrowingItem16pType SecuredBorrowingReverseRepoSecuritiesCollateralAmount {
            get {
                return this.securedBorrowingReverseRepoSecuritiesCollateralAmountField;
            }
            set {
                this.securedBorrowingReverseRepoSecuritiesCollateralAmountField = value;
            }
        }
        
        public FinanceBorrowingItem16pType SecuredBorrowingReverseRepoOtherCollateralAmount {
            get {
                return this.securedBorrowingReverseRepoOtherCollateralAmountField;
            }
            set {
                this.securedBorrowingReverseRepoOtherCollateralAmountField = value;
            }
        }
        
        public FinanceBorrowingItem3pType SecuredBorrowingReverseRepoUSFinancialInstitutionPercent {
            get {
                return this.securedBorrowingReverseRepoUSFinancialInstitutionPercentField;
            }
            set {
                this.securedBorrowingReverseRepoUSFinancialInstitutionPercentField = value;
            }
        }
        
        public FinanceBorrowingItem3pType SecuredBorrowingReverseRepoNonUSFinancialInstitutionPercent {
            get {
                return this.securedBorrowingReverseRepoNonUSFinancialInstitutionPercentField;
            }
            set {
                this.securedBorrowingReverseRepoNonUSFinancialInstitutionPercentField = value;
            }
        }
        
        public FinanceBorrowingItem3pType SecuredBorrowingReverseRepoOtherUSCreditorsPercent {
            get {
                return this.securedBorrowingReverseRepoOtherUSCreditorsPercentField;
            }
            set {
                this.securedBorrowingReverseRepoOtherUSCreditorsPercentField = value;
            }
        }
        
        public FinanceBorrowingItem3pType SecuredBorrowingReverseRepoOtherNonUSCreditorsPercent {
            get {
                return this.securedBorrowingReverseRepoOtherNonUSCreditorsPercentField;
            }
            set {
                this.securedBorrowingReverseRepoOtherNonUSCreditorsPercentField = value;
            }
        }
        
        public FinanceBorrowingItem15pType SecuredBorrowingOtherAmount {
            get {
                return this.securedBorrowingOtherAmountField;
            }
            set {
                this.securedBorrowingOtherAmountField = value;
            }
        }
        
        public FinanceBorrowingItem16pType SecuredBorrowingOtherCashCollateralAmount {
            get {
                return this.securedBorrowingOtherCashCollateralAmountField;
            }
            set {
                this.securedBorrowingOtherCashCollateralAmountField = value;
            }
        }
        
        public FinanceBorrowingItem16pType SecuredBorrowingOtherSecuritiesCollateralAmount {
            get {
                return this.securedBorrowingOtherSecuritiesCollateralAmountField;
            }
            set {
                this.securedBorrowingOtherSecuritiesCollateralAmountField = value;
            }
        }
        
        public FinanceBorrowingItem16pType SecuredBorrowingOtherOtherCollateralAmount {
            get {
                return this.securedBorrowingOtherOtherCollateralAmountField;
            }
            set {
                this.securedBorrowingOtherOtherCollateralAmountField = value;
            }
        }
        
        public FinanceBorrowingItem3pType SecuredBorrowingOtherUSFinancialInstitutionPercent {
            get {
                return this.securedBorrowingOtherUSFinancialInstitutionPercentField;
            }
            set {
                this.securedBorrowingOtherUSFinancialInstitutionPercentField = value;
            }
        }
        
        public FinanceBorrowingItem3pType SecuredBorrowingOtherNonUSFinancialInstitutionPercent {
            get {
                return this.securedBorrowingOtherNonUSFinancialInstitutionPercentField;
            }
            set {
                this.securedBorrowingOtherNonUSFinancialInstitutionPercentField = value;
            }
        }
        
        public FinanceBorrowingItem3pType SecuredBorrowingOtherOtherUSCreditorsPercent {
            get {
                return this.securedBorrowingOtherOtherUSCreditorsPercentField;
            }
            set {
                this.securedBorrowingOtherOtherUSCreditorsPercentField = value;
            }
        }
        
        public FinanceBorrowingItem3pType SecuredBorrowingOtherOtherNonUSCreditorsPercent {
            get {
                return this.securedBorrowingOtherOtherNonUSCreditorsPercentField;
            }
            set {
                this.securedBorrowingOtherOtherNonUSCreditorsPercentField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PFSection2bItemCHedgeFundDefaultRatesCDSMarketFactorEffectType {
        
        private long marketFactorLongEffectPctField;
        
        private bool marketFactorLongEffectPctFieldSpecified;
        
        private long marketFactorShortEffectPctField;
        
        private bool marketFactorShortEffectPctFieldSpecified;
        
        private HedgeFundDefaultRatesCDSMarketFactorChangeCodeType marketFactorEffectChangeCDField;
        
        private bool marketFactorEffectChangeCDFieldSpecified;
        
        public long MarketFactorLongEffectPct {
            get {
                return this.marketFactorLongEffectPctField;
            }
            set {
                this.marketFactorLongEffectPctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MarketFactorLongEffectPctSpecified {
            get {
                return this.marketFactorLongEffectPctFieldSpecified;
            }
            set {
                this.marketFactorLongEffectPctFieldSpecified = value;
            }
        }
        
        public long MarketFactorShortEffectPct {
            get {
                return this.marketFactorShortEffectPctField;
            }
            set {
                this.marketFactorShortEffectPctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MarketFactorShortEffectPctSpecified {
            get {
                return this.marketFactorShortEffectPctFieldSpecified;
            }
            set {
                this.marketFactorShortEffectPctFieldSpecified = value;
            }
        }
        
        public HedgeFundDefaultRatesCDSMarketFactorChangeCodeType MarketFactorEffectChangeCD {
            get {
                return this.marketFactorEffectChangeCDField;
            }
            set {
                this.marketFactorEffectChangeCDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MarketFactorEffectChangeCDSpecified {
            get {
                return this.marketFactorEffectChangeCDFieldSpecified;
            }
            set {
                this.marketFactorEffectChangeCDFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PFSection2bItemCHedgeFundDefaultRatesCDSMarketFactorsType {
        
        private HedgeFundMarketFactorRelevanceType relevanceTypeCDField;
        
        private PFSection2bItemCHedgeFundDefaultRatesCDSMarketFactorEffectType[] hedgeFundMarketFactorEffectsField;
        
        public HedgeFundMarketFactorRelevanceType RelevanceTypeCD {
            get {
                return this.relevanceTypeCDField;
            }
            set {
                this.relevanceTypeCDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("HedgeFundMarketFactorEffect", IsNullable=false)]
        public PFSection2bItemCHedgeFundDefaultRatesCDSMarketFactorEffectType[] HedgeFundMarketFactorEffects {
            get {
                return this.hedgeFundMarketFactorEffectsField;
            }
            set {
                this.hedgeFundMarketFactorEffectsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PFSection2bItemCHedgeFundDefaultRatesABSMarketFactorEffectType {
        
        private long marketFactorLongEffectPctField;
        
        private bool marketFactorLongEffectPctFieldSpecified;
        
        private long marketFactorShortEffectPctField;
        
        private bool marketFactorShortEffectPctFieldSpecified;
        
        private HedgeFundDefaultRatesABSMarketFactorChangeCodeType marketFactorEffectChangeCDField;
        
        private bool marketFactorEffectChangeCDFieldSpecified;
        
        public long MarketFactorLongEffectPct {
            get {
                return this.marketFactorLongEffectPctField;
            }
            set {
                this.marketFactorLongEffectPctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MarketFactorLongEffectPctSpecified {
            get {
                return this.marketFactorLongEffectPctFieldSpecified;
            }
            set {
                this.marketFactorLongEffectPctFieldSpecified = value;
            }
        }
        
        public long MarketFactorShortEffectPct {
            get {
                return this.marketFactorShortEffectPctField;
            }
            set {
                this.marketFactorShortEffectPctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MarketFactorShortEffectPctSpecified {
            get {
                return this.marketFactorShortEffectPctFieldSpecified;
            }
            set {
                this.marketFactorShortEffectPctFieldSpecified = value;
            }
        }
        
        public HedgeFundDefaultRatesABSMarketFactorChangeCodeType MarketFactorEffectChangeCD {
            get {
                return this.marketFactorEffectChangeCDField;
            }
            set {
                this.marketFactorEffectChangeCDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MarketFactorEffectChangeCDSpecified {
            get {
                return this.marketFactorEffectChangeCDFieldSpecified;
            }
            set {
                this.marketFactorEffectChangeCDFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PFSection2bItemCHedgeFundDefaultRatesABSMarketFactorsType {
        
        private HedgeFundMarketFactorRelevanceType relevanceTypeCDField;
        
        private PFSection2bItemCHedgeFundDefaultRatesABSMarketFactorEffectType[] hedgeFundMarketFactorEffectsField;
        
        public HedgeFundMarketFactorRelevanceType RelevanceTypeCD {
            get {
                return this.relevanceTypeCDField;
            }
            set {
                this.relevanceTypeCDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("HedgeFundMarketFactorEffect", IsNullable=false)]
        public PFSection2bItemCHedgeFundDefaultRatesABSMarketFactorEffectType[] HedgeFundMarketFactorEffects {
            get {
                return this.hedgeFundMarketFactorEffectsField;
            }
            set {
                this.hedgeFundMarketFactorEffectsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PFSection2bItemCHedgeFundOptionImpliedVolatilitiesMarketFactorEffectType {
        
        private long marketFactorLongEffectPctField;
        
        private bool marketFactorLongEffectPctFieldSpecified;
        
        private long marketFactorShortEffectPctField;
        
        private bool marketFactorShortEffectPctFieldSpecified;
        
        private HedgeFundOptionImpliedVolatilitiesMarketFactorChangeCodeType marketFactorEffectChangeCDField;
        
        private bool marketFactorEffectChangeCDFieldSpecified;
        
        public long MarketFactorLongEffectPct {
            get {
                return this.marketFactorLongEffectPctField;
            }
            set {
                this.marketFactorLongEffectPctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MarketFactorLongEffectPctSpecified {
            get {
                return this.marketFactorLongEffectPctFieldSpecified;
            }
            set {
                this.marketFactorLongEffectPctFieldSpecified = value;
            }
        }
        
        public long MarketFactorShortEffectPct {
            get {
                return this.marketFactorShortEffectPctField;
            }
            set {
                this.marketFactorShortEffectPctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MarketFactorShortEffectPctSpecified {
            get {
                return this.marketFactorShortEffectPctFieldSpecified;
            }
            set {
                this.marketFactorShortEffectPctFieldSpecified = value;
            }
        }
        
        public HedgeFundOptionImpliedVolatilitiesMarketFactorChangeCodeType MarketFactorEffectChangeCD {
            get {
                return this.marketFactorEffectChangeCDField;
            }
            set {
                this.marketFactorEffectChangeCDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MarketFactorEffectChangeCDSpecified {
            get {
                return this.marketFactorEffectChangeCDFieldSpecified;
            }
            set {
                this.marketFactorEffectChangeCDFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PFSection2bItemCHedgeFundOptionImpliedVolatilitiesMarketFactorsType {
        
        private HedgeFundMarketFactorRelevanceType relevanceTypeCDField;
        
        private PFSection2bItemCHedgeFundOptionImpliedVolatilitiesMarketFactorEffectType[] hedgeFundMarketFactorEffectsField;
        
        public HedgeFundMarketFactorRelevanceType RelevanceTypeCD {
            get {
                return this.relevanceTypeCDField;
            }
            set {
                this.relevanceTypeCDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("HedgeFundMarketFactorEffect", IsNullable=false)]
        public PFSection2bItemCHedgeFundOptionImpliedVolatilitiesMarketFactorEffectType[] HedgeFundMarketFactorEffects {
            get {
                return this.hedgeFundMarketFactorEffectsField;
            }
            set {
                this.hedgeFundMarketFactorEffectsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PFSection2bItemCHedgeFundCommodityPricesMarketFactorEffectType {
        
        private long marketFactorLongEffectPctField;
        
        private bool marketFactorLongEffectPctFieldSpecified;
        
        private long marketFactorShortEffectPctField;
        
        private bool marketFactorShortEffectPctFieldSpecified;
        
        private HedgeFundCommodityPricesMarketFactorChangeCodeType marketFactorEffectChangeCDField;
        
        private bool marketFactorEffectChangeCDFieldSpecified;
        
        public long MarketFactorLongEffectPct {
            get {
                return this.marketFactorLongEffectPctField;
            }
            set {
                this.marketFactorLongEffectPctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MarketFactorLongEffectPctSpecified {
            get {
                return this.marketFactorLongEffectPctFieldSpecified;
            }
            set {
                this.marketFactorLongEffectPctFieldSpecified = value;
            }
        }
        
        public long MarketFactorShortEffectPct {
            get {
                return this.marketFactorShortEffectPctField;
            }
            set {
                this.marketFactorShortEffectPctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MarketFactorShortEffectPctSpecified {
            get {
                return this.marketFactorShortEffectPctFieldSpecified;
            }
            set {
                this.marketFactorShortEffectPctFieldSpecified = value;
            }
        }
        
        public HedgeFundCommodityPricesMarketFactorChangeCodeType MarketFactorEffectChangeCD {
            get {
                return this.marketFactorEffectChangeCDField;
            }
            set {
                this.marketFactorEffectChangeCDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MarketFactorEffectChangeCDSpecified {
            get {
                return this.marketFactorEffectChangeCDFieldSpecified;
            }
            set {
                this.marketFactorEffectChangeCDFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PFSection2bItemCHedgeFundCommodityPricesMarketFactorsType {
        
        private HedgeFundMarketFactorRelevanceType relevanceTypeCDField;
        
        private PFSection2bItemCHedgeFundCommodityPricesMarketFactorEffectType[] hedgeFundMarketFactorEffectsField;
        
        public HedgeFundMarketFactorRelevanceType RelevanceTypeCD {
            get {
                return this.relevanceTypeCDField;
            }
            set {
                this.relevanceTypeCDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("HedgeFundMarketFactorEffect", IsNullable=false)]
        public PFSection2bItemCHedgeFundCommodityPricesMarketFactorEffectType[] HedgeFundMarketFactorEffects {
            get {
                return this.hedgeFundMarketFactorEffectsField;
            }
            set {
                this.hedgeFundMarketFactorEffectsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PFSection2bItemCHedgeFundCurrencyRatesMarketFactorEffectType {
        
        private long marketFactorLongEffectPctField;
        
        private bool marketFactorLongEffectPctFieldSpecified;
        
        private long marketFactorShortEffectPctField;
        
        private bool marketFactorShortEffectPctFieldSpecified;
        
        private HedgeFundCurrencyRatesMarketFactorChangeCodeType marketFactorEffectChangeCDField;
        
        private bool marketFactorEffectChangeCDFieldSpecified;
        
        public long MarketFactorLongEffectPct {
            get {
                return this.marketFactorLongEffectPctField;
            }
            set {
                this.marketFactorLongEffectPctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MarketFactorLongEffectPctSpecified {
            get {
                return this.marketFactorLongEffectPctFieldSpecified;
            }
            set {
                this.marketFactorLongEffectPctFieldSpecified = value;
            }
        }
        
        public long MarketFactorShortEffectPct {
            get {
                return this.marketFactorShortEffectPctField;
            }
            set {
                this.marketFactorShortEffectPctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MarketFactorShortEffectPctSpecified {
            get {
                return this.marketFactorShortEffectPctFieldSpecified;
            }
            set {
                this.marketFactorShortEffectPctFieldSpecified = value;
            }
        }
        
        public HedgeFundCurrencyRatesMarketFactorChangeCodeType MarketFactorEffectChangeCD {
            get {
                return this.marketFactorEffectChangeCDField;
            }
            set {
                this.marketFactorEffectChangeCDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MarketFactorEffectChangeCDSpecified {
            get {
                return this.marketFactorEffectChangeCDFieldSpecified;
            }
            set {
                this.marketFactorEffectChangeCDFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PFSection2bItemCHedgeFundCurrencyRatesMarketFactorsType {
        
        private HedgeFundMarketFactorRelevanceType relevanceTypeCDField;
        
        private PFSection2bItemCHedgeFundCurrencyRatesMarketFactorEffectType[] hedgeFundMarketFactorEffectsField;
        
        public HedgeFundMarketFactorRelevanceType RelevanceTypeCD {
            get {
                return this.relevanceTypeCDField;
            }
            set {
                this.relevanceTypeCDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("HedgeFundMarketFactorEffect", IsNullable=false)]
        public PFSection2bItemCHedgeFundCurrencyRatesMarketFactorEffectType[] HedgeFundMarketFactorEffects {
            get {
                return this.hedgeFundMarketFactorEffectsField;
            }
            set {
                this.hedgeFundMarketFactorEffectsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PFSection2bItemCHedgeFundCreditSpreadsMarketFactorEffectType {
        
        private long marketFactorLongEffectPctField;
        
        private bool marketFactorLongEffectPctFieldSpecified;
        
        private long marketFactorShortEffectPctField;
        
        private bool marketFactorShortEffectPctFieldSpecified;
        
        private HedgeFundCreditSpreadsMarketFactorChangeCodeType marketFactorEffectChangeCDField;
        
        private bool marketFactorEffectChangeCDFieldSpecified;
        
        public long MarketFactorLongEffectPct {
            get {
                return this.marketFactorLongEffectPctField;
            }
            set {
                this.marketFactorLongEffectPctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MarketFactorLongEffectPctSpecified {
            get {
                return this.marketFactorLongEffectPctFieldSpecified;
            }
            set {
                this.marketFactorLongEffectPctFieldSpecified = value;
            }
        }
        
        public long MarketFactorShortEffectPct {
            get {
                return this.marketFactorShortEffectPctField;
            }
            set {
                this.marketFactorShortEffectPctField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MarketFactorShortEffectPctSpecified {
            get {
                return this.marketFactorShortEffectPctFieldSpecified;
            }
            set {
                this.marketFactorShortEffectPctFieldSpecified = value;
            }
        }
        
        public HedgeFundCreditSpreadsMarketFactorChangeCodeType MarketFactorEffectChangeCD {
            get {
                return this.marketFactorEffectChangeCDField;
            }
            set {
                this.marketFactorEffectChangeCDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MarketFactorEffectChangeCDSpecified {
            get {
                return this.marketFactorEffectChangeCDFieldSpecified;
            }
            set {
                this.marketFactorEffectChangeCDFieldSpecified = value;
            }
        }
    }
}
