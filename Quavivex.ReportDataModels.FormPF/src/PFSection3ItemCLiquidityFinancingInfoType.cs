namespace Quavivex.ReportDataModels.FormPF {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PFSection3FinancingInfoMeasureType {
        
        private LiquidityFinancingMaturityTypeCodeType liquidityFinancingMaturityTypeCodeField;
        
        private ulong borrowedAmountMaturityInDays0To1AmountField;
        
        private ulong borrowedAmountMaturityInDays2To7AmountField;
        
        private ulong borrowedAmountMaturityInDays8To30AmountField;
        
        private ulong borrowedAmountMaturityInDays31To397AmountField;
        
        private ulong borrowedAmountMaturityInDays397MoreAmountField;
        
        public LiquidityFinancingMaturityTypeCodeType LiquidityFinancingMaturityTypeCode {
            get {
                return this.liquidityFinancingMaturityTypeCodeField;
            }
            set {
                this.liquidityFinancingMaturityTypeCodeField = value;
            }
        }
        
        public ulong BorrowedAmountMaturityInDays0To1Amount {
            get {
                return this.borrowedAmountMaturityInDays0To1AmountField;
            }
            set {
                this.borrowedAmountMaturityInDays0To1AmountField = value;
            }
        }
        
        public ulong BorrowedAmountMaturityInDays2To7Amount {
            get {
                return this.borrowedAmountMaturityInDays2To7AmountField;
            }
            set {
                this.borrowedAmountMaturityInDays2To7AmountField = value;
            }
        }
        
        public ulong BorrowedAmountMaturityInDays8To30Amount {
            get {
                return this.borrowedAmountMaturityInDays8To30AmountField;
            }
            set {
                this.borrowedAmountMaturityInDays8To30AmountField = value;
            }
        }
        
        public ulong BorrowedAmountMaturityInDays31To397Amount {
            get {
                return this.borrowedAmountMaturityInDays31To397AmountField;
            }
            set {
                this.borrowedAmountMaturityInDays31To397AmountField = value;
            }
        }
        
        public ulong BorrowedAmountMaturityInDays397MoreAmount {
            get {
                return this.borrowedAmountMaturityInDays397MoreAmountField;
            }
            set {
                this.borrowedAmountMaturityInDays397MoreAmountField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PFSection3ItemCLiquidityFinancingInfoType {
        
        private string fundIDField;
        
        private bool borrowedTotalAmountGreater5PercentField;
        
        private PFSection3FinancingInfoMeasureType[] financingBorrowingListField;
        
        private bool hasCommittedLiquidityFacilitiesField;
        
        private ulong committedLiquidityFacilitiesAmountField;
        
        private bool committedLiquidityFacilitiesAmountFieldSpecified;
        
        public string FundID {
            get {
                return this.fundIDField;
            }
            set {
                this.fundIDField = value;
            }
        }
        
        public bool BorrowedTotalAmountGreater5Percent {
            get {
                return this.borrowedTotalAmountGreater5PercentField;
            }
            set {
                this.borrowedTotalAmountGreater5PercentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("PFSection3ItemCLiquidityFinancingInfoItem", IsNullable=false)]
        public PFSection3FinancingInfoMeasureType[] FinancingBorrowingList {
            get {
                return this.financingBorrowingListField;
            }
            set {
                this.financingBorrowingListField = value;
            }
        }
        
        public bool HasCommittedLiquidityFacilities {
            get {
                return this.hasCommittedLiquidityFacilitiesField;
            }
            set {
                this.hasCommittedLiquidityFacilitiesField = value;
            }
        }
        
        public ulong CommittedLiquidityFacilitiesAmount {
            get {
                return this.committedLiquidityFacilitiesAmountField;
            }
            set {
                this.committedLiquidityFacilitiesAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CommittedLiquidityFacilitiesAmountSpecified {
            get {
                return this.committedLiquidityFacilitiesAmountFieldSpecified;
            }
            set {
                this.committedLiquidityFacilitiesAmountFieldSpecified = value;
            }
        }
    }
}
