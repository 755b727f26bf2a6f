namespace Quavivex.ReportDataModels.FormPF {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PFSection3ItemDLiquidityInvestorInfoType {
        
        private string fundIDField;
        
        private ulong numberOfOutstandingSharesField;
        
        private byte topBeneficiallyOwnedEquityPercentField;
        
        private ulong numberOfInvestorsBeneficiallyOwnMore5PercentField;
        
        private byte percentEquityPurchasedUsingSecuritiesLendingCollateralField;
        
        private byte withdrawalSuspensionMaybeSubjectedPercentField;
        
        private byte withdrawalMaterialRestrictionMaybeSubjectedPercentField;
        
        private byte withdrawalSuspensionIsSubjectedPercentField;
        
        private byte withdrawalMaterialRestrictionIsSubjectedPercentField;
        
        private decimal investorLiquidityInDays0To1PercentField;
        
        private decimal investorLiquidityInDays2To7PercentField;
        
        private decimal investorLiquidityInDays8To30PercentField;
        
        private decimal investorLiquidityInDays31To90PercentField;
        
        private decimal investorLiquidityInDays91To180PercentField;
        
        private decimal investorLiquidityInDays181To365PercentField;
        
        private decimal investorLiquidityInDays365MorePercentField;
        
        public string FundID {
            get {
                return this.fundIDField;
            }
            set {
                this.fundIDField = value;
            }
        }
        
        public ulong NumberOfOutstandingShares {
            get {
                return this.numberOfOutstandingSharesField;
            }
            set {
                this.numberOfOutstandingSharesField = value;
            }
        }
        
        public byte TopBeneficiallyOwnedEquityPercent {
            get {
                return this.topBeneficiallyOwnedEquityPercentField;
            }
            set {
                this.topBeneficiallyOwnedEquityPercentField = value;
            }
        }
        
        public ulong NumberOfInvestorsBeneficiallyOwnMore5Percent {
            get {
                return this.numberOfInvestorsBeneficiallyOwnMore5PercentField;
            }
            set {
                this.numberOfInvestorsBeneficiallyOwnMore5PercentField = value;
            }
        }
        
        public byte PercentEquityPurchasedUsingSecuritiesLendingCollateral {
            get {
                return this.percentEquityPurchasedUsingSecuritiesLendingCollateralField;
            }
            set {
                this.percentEquityPurchasedUsingSecuritiesLendingCollateralField = value;
            }
        }
        
        public byte WithdrawalSuspensionMaybeSubjectedPercent {
            get {
                return this.withdrawalSuspensionMaybeSubjectedPercentField;
            }
            set {
                this.withdrawalSuspensionMaybeSubjectedPercentField = value;
            }
        }
        
        public byte WithdrawalMaterialRestrictionMaybeSubjectedPercent {
            get {
                return this.withdrawalMaterialRestrictionMaybeSubjectedPercentField;
            }
            set {
                this.withdrawalMaterialRestrictionMaybeSubjectedPercentField = value;
            }
        }
        
        public byte WithdrawalSuspensionIsSubjectedPercent {
            get {
                return this.withdrawalSuspensionIsSubjectedPercentField;
            }
            set {
                this.withdrawalSuspensionIsSubjectedPercentField = value;
            }
        }
        
        public byte WithdrawalMaterialRestrictionIsSubjectedPercent {
            get {
                return this.withdrawalMaterialRestrictionIsSubjectedPercentField;
            }
            set {
                this.withdrawalMaterialRestrictionIsSubjectedPercentField = value;
            }
        }
        
        public decimal InvestorLiquidityInDays0To1Percent {
            get {
                return this.investorLiquidityInDays0To1PercentField;
            }
            set {
                this.investorLiquidityInDays0To1PercentField = value;
            }
        }
        
        public decimal InvestorLiquidityInDays2To7Percent {
            get {
                return this.investorLiquidityInDays2To7PercentField;
            }
            set {
                this.investorLiquidityInDays2To7PercentField = value;
            }
        }
        
        public decimal InvestorLiquidityInDays8To30Percent {
            get {
                return this.investorLiquidityInDays8To30PercentField;
            }
            set {
                this.investorLiquidityInDays8To30PercentField = value;
            }
        }
        
        public decimal InvestorLiquidityInDays31To90Percent {
            get {
                return this.investorLiquidityInDays31To90PercentField;
            }
            set {
                this.investorLiquidityInDays31To90PercentField = value;
            }
        }
        
        public decimal InvestorLiquidityInDays91To180Percent {
            get {
                return this.investorLiquidityInDays91To180PercentField;
            }
            set {
                this.investorLiquidityInDays91To180PercentField = value;
            }
        }
        
        public decimal InvestorLiquidityInDays181To365Percent {
            get {
                return this.investorLiquidityInDays181To365PercentField;
            }
            set {
                this.investorLiquidityInDays181To365PercentField = value;
            }
        }
        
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
