namespace Quavivex.ReportDataModels.FormPF {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PFSection4ItemBPrivateEquityFinancingType {
        
        private string fundIDField;
        
        private bool isObligatedToPortfolioCompanyField;
        
        private ulong obligatedTotalValueField;
        
        private bool obligatedTotalValueFieldSpecified;
        
        private decimal portfolioCompanyDebtEquityRatioAverageField;
        
        private decimal portfolioCompanyDebtEquityRatioHighestField;
        
        private decimal portfolioCompanyDebtEquityRatioLowestField;
        
        private decimal portfolioCompanyAggregateGrossAssetValueField;
        
        private decimal portfolioCompanyAggregateBorrowingsCurrentField;
        
        private decimal portfolioCompanyAggregateBorrowingsLongTermField;
        
        private byte portfolioCompanyAggregateBorrowingsPIKPercentField;
        
        private bool portfolioCompanyDefaultFlagField;
        
        private bool portfolioCompanyHasBridgeLoansField;
        
        private PFSection4ItemBPrivateEquityFinancingLoanType[] financingLoansField;
        
        private bool portfolioCompanyFinancialIndustryFlagField;
        
        private PFSection4ItemBPrivateEquityFinancingFinancialCompanyType[] financingCompaniesField;
        
        private PFSection4ItemBPrivateEquityInvestmentIndustryType[] investmentIndustriesField;
        
        private byte percentNAVInAfricaField;
        
        private byte percentNAVInAsiaPacificField;
        
        private byte percentNAVInEuropeEEAField;
        
        private byte percentNAVInEuropeNonEEAField;
        
        private byte percentNAVInMiddleEastField;
        
        private byte percentNAVInNorthAmericaField;
        
        private byte percentNAVInSouthAmericaField;
        
        private byte percentNAVInSupranationalField;
        
        private byte percentNAVInBrazilField;
        
        private byte percentNAVInChinaField;
        
        private byte percentNAVInIndiaField;
        
        private byte percentNAVInJapanField;
        
        private byte percentNAVInRussiaField;
        
        private byte percentNAVInUSField;
        
        private long portfolioCompanyInvestedAmountField;
        
        private bool portfolioCompanyInvestedAmountFieldSpecified;
        
        public string FundID {
            get {
                return this.fundIDField;
            }
            set {
                this.fundIDField = value;
            }
        }
        
        public bool IsObligatedToPortfolioCompany {
            get {
                return this.isObligatedToPortfolioCompanyField;
            }
            set {
                this.isObligatedToPortfolioCompanyField = value;
            }
        }
        
