namespace Quavivex.ReportDataModels.FormPF {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PFSection3ItemALiquidityOperationalInfoType {
        
        private string fundIDField;
        
        private bool useAmortizedCostMethodField;
        
        private bool usePennyRoundingMethodField;
        
        private bool complyRule2a7RiskConditionField;
        
        private bool complyRule2a7DiversificationConditionField;
        
        private bool complyRule2a7DiversificationConditionFieldSpecified;
        
        private bool complyRule2a7CreditQualityConditionField;
        
        private bool complyRule2a7CreditQualityConditionFieldSpecified;
        
        private bool complyRule2a7LiquidityConditionField;
        
        private bool complyRule2a7LiquidityConditionFieldSpecified;
        
        private bool complyRule2a7MaturityConditionField;
        
        private bool complyRule2a7MaturityConditionFieldSpecified;
        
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
        public bool UseAmortizedCostMethod {
            get {
                return this.useAmortizedCostMethodField;
            }
            set {
                this.useAmortizedCostMethodField = value;
            }
        }
        
        /// <remarks/>
        public bool UsePennyRoundingMethod {
            get {
                return this.usePennyRoundingMethodField;
            }
            set {
                this.usePennyRoundingMethodField = value;
            }
        }
        
        /// <remarks/>
        public bool ComplyRule2a7RiskCondition {
            get {
                return this.complyRule2a7RiskConditionField;
            }
            set {
                this.complyRule2a7RiskConditionField = value;
            }
        }
        
        /// <remarks/>
        public bool ComplyRule2a7DiversificationCondition {
            get {
                return this.complyRule2a7DiversificationConditionField;
            }
            set {
                this.complyRule2a7DiversificationConditionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ComplyRule2a7DiversificationConditionSpecified {
            get {
                return this.complyRule2a7DiversificationConditionFieldSpecified;
            }
            set {
                this.complyRule2a7DiversificationConditionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool ComplyRule2a7CreditQualityCondition {
            get {
                return this.complyRule2a7CreditQualityConditionField;
            }
            set {
                this.complyRule2a7CreditQualityConditionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ComplyRule2a7CreditQualityConditionSpecified {
            get {
                return this.complyRule2a7CreditQualityConditionFieldSpecified;
            }
            set {
                this.complyRule2a7CreditQualityConditionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool ComplyRule2a7LiquidityCondition {
            get {
                return this.complyRule2a7LiquidityConditionField;
            }
            set {
                this.complyRule2a7LiquidityConditionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ComplyRule2a7LiquidityConditionSpecified {
            get {
                return this.complyRule2a7LiquidityConditionFieldSpecified;
            }
            set {
                this.complyRule2a7LiquidityConditionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool ComplyRule2a7MaturityCondition {
            get {
                return this.complyRule2a7MaturityConditionField;
            }
            set {
                this.complyRule2a7MaturityConditionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ComplyRule2a7MaturityConditionSpecified {
            get {
                return this.complyRule2a7MaturityConditionFieldSpecified;
            }
            set {
                this.complyRule2a7MaturityConditionFieldSpecified = value;
            }
        }
    }
}
