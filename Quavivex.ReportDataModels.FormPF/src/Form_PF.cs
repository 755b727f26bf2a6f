namespace Quavivex.ReportDataModels.FormPF {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PFSection2bItemBHedgeFundExposureTradingPart3Type))]
    public partial class PFSection2aItemAHedgeFundAggregatedAssetsExposurePart3Type {
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType creditDerivativesSingleNameCDSField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType creditDerivativesIndexCDSField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType creditDerivativesExoticCDSField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType foreignExchangeDerivativesInvestmentField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType foreignExchangeDerivativesHedgingField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType nonUSCurrencyHoldingsField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType interestRateDerivativesField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType commoditiesDerivativesCrudeOilField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType commoditiesDerivativesNaturalGasField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType commoditiesDerivativesGoldField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType commoditiesDerivativesPowerField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType commoditiesDerivativesOtherField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType commoditiesPhysicalCrudeOilField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType commoditiesPhysicalNaturalGasField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType commoditiesPhysicalGoldField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType commoditiesPhysicalPowerField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType commoditiesPhysicalOtherField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType otherDerivativesField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType physicalRealEstateField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType investmentsInInternalPrivateFundsField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType investmentsInExternalPrivateFundsField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType investmentsInRegisteredInvestmentCompaniesField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType cashEquivalentsCDField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType cashEquivalentsCDMeasureField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType cashEquivalentsOtherDepositsField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType cashEquivalentsMoneyMarketFundsField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType cashEquivalentsOtherField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType investmentsNonMoneyMarketFundsField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType investmentsOtherSubAssetsField;
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType CreditDerivativesSingleNameCDS {
            get {
                return this.creditDerivativesSingleNameCDSField;
            }
            set {
                this.creditDerivativesSingleNameCDSField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType CreditDerivativesIndexCDS {
            get {
                return this.creditDerivativesIndexCDSField;
            }
            set {
                this.creditDerivativesIndexCDSField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType CreditDerivativesExoticCDS {
            get {
                return this.creditDerivativesExoticCDSField;
            }
            set {
                this.creditDerivativesExoticCDSField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType ForeignExchangeDerivativesInvestment {
            get {
                return this.foreignExchangeDerivativesInvestmentField;
            }
            set {
                this.foreignExchangeDerivativesInvestmentField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType ForeignExchangeDerivativesHedging {
            get {
                return this.foreignExchangeDerivativesHedgingField;
            }
            set {
                this.foreignExchangeDerivativesHedgingField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType NonUSCurrencyHoldings {
            get {
                return this.nonUSCurrencyHoldingsField;
            }
            set {
                this.nonUSCurrencyHoldingsField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType InterestRateDerivatives {
            get {
                return this.interestRateDerivativesField;
            }
            set {
                this.interestRateDerivativesField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType CommoditiesDerivativesCrudeOil {
            get {
                return this.commoditiesDerivativesCrudeOilField;
            }
            set {
                this.commoditiesDerivativesCrudeOilField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType CommoditiesDerivativesNaturalGas {
            get {
                return this.commoditiesDerivativesNaturalGasField;
            }
            set {
                this.commoditiesDerivativesNaturalGasField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType CommoditiesDerivativesGold {
            get {
                return this.commoditiesDerivativesGoldField;
            }
            set {
                this.commoditiesDerivativesGoldField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType CommoditiesDerivativesPower {
            get {
                return this.commoditiesDerivativesPowerField;
            }
            set {
                this.commoditiesDerivativesPowerField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType CommoditiesDerivativesOther {
            get {
                return this.commoditiesDerivativesOtherField;
            }
            set {
                this.commoditiesDerivativesOtherField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType CommoditiesPhysicalCrudeOil {
            get {
                return this.commoditiesPhysicalCrudeOilField;
            }
            set {
                this.commoditiesPhysicalCrudeOilField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType CommoditiesPhysicalNaturalGas {
            get {
                return this.commoditiesPhysicalNaturalGasField;
            }
            set {
                this.commoditiesPhysicalNaturalGasField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType CommoditiesPhysicalGold {
            get {
                return this.commoditiesPhysicalGoldField;
            }
            set {
                this.commoditiesPhysicalGoldField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType CommoditiesPhysicalPower {
            get {
                return this.commoditiesPhysicalPowerField;
            }
            set {
                this.commoditiesPhysicalPowerField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType CommoditiesPhysicalOther {
            get {
                return this.commoditiesPhysicalOtherField;
            }
            set {
                this.commoditiesPhysicalOtherField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType OtherDerivatives {
            get {
                return this.otherDerivativesField;
            }
            set {
                this.otherDerivativesField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType PhysicalRealEstate {
            get {
                return this.physicalRealEstateField;
            }
            set {
                this.physicalRealEstateField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType InvestmentsInInternalPrivateFunds {
            get {
                return this.investmentsInInternalPrivateFundsField;
            }
            set {
                this.investmentsInInternalPrivateFundsField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType InvestmentsInExternalPrivateFunds {
            get {
                return this.investmentsInExternalPrivateFundsField;
            }
            set {
                this.investmentsInExternalPrivateFundsField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType InvestmentsInRegisteredInvestmentCompanies {
            get {
                return this.investmentsInRegisteredInvestmentCompaniesField;
            }
            set {
                this.investmentsInRegisteredInvestmentCompaniesField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType CashEquivalentsCD {
            get {
                return this.cashEquivalentsCDField;
            }
            set {
                this.cashEquivalentsCDField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType CashEquivalentsCDMeasure {
            get {
                return this.cashEquivalentsCDMeasureField;
            }
            set {
                this.cashEquivalentsCDMeasureField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType CashEquivalentsOtherDeposits {
            get {
                return this.cashEquivalentsOtherDepositsField;
            }
            set {
                this.cashEquivalentsOtherDepositsField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType CashEquivalentsMoneyMarketFunds {
            get {
                return this.cashEquivalentsMoneyMarketFundsField;
            }
            set {
                this.cashEquivalentsMoneyMarketFundsField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType CashEquivalentsOther {
            get {
                return this.cashEquivalentsOtherField;
            }
            set {
                this.cashEquivalentsOtherField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType InvestmentsNonMoneyMarketFunds {
            get {
                return this.investmentsNonMoneyMarketFundsField;
            }
            set {
                this.investmentsNonMoneyMarketFundsField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType InvestmentsOtherSubAssets {
            get {
                return this.investmentsOtherSubAssetsField;
            }
            set {
                this.investmentsOtherSubAssetsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType {
        
        private UnsignedDecimalNAExRestricted15p2Type month1LVField;
        
        private UnsignedDecimalNAExRestricted15p2Type month1SVField;
        
        private UnsignedDecimalNAExRestricted15p2Type month2LVField;
        
        private UnsignedDecimalNAExRestricted15p2Type month2SVField;
        
        private UnsignedDecimalNAExRestricted15p2Type month3LVField;
        
        private UnsignedDecimalNAExRestricted15p2Type month3SVField;
        
        public UnsignedDecimalNAExRestricted15p2Type Month1LV {
            get {
                return this.month1LVField;
            }
            set {
                this.month1LVField = value;
            }
        }
        
        public UnsignedDecimalNAExRestricted15p2Type Month1SV {
            get {
                return this.month1SVField;
            }
            set {
                this.month1SVField = value;
            }
        }
        
        public UnsignedDecimalNAExRestricted15p2Type Month2LV {
            get {
                return this.month2LVField;
            }
            set {
                this.month2LVField = value;
            }
        }
        
        public UnsignedDecimalNAExRestricted15p2Type Month2SV {
            get {
                return this.month2SVField;
            }
            set {
                this.month2SVField = value;
            }
        }
        
        public UnsignedDecimalNAExRestricted15p2Type Month3LV {
            get {
                return this.month3LVField;
            }
            set {
                this.month3LVField = value;
            }
        }
        
        public UnsignedDecimalNAExRestricted15p2Type Month3SV {
            get {
                return this.month3SVField;
            }
            set {
                this.month3SVField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UnsignedDecimalNAExRestricted15p2Type {
        
        private string valueField;
        
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType {
        
        private DecimalNAExRestricted15p2RequiredDecimalType month1LVField;
        
        private DecimalNAExRestricted15p2RequiredDecimalType month1SVField;
        
        private DecimalNAExRestricted15p2RequiredDecimalType month2LVField;
        
        private DecimalNAExRestricted15p2RequiredDecimalType month2SVField;
        
        private DecimalNAExRestricted15p2RequiredDecimalType month3LVField;
        
        private DecimalNAExRestricted15p2RequiredDecimalType month3SVField;
        
        private InvestmentGradeMeasureCodeType investmentGradeMeasureCodeField;
        
        private bool investmentGradeMeasureCodeFieldSpecified;
        
        public DecimalNAExRestricted15p2RequiredDecimalType Month1LV {
            get {
                return this.month1LVField;
            }
            set {
                this.month1LVField = value;
            }
        }
        
        public DecimalNAExRestricted15p2RequiredDecimalType Month1SV {
            get {
                return this.month1SVField;
            }
            set {
                this.month1SVField = value;
            }
        }
        
        public DecimalNAExRestricted15p2RequiredDecimalType Month2LV {
            get {
                return this.month2LVField;
            }
            set {
                this.month2LVField = value;
            }
        }
        
        public DecimalNAExRestricted15p2RequiredDecimalType Month2SV {
            get {
                return this.month2SVField;
            }
            set {
                this.month2SVField = value;
            }
        }
        
        public DecimalNAExRestricted15p2RequiredDecimalType Month3LV {
            get {
                return this.month3LVField;
            }
            set {
                this.month3LVField = value;
            }
        }
        
        public DecimalNAExRestricted15p2RequiredDecimalType Month3SV {
            get {
                return this.month3SVField;
            }
            set {
                this.month3SVField = value;
            }
        }
        
        public InvestmentGradeMeasureCodeType InvestmentGradeMeasureCode {
            get {
                return this.investmentGradeMeasureCodeField;
            }
            set {
                this.investmentGradeMeasureCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InvestmentGradeMeasureCodeSpecified {
            get {
                return this.investmentGradeMeasureCodeFieldSpecified;
            }
            set {
                this.investmentGradeMeasureCodeFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DecimalNAExRestricted15p2RequiredDecimalType {
        
        private string valueField;
        
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PFSection2bItemBHedgeFundExposureTradingPart3Type : PFSection2aItemAHedgeFundAggregatedAssetsExposurePart3Type {
        
        private string fundIDField;
        
        public string FundID {
            get {
                return this.fundIDField;
            }
            set {
                this.fundIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PFSection2bItemBHedgeFundExposureTradingPart2Type))]
    public partial class PFSection2aItemAHedgeFundAggregatedAssetsExposurePart2Type {
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType sovereignBondsUSTreasurySecuritiesField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType sovereignBondsUSTreasurySecuritiesMeasureField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType sovereignBondsAgencySecuritiesField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType sovereignBondsAgencySecuritiesMeasureField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType sovereignBondsGSEBondsField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType sovereignBondsGSEBondsMeasureField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType sovereignBondsNonUSG10CountriesField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType sovereignBondsNonUSG10CountriesMeasureField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType sovereignBondsOtherField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType sovereignBondsOtherMeasureField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType municipalBondsUSStateLocalField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType municipalBondsUSStateLocalMeasureField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType loansLeveragedField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType loansLeveragedMeasureField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType loansOtherField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType loansOtherMeasureField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType reposField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType reposMeasureField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType structuredProductsMBSField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType structuredProductsMBSMeasureField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType structuredProductsABCPField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType structuredProductsABCPMeasureField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType structuredProductsCDOCLOField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType structuredProductsCDOCLOMeasureField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType structuredProductsOtherABSField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType structuredProductsOtherABSMeasureField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType structuredProductsOtherField;
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType SovereignBondsUSTreasurySecurities {
            get {
                return this.sovereignBondsUSTreasurySecuritiesField;
            }
            set {
                this.sovereignBondsUSTreasurySecuritiesField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType SovereignBondsUSTreasurySecuritiesMeasure {
            get {
                return this.sovereignBondsUSTreasurySecuritiesMeasureField;
            }
            set {
                this.sovereignBondsUSTreasurySecuritiesMeasureField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType SovereignBondsAgencySecurities {
            get {
                return this.sovereignBondsAgencySecuritiesField;
            }
            set {
                this.sovereignBondsAgencySecuritiesField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType SovereignBondsAgencySecuritiesMeasure {
            get {
                return this.sovereignBondsAgencySecuritiesMeasureField;
            }
            set {
                this.sovereignBondsAgencySecuritiesMeasureField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType SovereignBondsGSEBonds {
            get {
                return this.sovereignBondsGSEBondsField;
            }
            set {
                this.sovereignBondsGSEBondsField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType SovereignBondsGSEBondsMeasure {
            get {
                return this.sovereignBondsGSEBondsMeasureField;
            }
            set {
                this.sovereignBondsGSEBondsMeasureField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType SovereignBondsNonUSG10Countries {
            get {
                return this.sovereignBondsNonUSG10CountriesField;
            }
            set {
                this.sovereignBondsNonUSG10CountriesField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType SovereignBondsNonUSG10CountriesMeasure {
            get {
                return this.sovereignBondsNonUSG10CountriesMeasureField;
            }
            set {
                this.sovereignBondsNonUSG10CountriesMeasureField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType SovereignBondsOther {
            get {
                return this.sovereignBondsOtherField;
            }
            set {
                this.sovereignBondsOtherField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType SovereignBondsOtherMeasure {
            get {
                return this.sovereignBondsOtherMeasureField;
            }
            set {
                this.sovereignBondsOtherMeasureField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType MunicipalBondsUSStateLocal {
            get {
                return this.municipalBondsUSStateLocalField;
            }
            set {
                this.municipalBondsUSStateLocalField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType MunicipalBondsUSStateLocalMeasure {
            get {
                return this.municipalBondsUSStateLocalMeasureField;
            }
            set {
                this.municipalBondsUSStateLocalMeasureField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType LoansLeveraged {
            get {
                return this.loansLeveragedField;
            }
            set {
                this.loansLeveragedField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType LoansLeveragedMeasure {
            get {
                return this.loansLeveragedMeasureField;
            }
            set {
                this.loansLeveragedMeasureField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType LoansOther {
            get {
                return this.loansOtherField;
            }
            set {
                this.loansOtherField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType LoansOtherMeasure {
            get {
                return this.loansOtherMeasureField;
            }
            set {
                this.loansOtherMeasureField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType Repos {
            get {
                return this.reposField;
            }
            set {
                this.reposField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType ReposMeasure {
            get {
                return this.reposMeasureField;
            }
            set {
                this.reposMeasureField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType StructuredProductsMBS {
            get {
                return this.structuredProductsMBSField;
            }
            set {
                this.structuredProductsMBSField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType StructuredProductsMBSMeasure {
            get {
                return this.structuredProductsMBSMeasureField;
            }
            set {
                this.structuredProductsMBSMeasureField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType StructuredProductsABCP {
            get {
                return this.structuredProductsABCPField;
            }
            set {
                this.structuredProductsABCPField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType StructuredProductsABCPMeasure {
            get {
                return this.structuredProductsABCPMeasureField;
            }
            set {
                this.structuredProductsABCPMeasureField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType StructuredProductsCDOCLO {
            get {
                return this.structuredProductsCDOCLOField;
            }
            set {
                this.structuredProductsCDOCLOField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType StructuredProductsCDOCLOMeasure {
            get {
                return this.structuredProductsCDOCLOMeasureField;
            }
            set {
                this.structuredProductsCDOCLOMeasureField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType StructuredProductsOtherABS {
            get {
                return this.structuredProductsOtherABSField;
            }
            set {
                this.structuredProductsOtherABSField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType StructuredProductsOtherABSMeasure {
            get {
                return this.structuredProductsOtherABSMeasureField;
            }
            set {
                this.structuredProductsOtherABSMeasureField = value;
            }
        }
        
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType StructuredProductsOther {
            get {
                return this.structuredProductsOtherField;
            }
            set {
                this.structuredProductsOtherField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PFSection2bItemBHedgeFundExposureTradingPart2Type : PFSection2aItemAHedgeFundAggregatedAssetsExposurePart2Type {
        
        private string fundIDField;
        
        public string FundID {
            get {
                return this.fundIDField;
            }
            set {
                this.fundIDField = value;
            }
        }
    }
}
