namespace Quavivex.ReportDataModels.FormPF {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PFSection2bItemBHedgeFundExposureTradingPart1Type))]
    public class PFSection2aItemAHedgeFundAggregatedAssetsExposurePart1Type {
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType listedEquityIssuedByFinancialInstitutionsField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType listedEquityOtherListedEquityField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType unlistedEquityIssuedByFinancialInstitutionsField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType unlistedEquityOtherUnlistedEquityField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType listedEquityDerivativesRelatedToFinancialInstitutionsField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType listedEquityDerivativesOtherListedEquityDerivativesField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType derivativeExposuresToUnlistedEquitiesRelatedToFinancialInstitutionsField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType derivativeExposuresToUnlistedEquitiesOtherDerivativeExposuresToUnlistedEquitiesField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType corporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGradeField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType corporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGradeMeasureField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType corporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGradeField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType corporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGradeMeasureField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType corporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGradeField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType corporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGradeMeasureField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType corporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGradeField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType corporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGradeMeasureField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType convertibleBondsIssuedByFinancialInstitutionsInvestmentGradeField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType convertibleBondsIssuedByFinancialInstitutionsInvestmentGradeMeasureField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType convertibleBondsIssuedByFinancialInstitutionsNonInvestmentGradeField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType convertibleBondsIssuedByFinancialInstitutionsNonInvestmentGradeMeasureField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType convertibleBondsNotIssuedByFinancialInstitutionsInvestmentGradeField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType convertibleBondsNotIssuedByFinancialInstitutionsInvestmentGradeMeasureField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType convertibleBondsNotIssuedByFinancialInstitutionsNonInvestmentGradeField;
        
        private PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType convertibleBondsNotIssuedByFinancialInstitutionsNonInvestmentGradeMeasureField;
        
        /// <remarks/>
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType ListedEquityIssuedByFinancialInstitutions {
            get {
                return this.listedEquityIssuedByFinancialInstitutionsField;
            }
            set {
                this.listedEquityIssuedByFinancialInstitutionsField = value;
            }
        }
        
        /// <remarks/>
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType ListedEquityOtherListedEquity {
            get {
                return this.listedEquityOtherListedEquityField;
            }
            set {
                this.listedEquityOtherListedEquityField = value;
            }
        }
        
        /// <remarks/>
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType UnlistedEquityIssuedByFinancialInstitutions {
            get {
                return this.unlistedEquityIssuedByFinancialInstitutionsField;
            }
            set {
                this.unlistedEquityIssuedByFinancialInstitutionsField = value;
            }
        }
        
        /// <remarks/>
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType UnlistedEquityOtherUnlistedEquity {
            get {
                return this.unlistedEquityOtherUnlistedEquityField;
            }
            set {
                this.unlistedEquityOtherUnlistedEquityField = value;
            }
        }
        
        /// <remarks/>
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType ListedEquityDerivativesRelatedToFinancialInstitutions {
            get {
                return this.listedEquityDerivativesRelatedToFinancialInstitutionsField;
            }
            set {
                this.listedEquityDerivativesRelatedToFinancialInstitutionsField = value;
            }
        }
        
        /// <remarks/>
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType ListedEquityDerivativesOtherListedEquityDerivatives {
            get {
                return this.listedEquityDerivativesOtherListedEquityDerivativesField;
            }
            set {
                this.listedEquityDerivativesOtherListedEquityDerivativesField = value;
            }
        }
        
        /// <remarks/>
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType DerivativeExposuresToUnlistedEquitiesRelatedToFinancialInstitutions {
            get {
                return this.derivativeExposuresToUnlistedEquitiesRelatedToFinancialInstitutionsField;
            }
            set {
                this.derivativeExposuresToUnlistedEquitiesRelatedToFinancialInstitutionsField = value;
            }
        }
        
        /// <remarks/>
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType DerivativeExposuresToUnlistedEquitiesOtherDerivativeExposuresToUnlistedEquities {
            get {
                return this.derivativeExposuresToUnlistedEquitiesOtherDerivativeExposuresToUnlistedEquitiesField;
            }
            set {
                this.derivativeExposuresToUnlistedEquitiesOtherDerivativeExposuresToUnlistedEquitiesField = value;
            }
        }
        
        /// <remarks/>
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade {
            get {
                return this.corporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGradeField;
            }
            set {
                this.corporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGradeField = value;
            }
        }
        
        /// <remarks/>
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGradeMeasure {
            get {
                return this.corporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGradeMeasureField;
            }
            set {
                this.corporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGradeMeasureField = value;
            }
        }
        
        /// <remarks/>
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade {
            get {
                return this.corporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGradeField;
            }
            set {
                this.corporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGradeField = value;
            }
        }
        
        /// <remarks/>
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType CorporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGradeMeasure {
            get {
                return this.corporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGradeMeasureField;
            }
            set {
                this.corporateBondsIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGradeMeasureField = value;
            }
        }
        
        /// <remarks/>
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGrade {
            get {
                return this.corporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGradeField;
            }
            set {
                this.corporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGradeField = value;
            }
        }
        
        /// <remarks/>
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGradeMeasure {
            get {
                return this.corporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGradeMeasureField;
            }
            set {
                this.corporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsInvestmentGradeMeasureField = value;
            }
        }
        
        /// <remarks/>
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGrade {
            get {
                return this.corporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGradeField;
            }
            set {
                this.corporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGradeField = value;
            }
        }
        
        /// <remarks/>
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType CorporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGradeMeasure {
            get {
                return this.corporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGradeMeasureField;
            }
            set {
                this.corporateBondsNotIssuedByFinancialInstitutionsOtherThanConvertibleBondsNonInvestmentGradeMeasureField = value;
            }
        }
        
        /// <remarks/>
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType ConvertibleBondsIssuedByFinancialInstitutionsInvestmentGrade {
            get {
                return this.convertibleBondsIssuedByFinancialInstitutionsInvestmentGradeField;
            }
            set {
                this.convertibleBondsIssuedByFinancialInstitutionsInvestmentGradeField = value;
            }
        }
        
        /// <remarks/>
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType ConvertibleBondsIssuedByFinancialInstitutionsInvestmentGradeMeasure {
            get {
                return this.convertibleBondsIssuedByFinancialInstitutionsInvestmentGradeMeasureField;
            }
            set {
                this.convertibleBondsIssuedByFinancialInstitutionsInvestmentGradeMeasureField = value;
            }
        }
        
        /// <remarks/>
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType ConvertibleBondsIssuedByFinancialInstitutionsNonInvestmentGrade {
            get {
                return this.convertibleBondsIssuedByFinancialInstitutionsNonInvestmentGradeField;
            }
            set {
                this.convertibleBondsIssuedByFinancialInstitutionsNonInvestmentGradeField = value;
            }
        }
        
        /// <remarks/>
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType ConvertibleBondsIssuedByFinancialInstitutionsNonInvestmentGradeMeasure {
            get {
                return this.convertibleBondsIssuedByFinancialInstitutionsNonInvestmentGradeMeasureField;
            }
            set {
                this.convertibleBondsIssuedByFinancialInstitutionsNonInvestmentGradeMeasureField = value;
            }
        }
        
        /// <remarks/>
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType ConvertibleBondsNotIssuedByFinancialInstitutionsInvestmentGrade {
            get {
                return this.convertibleBondsNotIssuedByFinancialInstitutionsInvestmentGradeField;
            }
            set {
                this.convertibleBondsNotIssuedByFinancialInstitutionsInvestmentGradeField = value;
            }
        }
        
        /// <remarks/>
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType ConvertibleBondsNotIssuedByFinancialInstitutionsInvestmentGradeMeasure {
            get {
                return this.convertibleBondsNotIssuedByFinancialInstitutionsInvestmentGradeMeasureField;
            }
            set {
                this.convertibleBondsNotIssuedByFinancialInstitutionsInvestmentGradeMeasureField = value;
            }
        }
        
        /// <remarks/>
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType ConvertibleBondsNotIssuedByFinancialInstitutionsNonInvestmentGrade {
            get {
                return this.convertibleBondsNotIssuedByFinancialInstitutionsNonInvestmentGradeField;
            }
            set {
                this.convertibleBondsNotIssuedByFinancialInstitutionsNonInvestmentGradeField = value;
            }
        }
        
        /// <remarks/>
        public PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType ConvertibleBondsNotIssuedByFinancialInstitutionsNonInvestmentGradeMeasure {
            get {
                return this.convertibleBondsNotIssuedByFinancialInstitutionsNonInvestmentGradeMeasureField;
            }
            set {
                this.convertibleBondsNotIssuedByFinancialInstitutionsNonInvestmentGradeMeasureField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]

    public class PFSection2bItemBHedgeFundExposureTradingPart1Type : PFSection2aItemAHedgeFundAggregatedAssetsExposurePart1Type {
        
        private string fundIDField;
        
        /// <remarks/>
        public string FundID {
            get {
                return this.fundIDField;
            }
            set {
                this.fundIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]

    public class PFSection1cItemBHedgeFundInfoCounterPartyPercentType {
        
        private PFSection1cItemBHedgeFundInfoCounterPartyPercentTypeCounterpartyType counterpartyTypeField;
        
        private string counterpartyLegalNameField;
        
        private MajorFinInstType counterpartyAffiliatedInstitutionCodeField;
        
        private string counterpartyAffiliatedInstitutionOtherNameField;
        
        private UnsignedDecimalNAExRestricted15p0Type counterpartyExposureField;
        
        private PFSection2bItemBCounterPartyQ36Q37Type section2bItemBCounterPartyQ36Q37Field;
        
        public PFSection1cItemBHedgeFundInfoCounterPartyPercentType() {
            this.counterpartyTypeField = PFSection1cItemBHedgeFundInfoCounterPartyPercentTypeCounterpartyType.Percent;
        }
        
        /// <remarks/>

        public PFSection1cItemBHedgeFundInfoCounterPartyPercentTypeCounterpartyType CounterpartyType {
            get {
                return this.counterpartyTypeField;
            }
            set {
                this.counterpartyTypeField = value;
            }
        }
        
        /// <remarks/>
        public string CounterpartyLegalName {
            get {
                return this.counterpartyLegalNameField;
            }
            set {
                this.counterpartyLegalNameField = value;
            }
        }
        
        /// <remarks/>
        public MajorFinInstType CounterpartyAffiliatedInstitutionCode {
            get {
                return this.counterpartyAffiliatedInstitutionCodeField;
            }
            set {
                this.counterpartyAffiliatedInstitutionCodeField = value;
            }
        }
        
        /// <remarks/>
        public string CounterpartyAffiliatedInstitutionOtherName {
            get {
                return this.counterpartyAffiliatedInstitutionOtherNameField;
            }
            set {
                this.counterpartyAffiliatedInstitutionOtherNameField = value;
            }
        }
        
        /// <remarks/>
        public UnsignedDecimalNAExRestricted15p0Type CounterpartyExposure {
            get {
                return this.counterpartyExposureField;
            }
            set {
                this.counterpartyExposureField = value;
            }
        }
        
        /// <remarks/>
        public PFSection2bItemBCounterPartyQ36Q37Type Section2bItemBCounterPartyQ36Q37 {
            get {
                return this.section2bItemBCounterPartyQ36Q37Field;
            }
            set {
                this.section2bItemBCounterPartyQ36Q37Field = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PFSection2bItemBCounterPartyQ36Q37Type {
        
        private long counterpartyCollateralCashField;
        
        private bool counterpartyCollateralCashFieldSpecified;
        
        private long counterpartyCollateralSecuritiesField;
        
        private bool counterpartyCollateralSecuritiesFieldSpecified;
        
        private long counterpartyCollateralPostedField;
        
        private bool counterpartyCollateralPostedFieldSpecified;
        
        /// <remarks/>
        public long CounterpartyCollateralCash {
            get {
                return this.counterpartyCollateralCashField;
            }
            set {
                this.counterpartyCollateralCashField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CounterpartyCollateralCashSpecified {
            get {
                return this.counterpartyCollateralCashFieldSpecified;
            }
            set {
                this.counterpartyCollateralCashFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long CounterpartyCollateralSecurities {
            get {
                return this.counterpartyCollateralSecuritiesField;
            }
            set {
                this.counterpartyCollateralSecuritiesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CounterpartyCollateralSecuritiesSpecified {
            get {
                return this.counterpartyCollateralSecuritiesFieldSpecified;
            }
            set {
                this.counterpartyCollateralSecuritiesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public long CounterpartyCollateralPosted {
            get {
                return this.counterpartyCollateralPostedField;
            }
            set {
                this.counterpartyCollateralPostedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CounterpartyCollateralPostedSpecified {
            get {
                return this.counterpartyCollateralPostedFieldSpecified;
            }
            set {
                this.counterpartyCollateralPostedFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]

    public class PFSection1cItemBHedgeFundInfoCounterPartyDollarType {
        
        private PFSection1cItemBHedgeFundInfoCounterPartyDollarTypeCounterpartyType counterpartyTypeField;
        
        private string counterpartyLegalNameField;
        
        private MajorFinInstType counterpartyAffiliatedInstitutionCodeField;
        
        private string counterpartyAffiliatedInstitutionOtherNameField;
        
        private PositiveDecimalNAExRestricted15p0Type counterpartyExposureField;
        
        private PFSection2bItemBCounterPartyQ36Q37Type section2bItemBCounterPartyQ36Q37Field;
        
        public PFSection1cItemBHedgeFundInfoCounterPartyDollarType() {
            this.counterpartyTypeField = PFSection1cItemBHedgeFundInfoCounterPartyDollarTypeCounterpartyType.Dollar;
        }
        
        /// <remarks/>

        public PFSection1cItemBHedgeFundInfoCounterPartyDollarTypeCounterpartyType CounterpartyType {
            get {
                return this.counterpartyTypeField;
            }
            set {
                this.counterpartyTypeField = value;
            }
        }
        
        /// <remarks/>
        public string CounterpartyLegalName {
            get {
                return this.counterpartyLegalNameField;
            }
            set {
                this.counterpartyLegalNameField = value;
            }
        }
        
        /// <remarks/>
        public MajorFinInstType CounterpartyAffiliatedInstitutionCode {
            get {
                return this.counterpartyAffiliatedInstitutionCodeField;
            }
            set {
                this.counterpartyAffiliatedInstitutionCodeField = value;
            }
        }
        
        /// <remarks/>
        public string CounterpartyAffiliatedInstitutionOtherName {
            get {
                return this.counterpartyAffiliatedInstitutionOtherNameField;
            }
            set {
                this.counterpartyAffiliatedInstitutionOtherNameField = value;
            }
        }
        
        /// <remarks/>
        public PositiveDecimalNAExRestricted15p0Type CounterpartyExposure {
            get {
                return this.counterpartyExposureField;
            }
            set {
                this.counterpartyExposureField = value;
            }
        }
        
        /// <remarks/>
        public PFSection2bItemBCounterPartyQ36Q37Type Section2bItemBCounterPartyQ36Q37 {
            get {
                return this.section2bItemBCounterPartyQ36Q37Field;
            }
            set {
                this.section2bItemBCounterPartyQ36Q37Field = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PFSection1cItemBHedgeFundInfoStrategyType {
        
        private StrategyNameType strategyTypeField;
        
        private bool strategyCheckedField;
        
        private decimal strategyNAVPercentField;
        
        private decimal strategyCapitalPercentField;
        
        private bool strategyCapitalPercentFieldSpecified;
        
        private string strategyOtherDescriptionField;
        
        /// <remarks/>
        public StrategyNameType StrategyType {
            get {
                return this.strategyTypeField;
            }
            set {
                this.strategyTypeField = value;
            }
        }
        
        /// <remarks/>
        public bool StrategyChecked {
            get {
                return this.strategyCheckedField;
            }
            set {
                this.strategyCheckedField = value;
            }
        }
        
        /// <remarks/>
        public decimal StrategyNAVPercent {
            get {
                return this.strategyNAVPercentField;
            }
            set {
                this.strategyNAVPercentField = value;
            }
        }
        
        /// <remarks/>
        public decimal StrategyCapitalPercent {
            get {
                return this.strategyCapitalPercentField;
            }
            set {
                this.strategyCapitalPercentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StrategyCapitalPercentSpecified {
            get {
                return this.strategyCapitalPercentFieldSpecified;
            }
            set {
                this.strategyCapitalPercentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string StrategyOtherDescription {
            get {
                return this.strategyOtherDescriptionField;
            }
            set {
                this.strategyOtherDescriptionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PercentNAType {
        
        private string valueField;
        
        /// <remarks/>
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PFSection1cItemBHedgeFundInfoType {
        
        private string fundIDField;
        
        private TradingStrategyType strategyTypeSMField;
        
        private bool strategyTypeSMFieldSpecified;
        
        private HighFreqTradingStrategyType strategyHighFrequencyTradingPercentField;
        
        private bool strategyHighFrequencyTradingPercentFieldSpecified;
        
        private PercentNAType securitiesTradedOTCPercentField;
        
        private PercentNAType securitiesTradedExchangePercentField;
        
        private PercentNAType derivativesTradedOTCPercentField;
        
        private PercentNAType derivativesTradedExchangePercentField;
        
        private PercentNAType derivativesTradedCCPClearedPercentField;
        
        private PercentNAType derivativesTradedNotCCPClearedPercentField;
        
        private PercentNAType repoTradedCCPClearedPercentField;
        
        private PercentNAType repoTradedNotCCPClearedPercentField;
        
        private PercentNAType repoTradedTriPartyRepoPercentField;
        
        private decimal otherTransactionPercentField;
        
        private bool otherTransactionPercentFieldSpecified;
        
        private PFSection1cItemBHedgeFundInfoStrategyType[] strategiesField;
        
        private PFSection1cItemBHedgeFundInfoCounterPartyDollarType[] counterPartiesDollarField;
        
        private PFSection1cItemBHedgeFundInfoCounterPartyPercentType[] counterPartiesPercentField;
        
        /// <remarks/>
        public string FundID {
            get {
                return this.fundIDField;
            }
            set {
                this.fundIDField = value;
            }
        }
        
        /// <remarks/>
        public TradingStrategyType StrategyTypeSM {
            get {
                return this.strategyTypeSMField;
            }
            set {
                this.strategyTypeSMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StrategyTypeSMSpecified {
            get {
                return this.strategyTypeSMFieldSpecified;
            }
            set {
                this.strategyTypeSMFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public HighFreqTradingStrategyType StrategyHighFrequencyTradingPercent {
            get {
                return this.strategyHighFrequencyTradingPercentField;
            }
            set {
                this.strategyHighFrequencyTradingPercentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StrategyHighFrequencyTradingPercentSpecified {
            get {
                return this.strategyHighFrequencyTradingPercentFieldSpecified;
            }
            set {
                this.strategyHighFrequencyTradingPercentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public PercentNAType SecuritiesTradedOTCPercent {
            get {
                return this.securitiesTradedOTCPercentField;
            }
            set {
                this.securitiesTradedOTCPercentField = value;
            }
        }
        
        /// <remarks/>
        public PercentNAType SecuritiesTradedExchangePercent {
            get {
                return this.securitiesTradedExchangePercentField;
            }
            set {
                this.securitiesTradedExchangePercentField = value;
            }
        }
        
        /// <remarks/>
        public PercentNAType DerivativesTradedOTCPercent {
            get {
                return this.derivativesTradedOTCPercentField;
            }
            set {
                this.derivativesTradedOTCPercentField = value;
            }
        }
        
        /// <remarks/>
        public PercentNAType DerivativesTradedExchangePercent {
            get {
                return this.derivativesTradedExchangePercentField;
            }
            set {
                this.derivativesTradedExchangePercentField = value;
            }
        }
        
        /// <remarks/>
        public PercentNAType DerivativesTradedCCPClearedPercent {
            get {
                return this.derivativesTradedCCPClearedPercentField;
            }
            set {
                this.derivativesTradedCCPClearedPercentField = value;
            }
        }
        
        /// <remarks/>
        public PercentNAType DerivativesTradedNotCCPClearedPercent {
            get {
                return this.derivativesTradedNotCCPClearedPercentField;
            }
            set {
                this.derivativesTradedNotCCPClearedPercentField = value;
            }
        }
        
        /// <remarks/>
        public PercentNAType RepoTradedCCPClearedPercent {
            get {
                return this.repoTradedCCPClearedPercentField;
            }
            set {
                this.repoTradedCCPClearedPercentField = value;
            }
        }
        
        /// <remarks/>
        public PercentNAType RepoTradedNotCCPClearedPercent {
            get {
                return this.repoTradedNotCCPClearedPercentField;
            }
            set {
                this.repoTradedNotCCPClearedPercentField = value;
            }
        }
        
        /// <remarks/>
        public PercentNAType RepoTradedTriPartyRepoPercent {
            get {
                return this.repoTradedTriPartyRepoPercentField;
            }
            set {
                this.repoTradedTriPartyRepoPercentField = value;
            }
        }
        
        /// <remarks/>
        public decimal OtherTransactionPercent {
            get {
                return this.otherTransactionPercentField;
            }
            set {
                this.otherTransactionPercentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OtherTransactionPercentSpecified {
            get {
                return this.otherTransactionPercentFieldSpecified;
            }
            set {
                this.otherTransactionPercentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("PFSection1cItemBHedgeFundInfoStrategy", IsNullable=false)]
        public PFSection1cItemBHedgeFundInfoStrategyType[] Strategies {
            get {
                return this.strategiesField;
            }
            set {
                this.strategiesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("PFSection1cItemBHedgeFundInfoCounterParty", IsNullable=false)]
        public PFSection1cItemBHedgeFundInfoCounterPartyDollarType[] CounterPartiesDollar {
            get {
                return this.counterPartiesDollarField;
            }
            set {
                this.counterPartiesDollarField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("PFSection1cItemBHedgeFundInfoCounterParty", IsNullable=false)]
        public PFSection1cItemBHedgeFundInfoCounterPartyPercentType[] CounterPartiesPercent {
            get {
                return this.counterPartiesPercentField;
            }
            set {
                this.counterPartiesPercentField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DecimalNAExRestricted10p2Type {
        
        private string valueField;
        
        /// <remarks/>
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DateNAExType {
        
        private string valueField;
        
        /// <remarks/>
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
