namespace Quavivex.ReportDataModels.FormPF {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PFSection2bItemDHedgeFundFinancingDerivativesLiquidityType {
        
        private string fundIDField;
        
        private UnsignedDecimalNAExRestricted15p0Type derivativesPositionsMonth1ValueField;
        
        private UnsignedDecimalNAExRestricted15p0Type derivativesPositionsMonth2ValueField;
        
        private UnsignedDecimalNAExRestricted15p0Type derivativesPositionsMonth3ValueField;
        
        private DecimalNAExRestricted15p0Type netMarkToMarketMonth1ValueField;
        
        private DecimalNAExRestricted15p0Type netMarkToMarketMonth2ValueField;
        
        private DecimalNAExRestricted15p0Type netMarkToMarketMonth3ValueField;
        
        private decimal netCashCollateralMonth1ValueField;
        
        private decimal netCashCollateralMonth2ValueField;
        
        private decimal netCashCollateralMonth3ValueField;
        
        private decimal netSecuritiesCollateralMonth1ValueField;
        
        private decimal netSecuritiesCollateralMonth2ValueField;
        
        private decimal netSecuritiesCollateralMonth3ValueField;
        
        private decimal netOtherCollateralMonth1ValueField;
        
        private decimal netOtherCollateralMonth2ValueField;
        
        private decimal netOtherCollateralMonth3ValueField;
        
        private decimal totalFinancingAmountField;
        
        private decimal totalFinancingInDays0To1PercentField;
        
        private decimal totalFinancingInDays2To7PercentField;
        
        private decimal totalFinancingInDays8To30PercentField;
        
        private decimal totalFinancingInDays31To90PercentField;
        
        private decimal totalFinancingInDays91To180PercentField;
        
        private decimal totalFinancingInDays181To365PercentField;
        
        private decimal totalFinancingInDays365MorePercentField;
        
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
        public UnsignedDecimalNAExRestricted15p0Type DerivativesPositionsMonth1Value {
            get {
                return this.derivativesPositionsMonth1ValueField;
            }
            set {
                this.derivativesPositionsMonth1ValueField = value;
            }
        }
        
        /// <remarks/>
        public UnsignedDecimalNAExRestricted15p0Type DerivativesPositionsMonth2Value {
            get {
                return this.derivativesPositionsMonth2ValueField;
            }
            set {
                this.derivativesPositionsMonth2ValueField = value;
            }
        }
        
        /// <remarks/>
        public UnsignedDecimalNAExRestricted15p0Type DerivativesPositionsMonth3Value {
            get {
                return this.derivativesPositionsMonth3ValueField;
            }
            set {
                this.derivativesPositionsMonth3ValueField = value;
            }
        }
        
        /// <remarks/>
        public DecimalNAExRestricted15p0Type NetMarkToMarketMonth1Value {
            get {
                return this.netMarkToMarketMonth1ValueField;
            }
            set {
                this.netMarkToMarketMonth1ValueField = value;
            }
        }
        
        /// <remarks/>
        public DecimalNAExRestricted15p0Type NetMarkToMarketMonth2Value {
            get {
                return this.netMarkToMarketMonth2ValueField;
            }
            set {
                this.netMarkToMarketMonth2ValueField = value;
            }
        }
        
        /// <remarks/>
        public DecimalNAExRestricted15p0Type NetMarkToMarketMonth3Value {
            get {
                return this.netMarkToMarketMonth3ValueField;
            }
            set {
                this.netMarkToMarketMonth3ValueField = value;
            }
        }
        
        /// <remarks/>
        public decimal NetCashCollateralMonth1Value {
            get {
                return this.netCashCollateralMonth1ValueField;
            }
            set {
                this.netCashCollateralMonth1ValueField = value;
            }
        }
        
        /// <remarks/>
        public decimal NetCashCollateralMonth2Value {
            get {
                return this.netCashCollateralMonth2ValueField;
            }
            set {
                this.netCashCollateralMonth2ValueField = value;
            }
        }
        
        /// <remarks/>
        public decimal NetCashCollateralMonth3Value {
            get {
                return this.netCashCollateralMonth3ValueField;
            }
            set {
                this.netCashCollateralMonth3ValueField = value;
            }
        }
        
        /// <remarks/>
        public decimal NetSecuritiesCollateralMonth1Value {
            get {
                return this.netSecuritiesCollateralMonth1ValueField;
            }
            set {
                this.netSecuritiesCollateralMonth1ValueField = value;
            }
        }
        
        /// <remarks/>
        public decimal NetSecuritiesCollateralMonth2Value {
            get {
                return this.netSecuritiesCollateralMonth2ValueField;
            }
            set {
                this.netSecuritiesCollateralMonth2ValueField = value;
            }
        }
        
        /// <remarks/>
        public decimal NetSecuritiesCollateralMonth3Value {
            get {
                return this.netSecuritiesCollateralMonth3ValueField;
            }
            set {
                this.netSecuritiesCollateralMonth3ValueField = value;
            }
        }
        
        /// <remarks/>
        public decimal NetOtherCollateralMonth1Value {
            get {
                return this.netOtherCollateralMonth1ValueField;
            }
            set {
                this.netOtherCollateralMonth1ValueField = value;
            }
        }
        
        /// <remarks/>
        public decimal NetOtherCollateralMonth2Value {
            get {
                return this.netOtherCollateralMonth2ValueField;
            }
            set {
                this.netOtherCollateralMonth2ValueField = value;
            }
        }
        
        /// <remarks/>
        public decimal NetOtherCollateralMonth3Value {
            get {
                return this.netOtherCollateralMonth3ValueField;
            }
            set {
                this.netOtherCollateralMonth3ValueField = value;
            }
        }
        
        /// <remarks/>
        public decimal TotalFinancingAmount {
            get {
                return this.totalFinancingAmountField;
            }
            set {
                this.totalFinancingAmountField = value;
            }
        }
        
        /// <remarks/>
        public decimal TotalFinancingInDays0To1Percent {
            get {
                return this.totalFinancingInDays0To1PercentField;
            }
            set {
                this.totalFinancingInDays0To1PercentField = value;
            }
        }
        
        /// <remarks/>
        public decimal TotalFinancingInDays2To7Percent {
            get {
                return this.totalFinancingInDays2To7PercentField;
            }
            set {
                this.totalFinancingInDays2To7PercentField = value;
            }
        }
        
        /// <remarks/>
        public decimal TotalFinancingInDays8To30Percent {
            get {
                return this.totalFinancingInDays8To30PercentField;
            }
            set {
                this.totalFinancingInDays8To30PercentField = value;
            }
        }
        
        /// <remarks/>
        public decimal TotalFinancingInDays31To90Percent {
            get {
                return this.totalFinancingInDays31To90PercentField;
            }
            set {
                this.totalFinancingInDays31To90PercentField = value;
            }
        }
        
        /// <remarks/>
        public decimal TotalFinancingInDays91To180Percent {
            get {
                return this.totalFinancingInDays91To180PercentField;
            }
            set {
                this.totalFinancingInDays91To180PercentField = value;
            }
        }
        
        /// <remarks/>
        public decimal TotalFinancingInDays181To365Percent {
            get {
                return this.totalFinancingInDays181To365PercentField;
            }
            set {
                this.totalFinancingInDays181To365PercentField = value;
            }
        }
        
        /// <remarks/>
        public decimal TotalFinancingInDays365MorePercent {
            get {
                return this.totalFinancingInDays365MorePercentField;
            }
            set {
                this.totalFinancingInDays365MorePercentField = value;
            }
        }
    }
}
