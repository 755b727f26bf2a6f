using System.Xml.Serialization;

namespace Quavivex.ReportDataModels.FormPF {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PFSection4ItemBPrivateEquityFinancingFinancialCompanyType {
        
        private string legalNameField;
        
        private string street1NameField;
        
        private string street2NameField;
        
        private string cityNameField;
        
        private StateCodeType stateCodeField;
        
        private bool stateCodeFieldSpecified;
        
        private CountryCodeType countryCodeField;
        
        private string postalCodeField;
        
        private NAICSCodeType nAICSCodeField;
        
        private string lEIField;
        
        private decimal portfolioCompanyDebtEquityRatioField;
        
        private long portfolioCompanyGrossAssetValueField;
        
        private byte portfolioCompanyGrossAssetValueInvestedPercentField;
        
        private byte portfolioCompanyBeneficiallyOwnedField;
        public string LegalName {
            get {
                return this.legalNameField;
            }
            set {
                this.legalNameField = value;
            }
        }
        
        public string Street1Name {
            get {
                return this.street1NameField;
            }
            set {
                this.street1NameField = value;
            }
        }
        
        public string Street2Name {
            get {
                return this.street2NameField;
            }
            set {
                this.street2NameField = value;
            }
        }
        
        public string CityName {
            get {
                return this.cityNameField;
            }
            set {
                this.cityNameField = value;
            }
        }
        
        public StateCodeType StateCode {
            get {
                return this.stateCodeField;
            }
            set {
                this.stateCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StateCodeSpecified {
            get {
                return this.stateCodeFieldSpecified;
            }
            set {
                this.stateCodeFieldSpecified = value;
            }
        }
        
        public CountryCodeType CountryCode {
            get {
                return this.countryCodeField;
            }
            set {
                this.countryCodeField = value;
            }
        }
        
        public string PostalCode {
            get {
                return this.postalCodeField;
            }
            set {
                this.postalCodeField = value;
            }
        }
        
        public NAICSCodeType NAICSCode {
            get {
                return this.nAICSCodeField;
            }
            set {
                this.nAICSCodeField = value;
            }
        }
        
        public string LEI {
            get {
                return this.lEIField;
            }
            set {
                this.lEIField = value;
            }
        }
        
        public decimal PortfolioCompanyDebtEquityRatio {
            get {
                return this.portfolioCompanyDebtEquityRatioField;
            }
            set {
                this.portfolioCompanyDebtEquityRatioField = value;
            }
        }
        
        public long PortfolioCompanyGrossAssetValue {
            get {
                return this.portfolioCompanyGrossAssetValueField;
            }
            set {
                this.portfolioCompanyGrossAssetValueField = value;
            }
        }
        
        public byte PortfolioCompanyGrossAssetValueInvestedPercent {
            get {
                return this.portfolioCompanyGrossAssetValueInvestedPercentField;
            }
            set {
                this.portfolioCompanyGrossAssetValueInvestedPercentField = value;
            }
        }
        
        public byte PortfolioCompanyBeneficiallyOwned {
            get {
                return this.portfolioCompanyBeneficiallyOwnedField;
            }
            set {
                this.portfolioCompanyBeneficiallyOwnedField = value;
            }
        }
    }
}