        public ulong ObligatedTotalValue {
            get {
                return this.obligatedTotalValueField;
            }
            set {
                this.obligatedTotalValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ObligatedTotalValueSpecified {
            get {
                return this.obligatedTotalValueFieldSpecified;
            }
            set {
                this.obligatedTotalValueFieldSpecified = value;
            }
        }
        
        public decimal PortfolioCompanyDebtEquityRatioAverage {
            get {
                return this.portfolioCompanyDebtEquityRatioAverageField;
            }
            set {
                this.portfolioCompanyDebtEquityRatioAverageField = value;
            }
        }
        
        public decimal PortfolioCompanyDebtEquityRatioHighest {
            get {
                return this.portfolioCompanyDebtEquityRatioHighestField;
            }
            set {
                this.portfolioCompanyDebtEquityRatioHighestField = value;
            }
        }
        
        public decimal PortfolioCompanyDebtEquityRatioLowest {
            get {
                return this.portfolioCompanyDebtEquityRatioLowestField;
            }
            set {
                this.portfolioCompanyDebtEquityRatioLowestField = value;
            }
        }
        
        public decimal PortfolioCompanyAggregateGrossAssetValue {
            get {
                return this.portfolioCompanyAggregateGrossAssetValueField;
            }
            set {
                this.portfolioCompanyAggregateGrossAssetValueField = value;
            }
        }
        
        public decimal PortfolioCompanyAggregateBorrowingsCurrent {
            get {
                return this.portfolioCompanyAggregateBorrowingsCurrentField;
            }
            set {
                this.portfolioCompanyAggregateBorrowingsCurrentField = value;
            }
        }
        
        public decimal PortfolioCompanyAggregateBorrowingsLongTerm {
            get {
                return this.portfolioCompanyAggregateBorrowingsLongTermField;
            }
            set {
                this.portfolioCompanyAggregateBorrowingsLongTermField = value;
            }
        }
        
        public byte PortfolioCompanyAggregateBorrowingsPIKPercent {
            get {
                return this.portfolioCompanyAggregateBorrowingsPIKPercentField;
            }
            set {
                this.portfolioCompanyAggregateBorrowingsPIKPercentField = value;
            }
        }
        
        public bool PortfolioCompanyDefaultFlag {
            get {
                return this.portfolioCompanyDefaultFlagField;
            }
            set {
                this.portfolioCompanyDefaultFlagField = value;
            }
        }
        
        public bool PortfolioCompanyHasBridgeLoans {
            get {
                return this.portfolioCompanyHasBridgeLoansField;
            }
            set {
                this.portfolioCompanyHasBridgeLoansField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("PFSection4ItemBPrivateEquityFinancingLoan", IsNullable=false)]
        public PFSection4ItemBPrivateEquityFinancingLoanType[] FinancingLoans {
            get {
                return this.financingLoansField;
            }
            set {
                this.financingLoansField = value;
            }
        }
        
        public bool PortfolioCompanyFinancialIndustryFlag {
            get {
                return this.portfolioCompanyFinancialIndustryFlagField;
            }
            set {
                this.portfolioCompanyFinancialIndustryFlagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("PFSection4ItemBPrivateEquityFinancingFinancialCompany", IsNullable=false)]
        public PFSection4ItemBPrivateEquityFinancingFinancialCompanyType[] FinancingCompanies {
            get {
                return this.financingCompaniesField;
            }
            set {
                this.financingCompaniesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("PFSection4ItemBPrivateEquityInvestmentIndustry", IsNullable=false)]
        public PFSection4ItemBPrivateEquityInvestmentIndustryType[] InvestmentIndustries {
            get {
                return this.investmentIndustriesField;
            }
            set {
                this.investmentIndustriesField = value;
            }
        }
        
        public byte PercentNAVInAfrica {
            get {
                return this.percentNAVInAfricaField;
            }
            set {
                this.percentNAVInAfricaField = value;
            }
        }
        
        public byte PercentNAVInAsiaPacific {
            get {
                return this.percentNAVInAsiaPacificField;
            }
            set {
                this.percentNAVInAsiaPacificField = value;
            }
        }
        
        public byte PercentNAVInEuropeEEA {
            get {
                return this.percentNAVInEuropeEEAField;
            }
            set {
                this.percentNAVInEuropeEEAField = value;
            }
        }
        
        public byte PercentNAVInEuropeNonEEA {
            get {
                return this.percentNAVInEuropeNonEEAField;
            }
            set {
                this.percentNAVInEuropeNonEEAField = value;
            }
        }
        
        public byte PercentNAVInMiddleEast {
            get {
                return this.percentNAVInMiddleEastField;
            }
            set {
                this.percentNAVInMiddleEastField = value;
            }
        }
        
        public byte PercentNAVInNorthAmerica {
            get {
                return this.percentNAVInNorthAmericaField;
            }
            set {
                this.percentNAVInNorthAmericaField = value;
            }
        }
        
        public byte PercentNAVInSouthAmerica {
            get {
                return this.percentNAVInSouthAmericaField;
            }
            set {
                this.percentNAVInSouthAmericaField = value;
            }
        }
        
        public byte PercentNAVInSupranational {
            get {
                return this.percentNAVInSupranationalField;
            }
            set {
                this.percentNAVInSupranationalField = value;
            }
        }
        
        public byte PercentNAVInBrazil {
            get {
                return this.percentNAVInBrazilField;
            }
            set {
                this.percentNAVInBrazilField = value;
            }
        }
        
        public byte PercentNAVInChina {
            get {
                return this.percentNAVInChinaField;
            }
            set {
                this.percentNAVInChinaField = value;
            }
        }
        
        public byte PercentNAVInIndia {
            get {
                return this.percentNAVInIndiaField;
            }
            set {
                this.percentNAVInIndiaField = value;
            }
        }
        
        public byte PercentNAVInJapan {
            get {
                return this.percentNAVInJapanField;
            }
            set {
                this.percentNAVInJapanField = value;
            }
        }
        
        public byte PercentNAVInRussia {
            get {
                return this.percentNAVInRussiaField;
            }
            set {
                this.percentNAVInRussiaField = value;
            }
        }
        
        public byte PercentNAVInUS {
            get {
                return this.percentNAVInUSField;
            }
            set {
                this.percentNAVInUSField = value;
            }
        }
        
        public long PortfolioCompanyInvestedAmount {
            get {
                return this.portfolioCompanyInvestedAmountField;
            }
            set {
                this.portfolioCompanyInvestedAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PortfolioCompanyInvestedAmountSpecified {
            get {
                return this.portfolioCompanyInvestedAmountFieldSpecified;
            }
            set {
                this.portfolioCompanyInvestedAmountFieldSpecified = value;
            }
        }
    }
}
