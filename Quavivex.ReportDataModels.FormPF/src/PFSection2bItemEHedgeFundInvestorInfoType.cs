namespace Quavivex.ReportDataModels.FormPF {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PFSection2bItemEHedgeFundInvestorInfoType {
        
        private string fundIDField;
        
        private byte sidePocketArrangementPercentField;
        
        private AdditionalAssetsInSidePocketCodeType additionalAssetsInSidePocketCodeField;
        
        private bool provideWithdrawalRightsFlagField;
        
        private byte withdrawalSuspensionMaybeSubjectedPercentField;
        
        private bool withdrawalSuspensionMaybeSubjectedPercentFieldSpecified;
        
        private byte withdrawalMaterialRestrictionMaybeSubjectedPercentField;
        
        private bool withdrawalMaterialRestrictionMaybeSubjectedPercentFieldSpecified;
        
        private byte withdrawalSuspensionIsSubjectedPercentField;
        
        private bool withdrawalSuspensionIsSubjectedPercentFieldSpecified;
        
        private byte withdrawalMaterialRestrictionIsSubjectedPercentField;
        
        private bool withdrawalMaterialRestrictionIsSubjectedPercentFieldSpecified;
        
        private decimal investorLiquidityInDays0To1PercentField;
        
        private decimal investorLiquidityInDays2To7PercentField;
        
        private decimal investorLiquidityInDays8To30PercentField;
        
        private decimal investorLiquidityInDays31To90PercentField;
        
        private decimal investorLiquidityInDays91To180PercentField;
        
        private decimal investorLiquidityInDays181To365PercentField;
        
        private decimal investorLiquidityInDays365MorePercentField;
        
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
        public byte SidePocketArrangementPercent {
            get {
                return this.sidePocketArrangementPercentField;
            }
            set {
                this.sidePocketArrangementPercentField = value;
            }
        }
        
        /// <remarks/>
        public AdditionalAssetsInSidePocketCodeType AdditionalAssetsInSidePocketCode {
            get {
                return this.additionalAssetsInSidePocketCodeField;
            }
            set {
                this.additionalAssetsInSidePocketCodeField = value;
            }
        }
        
        /// <remarks/>
        public bool ProvideWithdrawalRightsFlag {
            get {
                return this.provideWithdrawalRightsFlagField;
            }
            set {
                this.provideWithdrawalRightsFlagField = value;
            }
        }
        
        /// <remarks/>
        public byte WithdrawalSuspensionMaybeSubjectedPercent {
            get {
                return this.withdrawalSuspensionMaybeSubjectedPercentField;
            }
            set {
                this.withdrawalSuspensionMaybeSubjectedPercentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WithdrawalSuspensionMaybeSubjectedPercentSpecified {
            get {
                return this.withdrawalSuspensionMaybeSubjectedPercentFieldSpecified;
            }
            set {
                this.withdrawalSuspensionMaybeSubjectedPercentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public byte WithdrawalMaterialRestrictionMaybeSubjectedPercent {
            get {
                return this.withdrawalMaterialRestrictionMaybeSubjectedPercentField;
            }
            set {
                this.withdrawalMaterialRestrictionMaybeSubjectedPercentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WithdrawalMaterialRestrictionMaybeSubjectedPercentSpecified {
            get {
                return this.withdrawalMaterialRestrictionMaybeSubjectedPercentFieldSpecified;
            }
            set {
                this.withdrawalMaterialRestrictionMaybeSubjectedPercentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public byte WithdrawalSuspensionIsSubjectedPercent {
            get {
                return this.withdrawalSuspensionIsSubjectedPercentField;
            }
            set {
                this.withdrawalSuspensionIsSubjectedPercentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WithdrawalSuspensionIsSubjectedPercentSpecified {
            get {
                return this.withdrawalSuspensionIsSubjectedPercentFieldSpecified;
            }
            set {
                this.withdrawalSuspensionIsSubjectedPercentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public byte WithdrawalMaterialRestrictionIsSubjectedPercent {
            get {
                return this.withdrawalMaterialRestrictionIsSubjectedPercentField;
            }
            set {
                this.withdrawalMaterialRestrictionIsSubjectedPercentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WithdrawalMaterialRestrictionIsSubjectedPercentSpecified {
            get {
                return this.withdrawalMaterialRestrictionIsSubjectedPercentFieldSpecified;
            }
            set {
                this.withdrawalMaterialRestrictionIsSubjectedPercentFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal InvestorLiquidityInDays0To1Percent {
            get {
                return this.investorLiquidityInDays0To1PercentField;
            }
            set {
                this.investorLiquidityInDays0To1PercentField = value;
            }
        }
        
        /// <remarks/>
        public decimal InvestorLiquidityInDays2To7Percent {
            get {
                return this.investorLiquidityInDays2To7PercentField;
            }
            set {
                this.investorLiquidityInDays2To7PercentField = value;
            }
        }
        
        /// <remarks/>
        public decimal InvestorLiquidityInDays8To30Percent {
            get {
                return this.investorLiquidityInDays8To30PercentField;
            }
            set {
                this.investorLiquidityInDays8To30PercentField = value;
            }
        }
        
        /// <remarks/>
        public decimal InvestorLiquidityInDays31To90Percent {
            get {
                return this.investorLiquidityInDays31To90PercentField;
            }
            set {
                this.investorLiquidityInDays31To90PercentField = value;
            }
        }
        
        /// <remarks/>
        public decimal InvestorLiquidityInDays91To180Percent {
            get {
                return this.investorLiquidityInDays91To180PercentField;
            }
            set {
                this.investorLiquidityInDays91To180PercentField = value;
            }
        }
        
        /// <remarks/>
        public decimal InvestorLiquidityInDays181To365Percent {
            get {
                return this.investorLiquidityInDays181To365PercentField;
            }
            set {
                this.investorLiquidityInDays181To365PercentField = value;
            }
        }
        
        /// <remarks/>
        public decimal InvestorLiquidityInDays365MorePercent {
            get {
                return this.investorLiquidityInDays365MorePercentField;
            }
            set {
                this.investorLiquidityInDays365MorePercentField = value;
            }
        }
    }
}
