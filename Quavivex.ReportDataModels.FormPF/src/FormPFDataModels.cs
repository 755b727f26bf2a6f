namespace Quavivex.ReportDataModels.FormPF {
    using System.Diagnostics;
    using System.Xml.Serialization;
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PFSection2bItemBQ31ffHedgeLiquidityType {
        private string fundIDField;
        private CurrencyCodeType currencyCodeField;
        private bool currencyCodeFieldSpecified;
        private string currencyOtherTextField;
        private decimal portfolioLiquidatableInDays0To1PercentField;
        private bool portfolioLiquidatableInDays0To1PercentFieldSpecified;
        private decimal portfolioLiquidatableInDays2To7PercentField;
        private bool portfolioLiquidatableInDays2To7PercentFieldSpecified;
        private decimal portfolioLiquidatableInDays8To30PercentField;
        private bool portfolioLiquidatableInDays8To30PercentFieldSpecified;
        private decimal portfolioLiquidatableInDays31To90PercentField;
        private bool portfolioLiquidatableInDays31To90PercentFieldSpecified;
        private decimal portfolioLiquidatableInDays91To180PercentField;
        private bool portfolioLiquidatableInDays91To180PercentFieldSpecified;
        private decimal portfolioLiquidatableInDays181To365PercentField;
        private bool portfolioLiquidatableInDays181To365PercentFieldSpecified;
        private decimal portfolioLiquidatableInDays365MorePercentField;
        private bool portfolioLiquidatableInDays365MorePercentFieldSpecified;
        private long unencumberedCashMonth1Field;
        private bool unencumberedCashMonth1FieldSpecified;
        private long unencumberedCashMonth2Field;
        private bool unencumberedCashMonth2FieldSpecified;
        private long unencumberedCashMonth3Field;
        private bool unencumberedCashMonth3FieldSpecified;
        private ulong totalOpenPositionsMonth1Field;
        private bool totalOpenPositionsMonth1FieldSpecified;
        private ulong totalOpenPositionsMonth2Field;
        private bool totalOpenPositionsMonth2FieldSpecified;
        private ulong totalOpenPositionsMonth3Field;
        private bool totalOpenPositionsMonth3FieldSpecified;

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
        public CurrencyCodeType CurrencyCode {
            get {
                return this.currencyCodeField;
            }
            set {
                this.currencyCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CurrencyCodeSpecified {
            get {
                return this.currencyCodeFieldSpecified;
            }
            set {
                this.currencyCodeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string CurrencyOtherText {
            get {
                return this.currencyOtherTextField;
            }
            set {
                this.currencyOtherTextField = value;
            }
        }

        /// <remarks/>
        public decimal PortfolioLiquidatableInDays0To1Percent {
            get {
                return this.portfolioLiquidatableInDays0To1PercentField;
            }
            set {
                this.portfolioLiquidatableInDays0To1PercentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PortfolioLiquidatableInDays0To1PercentSpecified {
            get {
                return this.portfolioLiquidatableInDays0To1PercentFieldSpecified;
            }
            set {
                this.portfolioLiquidatableInDays0To1PercentFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal PortfolioLiquidatableInDays2To7Percent {
            get {
                return this.portfolioLiquidatableInDays2To7PercentField;
            }
            set {
                this.portfolioLiquidatableInDays2To7PercentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PortfolioLiquidatableInDays2To7PercentSpecified {
            get {
                return this.portfolioLiquidatableInDays2To7PercentFieldSpecified;
            }
            set {
                this.portfolioLiquidatableInDays2To7PercentFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal PortfolioLiquidatableInDays8To30Percent {
            get {
                return this.portfolioLiquidatableInDays8To30PercentField;
            }
            set {
                this.portfolioLiquidatableInDays8To30PercentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PortfolioLiquidatableInDays8To30PercentSpecified {
            get {
                return this.portfolioLiquidatableInDays8To30PercentFieldSpecified;
            }
            set {
                this.portfolioLiquidatableInDays8To30PercentFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal PortfolioLiquidatableInDays31To90Percent {
            get {
                return this.portfolioLiquidatableInDays31To90PercentField;
            }
            set {
                this.portfolioLiquidatableInDays31To90PercentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PortfolioLiquidatableInDays31To90PercentSpecified {
            get {
                return this.portfolioLiquidatableInDays31To90PercentFieldSpecified;
            }
            set {
                this.portfolioLiquidatableInDays31To90PercentFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal PortfolioLiquidatableInDays91To180Percent {
            get {
                return this.portfolioLiquidatableInDays91To180PercentField;
            }
            set {
                this.portfolioLiquidatableInDays91To180PercentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PortfolioLiquidatableInDays91To180PercentSpecified {
            get {
                return this.portfolioLiquidatableInDays91To180PercentFieldSpecified;
            }
            set {
                this.portfolioLiquidatableInDays91To180PercentFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal PortfolioLiquidatableInDays181To365Percent {
            get {
                return this.portfolioLiquidatableInDays181To365PercentField;
            }
            set {
                this.portfolioLiquidatableInDays181To365PercentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PortfolioLiquidatableInDays181To365PercentSpecified {
            get {
                return this.portfolioLiquidatableInDays181To365PercentFieldSpecified;
            }
            set {
                this.portfolioLiquidatableInDays181To365PercentFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal PortfolioLiquidatableInDays365MorePercent {
            get {
                return this.portfolioLiquidatableInDays365MorePercentField;
            }
            set {
                this.portfolioLiquidatableInDays365MorePercentField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PortfolioLiquidatableInDays365MorePercentSpecified {
            get {
                return this.portfolioLiquidatableInDays365MorePercentFieldSpecified;
            }
            set {
                this.portfolioLiquidatableInDays365MorePercentFieldSpecified = value;
            }
        }

        /// <remarks/>
        public long UnencumberedCashMonth1 {
            get {
                return this.unencumberedCashMonth1Field;
            }
            set {
                this.unencumberedCashMonth1Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnencumberedCashMonth1Specified {
            get {
                return this.unencumberedCashMonth1FieldSpecified;
            }
            set {
                this.unencumberedCashMonth1FieldSpecified = value;
            }
        }

        /// <remarks/>
        public long UnencumberedCashMonth2 {
            get {
                return this.unencumberedCashMonth2Field;
            }
            set {
                this.unencumberedCashMonth2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnencumberedCashMonth2Specified {
            get {
                return this.unencumberedCashMonth2FieldSpecified;
            }
            set {
                this.unencumberedCashMonth2FieldSpecified = value;
            }
        }

        /// <remarks/>
        public long UnencumberedCashMonth3 {
            get {
                return this.unencumberedCashMonth3Field;
            }
            set {
                this.unencumberedCashMonth3Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnencumberedCashMonth3Specified {
            get {
                return this.unencumberedCashMonth3FieldSpecified;
            }
            set {
                this.unencumberedCashMonth3FieldSpecified = value;
            }
        }

        /// <remarks/>
        public ulong TotalOpenPositionsMonth1 {
            get {
                return this.totalOpenPositionsMonth1Field;
            }
            set {
                this.totalOpenPositionsMonth1Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalOpenPositionsMonth1Specified {
            get {
                return this.totalOpenPositionsMonth1FieldSpecified;
            }
            set {
                this.totalOpenPositionsMonth1FieldSpecified = value;
            }
        }

        /// <remarks/>
        public ulong TotalOpenPositionsMonth2 {
            get {
                return this.totalOpenPositionsMonth2Field;
            }
            set {
                this.totalOpenPositionsMonth2Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalOpenPositionsMonth2Specified {
            get {
                return this.totalOpenPositionsMonth2FieldSpecified;
            }
            set {
                this.totalOpenPositionsMonth2FieldSpecified = value;
            }
        }

        /// <remarks/>
        public ulong TotalOpenPositionsMonth3 {
            get {
                return this.totalOpenPositionsMonth3Field;
            }
            set {
                this.totalOpenPositionsMonth3Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TotalOpenPositionsMonth3Specified {
            get {
                return this.totalOpenPositionsMonth3FieldSpecified;
            }
            set {
                this.totalOpenPositionsMonth3FieldSpecified = value;
            }
        }

    }
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PFSection2aItemAHedgeFundAggregatedAssetsInvestmentType {
        private ulong listedEquityMonth1Field;
        private ulong listedEquityMonth2Field;
        private ulong listedEquityMonth3Field;
        private ulong corporateBondsMonth1Field;
        private ulong corporateBondsMonth2Field;
        private ulong corporateBondsMonth3Field;
        private ulong convertibleBondsMonth1Field;
        private ulong convertibleBondsMonth2Field;
        private ulong convertibleBondsMonth3Field;
        private ulong sovereignBondsUSTreasuryMonth1Field;
        private ulong sovereignBondsUSTreasuryMonth2Field;
        private ulong sovereignBondsUSTreasuryMonth3Field;
        private ulong sovereignBondsAgencySecuritiesMonth1Field;
        private ulong sovereignBondsAgencySecuritiesMonth2Field;
        private ulong sovereignBondsAgencySecuritiesMonth3Field;
        private ulong sovereignBondsGSEBondsMonth1Field;
        private ulong sovereignBondsGSEBondsMonth2Field;
        private ulong sovereignBondsGSEBondsMonth3Field;
        private ulong sovereignBondsNonUSG10CountriesMonth1Field;
        private ulong sovereignBondsNonUSG10CountriesMonth2Field;
        private ulong sovereignBondsNonUSG10CountriesMonth3Field;
        private ulong sovereignBondsOtherMonth1Field;
        private ulong sovereignBondsOtherMonth2Field;
        private ulong sovereignBondsOtherMonth3Field;
        private ulong municipalBondsUSStateLocalMonth1Field;
        private ulong municipalBondsUSStateLocalMonth2Field;
        private ulong municipalBondsUSStateLocalMonth3Field;
        private ulong futuresMonth1Field;
        private ulong futuresMonth2Field;
        private ulong futuresMonth3Field;
        private decimal percentNAVInAfricaField;
        private decimal percentNAVInAsiaPacificField;
        private decimal percentNAVInEuropeEEAField;
        private decimal percentNAVInEuropeNonEEAField;
        private decimal percentNAVInMiddleEastField;
        private decimal percentNAVInNorthAmericaField;
        private decimal percentNAVInSouthAmericaField;
        private decimal percentNAVInSupranationalField;
        private decimal percentNAVInBrazilField;
        private decimal percentNAVInChinaField;
        private decimal percentNAVInIndiaField;
        private decimal percentNAVInJapanField;
        private decimal percentNAVInRussiaField;
        private decimal percentNAVInUSField;

        /// <remarks/>
        public ulong ListedEquityMonth1 {
            get {
                return this.listedEquityMonth1Field;
            }
            set {
                this.listedEquityMonth1Field = value;
            }
        }

        /// <remarks/>
        public ulong ListedEquityMonth2 {
            get {
                return this.listedEquityMonth2Field;
            }
            set {
                this.listedEquityMonth2Field = value;
            }
        }

        /// <remarks/>
        public ulong ListedEquityMonth3 {
            get {
                return this.listedEquityMonth3Field;
            }
            set {
                this.listedEquityMonth3Field = value;
            }
        }

        /// <remarks/>
        public ulong CorporateBondsMonth1 {
            get {
                return this.corporateBondsMonth1Field;
            }
            set {
                this.corporateBondsMonth1Field = value;
            }
        }

        /// <remarks/>
        public ulong CorporateBondsMonth2 {
            get {
                return this.corporateBondsMonth2Field;
            }
            set {
                this.corporateBondsMonth2Field = value;
            }
        }

        /// <remarks/>
        public ulong CorporateBondsMonth3 {
            get {
                return this.corporateBondsMonth3Field;
            }
            set {
                this.corporateBondsMonth3Field = value;
            }
        }

        /// <remarks/>
        public ulong ConvertibleBondsMonth1 {
            get {
                return this.convertibleBondsMonth1Field;
            }
            set {
                this.convertibleBondsMonth1Field = value;
            }
        }

        /// <remarks/>
        public ulong ConvertibleBondsMonth2 {
            get {
                return this.convertibleBondsMonth2Field;
            }
            set {
                this.convertibleBondsMonth2Field = value;
            }
        }

        /// <remarks/>
        public ulong ConvertibleBondsMonth3 {
            get {
                return this.convertibleBondsMonth3Field;
            }
            set {
                this.convertibleBondsMonth3Field = value;
            }
        }

        /// <remarks/>
        public ulong SovereignBondsUSTreasuryMonth1 {
            get {
                return this.sovereignBondsUSTreasuryMonth1Field;
            }
            set {
                this.sovereignBondsUSTreasuryMonth1Field = value;
            }
        }

        /// <remarks/>
        public ulong SovereignBondsUSTreasuryMonth2 {
            get {
                return this.sovereignBondsUSTreasuryMonth2Field;
            }
            set {
                this.sovereignBondsUSTreasuryMonth2Field = value;
            }
        }

        /// <remarks/>
        public ulong SovereignBondsUSTreasuryMonth3 {
            get {
                return this.sovereignBondsUSTreasuryMonth3Field;
            }
            set {
                this.sovereignBondsUSTreasuryMonth3Field = value;
            }
        }

        /// <remarks/>
        public ulong SovereignBondsAgencySecuritiesMonth1 {
            get {
                return this.sovereignBondsAgencySecuritiesMonth1Field;
            }
            set {
                this.sovereignBondsAgencySecuritiesMonth1Field = value;
            }
        }

        /// <remarks/>
        public ulong SovereignBondsAgencySecuritiesMonth2 {
            get {
                return this.sovereignBondsAgencySecuritiesMonth2Field;
            }
            set {
                this.sovereignBondsAgencySecuritiesMonth2Field = value;
            }
        }

        /// <remarks/>
        public ulong SovereignBondsAgencySecuritiesMonth3 {
            get {
                return this.sovereignBondsAgencySecuritiesMonth3Field;
            }
            set {
                this.sovereignBondsAgencySecuritiesMonth3Field = value;
            }
        }

        /// <remarks/>
        public ulong SovereignBondsGSEBondsMonth1 {
            get {
                return this.sovereignBondsGSEBondsMonth1Field;
            }
            set {
                this.sovereignBondsGSEBondsMonth1Field = value;
            }
        }

        /// <remarks/>
        public ulong SovereignBondsGSEBondsMonth2 {
            get {
                return this.sovereignBondsGSEBondsMonth2Field;
            }
            set {
                this.sovereignBondsGSEBondsMonth2Field = value;
            }
        }

        /// <remarks/>
        public ulong SovereignBondsGSEBondsMonth3 {
            get {
                return this.sovereignBondsGSEBondsMonth3Field;
            }
            set {
                this.sovereignBondsGSEBondsMonth3Field = value;
            }
        }

        /// <remarks/>
        public ulong SovereignBondsNonUSG10CountriesMonth1 {
            get {
                return this.sovereignBondsNonUSG10CountriesMonth1Field;
            }
            set {
                this.sovereignBondsNonUSG10CountriesMonth1Field = value;
            }
        }

        /// <remarks/>
        public ulong SovereignBondsNonUSG10CountriesMonth2 {
            get {
                return this.sovereignBondsNonUSG10CountriesMonth2Field;
            }
            set {
                this.sovereignBondsNonUSG10CountriesMonth2Field = value;
            }
        }

        /// <remarks/>
        public ulong SovereignBondsNonUSG10CountriesMonth3 {
            get {
                return this.sovereignBondsNonUSG10CountriesMonth3Field;
            }
            set {
                this.sovereignBondsNonUSG10CountriesMonth3Field = value;
            }
        }

        /// <remarks/>
        public ulong SovereignBondsOtherMonth1 {
            get {
                return this.sovereignBondsOtherMonth1Field;
            }
            set {
                this.sovereignBondsOtherMonth1Field = value;
            }
        }

        /// <remarks/>
        public ulong SovereignBondsOtherMonth2 {
            get {
                return this.sovereignBondsOtherMonth2Field;
            }
            set {
                this.sovereignBondsOtherMonth2Field = value;
            }
        }

        /// <remarks/>
        public ulong SovereignBondsOtherMonth3 {
            get {
                return this.sovereignBondsOtherMonth3Field;
            }
            set {
                this.sovereignBondsOtherMonth3Field = value;
            }
        }

        /// <remarks/>
        public ulong MunicipalBondsUSStateLocalMonth1 {
            get {
                return this.municipalBondsUSStateLocalMonth1Field;
            }
            set {
                this.municipalBondsUSStateLocalMonth1Field = value;
            }
        }

        /// <remarks/>
        public ulong MunicipalBondsUSStateLocalMonth2 {
            get {
                return this.municipalBondsUSStateLocalMonth2Field;
            }
            set {
                this.municipalBondsUSStateLocalMonth2Field = value;
            }
        }

        /// <remarks/>
        public ulong MunicipalBondsUSStateLocalMonth3 {
            get {
                return this.municipalBondsUSStateLocalMonth3Field;
            }
            set {
                this.municipalBondsUSStateLocalMonth3Field = value;
            }
        }

        /// <remarks/>
        public ulong FuturesMonth1 {
            get {
                return this.futuresMonth1Field;
            }
            set {
                this.futuresMonth1Field = value;
            }
        }

        /// <remarks/>
        public ulong FuturesMonth2 {
            get {
                return this.futuresMonth2Field;
            }
            set {
                this.futuresMonth2Field = value;
            }
        }

        /// <remarks/>
        public ulong FuturesMonth3 {
            get {
                return this.futuresMonth3Field;
            }
            set {
                this.futuresMonth3Field = value;
            }
        }

        /// <remarks/>
        public decimal PercentNAVInAfrica {
            get {
                return this.percentNAVInAfricaField;
            }
            set {
                this.percentNAVInAfricaField = value;
            }
        }

        /// <remarks/>
        public decimal PercentNAVInAsiaPacific {
            get {
                return this.percentNAVInAsiaPacificField;
            }
            set {
                this.percentNAVInAsiaPacificField = value;
            }
        }

        /// <remarks/>
        public decimal PercentNAVInEuropeEEA {
            get {
                return this.percentNAVInEuropeEEAField;
            }
            set {
                this.percentNAVInEuropeEEAField = value;
            }
        }

        /// <remarks/>
        public decimal PercentNAVInEuropeNonEEA {
            get {
                return this.percentNAVInEuropeNonEEAField;
            }
            set {
                this.percentNAVInEuropeNonEEAField = value;
            }
        }

        /// <remarks/>
        public decimal PercentNAVInMiddleEast {
            get {
                return this.percentNAVInMiddleEastField;
            }
            set {
                this.percentNAVInMiddleEastField = value;
            }
        }

        /// <remarks/>
        public decimal PercentNAVInNorthAmerica {
            get {
                return this.percentNAVInNorthAmericaField;
            }
            set {
                this.percentNAVInNorthAmericaField = value;
            }
        }

        /// <remarks/>
        public decimal PercentNAVInSouthAmerica {
            get {
                return this.percentNAVInSouthAmericaField;
            }
            set {
                this.percentNAVInSouthAmericaField = value;
            }
        }

        /// <remarks/>
        public decimal PercentNAVInSupranational {
            get {
                return this.percentNAVInSupranationalField;
            }
            set {
                this.percentNAVInSupranationalField = value;
            }
        }

        /// <remarks/>
        public decimal PercentNAVInBrazil {
            get {
                return this.percentNAVInBrazilField;
            }
            set {
                this.percentNAVInBrazilField = value;
            }
        }

        /// <remarks/>
        public decimal PercentNAVInChina {
            get {
                return this.percentNAVInChinaField;
            }
            set {
                this.percentNAVInChinaField = value;
            }
        }

        /// <remarks/>
        public decimal PercentNAVInIndia {
            get {
                return this.percentNAVInIndiaField;
            }
            set {
                this.percentNAVInIndiaField = value;
            }
        }

        /// <remarks/>
        public decimal PercentNAVInJapan {
            get {
                return this.percentNAVInJapanField;
            }
            set {
                this.percentNAVInJapanField = value;
            }
        }

        /// <remarks/>
        public decimal PercentNAVInRussia {
            get {
                return this.percentNAVInRussiaField;
            }
            set {
                this.percentNAVInRussiaField = value;
            }
        }

        /// <remarks/>
        public decimal PercentNAVInUS {
            get {
                return this.percentNAVInUSField;
            }
            set {
                this.percentNAVInUSField = value;
            }
        }
    }
}
