namespace Quavivex.ReportDataModels.FormPF
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PFSection1bItemCFundPerformanceType {
        
        private string fundIDField;

        private DateNAExType lastFiscalDateMonth1Field;

        private DecimalNAExRestricted10p2Type grossValueMonth1Field;

        private DecimalNAExRestricted10p2Type netValueMonth1Field;

        private DateNAExType lastFiscalDateMonth2Field;

        private DecimalNAExRestricted10p2Type grossValueMonth2Field;

        private DecimalNAExRestricted10p2Type netValueMonth2Field;

        private DateNAExType lastFiscalDateMonth3Field;

        private DecimalNAExRestricted10p2Type grossValueMonth3Field;

        private DecimalNAExRestricted10p2Type netValueMonth3Field;

        private DateNAExType lastFiscalDateQuarter1Field;

        private DecimalNAExRestricted10p2Type grossValueQuarter1Field;

        private DecimalNAExRestricted10p2Type netValueQuarter1Field;

        private DateNAExType lastFiscalDateMonth4Field;

        private DecimalNAExRestricted10p2Type grossValueMonth4Field;

        private DecimalNAExRestricted10p2Type netValueMonth4Field;

        private DateNAExType lastFiscalDateMonth5Field;

        private DecimalNAExRestricted10p2Type grossValueMonth5Field;

        private DecimalNAExRestricted10p2Type netValueMonth5Field;

        private DateNAExType lastFiscalDateMonth6Field;

        private DecimalNAExRestricted10p2Type grossValueMonth6Field;

        private DecimalNAExRestricted10p2Type netValueMonth6Field;

        private DateNAExType lastFiscalDateQuarter2Field;

        private DecimalNAExRestricted10p2Type grossValueQuarter2Field;

        private DecimalNAExRestricted10p2Type netValueQuarter2Field;

        private DateNAExType lastFiscalDateMonth7Field;

        private DecimalNAExRestricted10p2Type grossValueMonth7Field;

        private DecimalNAExRestricted10p2Type netValueMonth7Field;

        private DateNAExType lastFiscalDateMonth8Field;

        private DecimalNAExRestricted10p2Type grossValueMonth8Field;

        private DecimalNAExRestricted10p2Type netValueMonth8Field;

        private DateNAExType lastFiscalDateMonth9Field;

        private DecimalNAExRestricted10p2Type grossValueMonth9Field;

        private DecimalNAExRestricted10p2Type netValueMonth9Field;

        private DateNAExType lastFiscalDateQuarter3Field;

        private DecimalNAExRestricted10p2Type grossValueQuarter3Field;

        private DecimalNAExRestricted10p2Type netValueQuarter3Field;

        private DateNAExType lastFiscalDateMonth10Field;

        private DecimalNAExRestricted10p2Type grossValueMonth10Field;

        private DecimalNAExRestricted10p2Type netValueMonth10Field;

        private DateNAExType lastFiscalDateMonth11Field;

        private DecimalNAExRestricted10p2Type grossValueMonth11Field;

        private DecimalNAExRestricted10p2Type netValueMonth11Field;

        private DateNAExType lastFiscalDateMonth12Field;

        private DecimalNAExRestricted10p2Type grossValueMonth12Field;

        private DecimalNAExRestricted10p2Type netValueMonth12Field;

        private DateNAExType lastFiscalDateQuarter4Field;

        private DecimalNAExRestricted10p2Type grossValueQuarter4Field;

        private DecimalNAExRestricted10p2Type netValueQuarter4Field;

        private DateNAExType lastFiscalDateYearField;

        private DecimalNAExRestricted10p2Type grossValueYearField;

        private DecimalNAExRestricted10p2Type netValueYearField;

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
        public DateNAExType LastFiscalDateMonth1 {
            get {
                return this.lastFiscalDateMonth1Field;
            }
            set {
                this.lastFiscalDateMonth1Field = value;
            }
        }

        /// <remarks/>
        public DecimalNAExRestricted10p2Type GrossValueMonth1 {
            get {
                return this.grossValueMonth1Field;
            }
            set {
                this.grossValueMonth1Field = value;
            }
        }

        /// <remarks/>
        public DecimalNAExRestricted10p2Type NetValueMonth1 {
            get {
                return this.netValueMonth1Field;
            }
            set {
                this.netValueMonth1Field = value;
            }
        }

        /// <remarks/>
        public DateNAExType LastFiscalDateMonth2 {
            get {
                return this.lastFiscalDateMonth2Field;
            }
            set {
                this.lastFiscalDateMonth2Field = value;
            }
        }

        /// <remarks/>
        public DecimalNAExRestricted10p2Type GrossValueMonth2 {
            get {
                return this.grossValueMonth2Field;
            }
            set {
                this.grossValueMonth2Field = value;
            }
        }

        /// <remarks/>
        public DecimalNAExRestricted10p2Type NetValueMonth2 {
            get {
                return this.netValueMonth2Field;
            }
            set {
                this.netValueMonth2Field = value;
            }
        }

        /// <remarks/>
        public DateNAExType LastFiscalDateMonth3 {
            get {
                return this.lastFiscalDateMonth3Field;
            }
            set {
                this.lastFiscalDateMonth3Field = value;
            }
        }

        /// <remarks/>
        public DecimalNAExRestricted10p2Type GrossValueMonth3 {
            get {
                return this.grossValueMonth3Field;
            }
            set {
                this.grossValueMonth3Field = value;
            }
        }

        /// <remarks/>
        public DecimalNAExRestricted10p2Type NetValueMonth3 {
            get {
                return this.netValueMonth3Field;
            }
            set {
                this.netValueMonth3Field = value;
            }
        }

        /// <remarks/>
        public DateNAExType LastFiscalDateQuarter1 {
            get {
                return this.lastFiscalDateQuarter1Field;
            }
            set {
                this.lastFiscalDateQuarter1Field = value;
            }
        }

        /// <remarks/>
        public DecimalNAExRestricted10p2Type GrossValueQuarter1 {
            get {
                return this.grossValueQuarter1Field;
            }
            set {
                this.grossValueQuarter1Field = value;
            }
        }

        /// <remarks/>
        public DecimalNAExRestricted10p2Type NetValueQuarter1 {
            get {
                return this.netValueQuarter1Field;
            }
            set {
                this.netValueQuarter1Field = value;
            }
        }

        /// <remarks/>
        public DateNAExType LastFiscalDateMonth4 {
            get {
                return this.lastFiscalDateMonth4Field;
            }
            set {
                this.lastFiscalDateMonth4Field = value;
            }
        }

        /// <remarks/>
        public DecimalNAExRestricted10p2Type GrossValueMonth4 {
            get {
                return this.grossValueMonth4Field;
            }
            set {
                this.grossValueMonth4Field = value;
            }
        }

        /// <remarks/>
        public DecimalNAExRestricted10p2Type NetValueMonth4 {
            get {
                return this.netValueMonth4Field;
            }
            set {
                this.netValueMonth4Field = value;
            }
        }

        /// <remarks/>
        public DateNAExType LastFiscalDateMonth5 {
            get {
                return this.lastFiscalDateMonth5Field;
            }
            set {
                this.lastFiscalDateMonth5Field = value;
            }
        }

        /// <remarks/>
        public DecimalNAExRestricted10p2Type GrossValueMonth5 {
            get {
                return this.grossValueMonth5Field;
            }
            set {
                this.grossValueMonth5Field = value;
            }
        }

        /// <remarks/>
        public DecimalNAExRestricted10p2Type NetValueMonth5 {
            get {
                return this.netValueMonth5Field;
            }
            set {
                this.netValueMonth5Field = value;
            }
        }

        /// <remarks/>
        public DateNAExType LastFiscalDateMonth6 {
            get {
                return this.lastFiscalDateMonth6Field;
            }
            set {
                this.lastFiscalDateMonth6Field = value;
            }
        }

        /// <remarks/>
        public DecimalNAExRestricted10p2Type GrossValueMonth6 {
            get {
                return this.grossValueMonth6Field;
            }
            set {
                this.grossValueMonth6Field = value;
            }
        }

        /// <remarks/>
        public DecimalNAExRestricted10p2Type NetValueMonth6 {
            get {
                return this.netValueMonth6Field;
            }
            set {
                this.netValueMonth6Field = value;
            }
        }

        /// <remarks/>
        public DateNAExType LastFiscalDateQuarter2 {
            get {
                return this.lastFiscalDateQuarter2Field;
            }
            set {
                this.lastFiscalDateQuarter2Field = value;
            }
        }

        /// <remarks/>
        public DecimalNAExRestricted10p2Type GrossValueQuarter2 {
            get {
                return this.grossValueQuarter2Field;
            }
            set {
                this.grossValueQuarter2Field = value;
            }
        }

        /// <remarks/>
        public DecimalNAExRestricted10p2Type NetValueQuarter2 {
            get {
                return this.netValueQuarter2Field;
            }
            set {
                this.netValueQuarter2Field = value;
            }
        }

        /// <remarks/>
        public DateNAExType LastFiscalDateMonth7 {
            get {
                return this.lastFiscalDateMonth7Field;
            }
            set {
                this.lastFiscalDateMonth7Field = value;
            }
        }

        /// <remarks/>
        public DecimalNAExRestricted10p2Type GrossValueMonth7 {
            get {
                return this.grossValueMonth7Field;
            }
            set {
                this.grossValueMonth7Field = value;
            }
        }

        /// <remarks/>
        public DecimalNAExRestricted10p2Type NetValueMonth7 {
            get {
                return this.netValueMonth7Field;
            }
            set {
                this.netValueMonth7Field = value;
            }
        }

        /// <remarks/>
        public DateNAExType LastFiscalDateMonth8 {
            get {
                return this.lastFiscalDateMonth8Field;
            }
            set {
                this.lastFiscalDateMonth8Field = value;
            }
        }

        /// <remarks/>
        public DecimalNAExRestricted10p2Type GrossValueMonth8 {
            get {
                return this.grossValueMonth8Field;
            }
            set {
                this.grossValueMonth8Field = value;
            }
        }

        /// <remarks/>
        public DecimalNAExRestricted10p2Type NetValueMonth8 {
            get {
                return this.netValueMonth8Field;
            }
            set {
                this.netValueMonth8Field = value;
            }
        }

        /// <remarks/>
        public DateNAExType LastFiscalDateMonth9 {
            get {
                return this.lastFiscalDateMonth9Field;
            }
            set {
                this.lastFiscalDateMonth9Field = value;
            }
        }

        /// <remarks/>
        public DecimalNAExRestricted10p2Type GrossValueMonth9 {
            get {
                return this.grossValueMonth9Field;
            }
            set {
                this.grossValueMonth9Field = value;
            }
        }

        /// <remarks/>
        public DecimalNAExRestricted10p2Type NetValueMonth9 {
            get {
                return this.netValueMonth9Field;
            }
            set {
                this.netValueMonth9Field = value;
            }
        }

        /// <remarks/>
        public DateNAExType LastFiscalDateQuarter3 {
            get {
                return this.lastFiscalDateQuarter3Field;
            }
            set {
                this.lastFiscalDateQuarter3Field = value;
            }
        }

        /// <remarks/>
        public DecimalNAExRestricted10p2Type GrossValueQuarter3 {
            get {
                return this.grossValueQuarter3Field;
            }
            set {
                this.grossValueQuarter3Field = value;
            }
        }

        /// <remarks/>
        public DecimalNAExRestricted10p2Type NetValueQuarter3 {
            get {
                return this.netValueQuarter3Field;
            }
            set {
                this.netValueQuarter3Field = value;
            }
        }

        /// <remarks/>
        public DateNAExType LastFiscalDateMonth10 {
            get {
                return this.lastFiscalDateMonth10Field;
            }
            set {
                this.lastFiscalDateMonth10Field = value;
            }
        }

        /// <remarks/>
        public DecimalNAExRestricted10p2Type GrossValueMonth10 {
            get {
                return this.grossValueMonth10Field;
            }
            set {
                this.grossValueMonth10Field = value;
            }
        }

        /// <remarks/>
        public DecimalNAExRestricted10p2Type NetValueMonth10 {
            get {
                return this.netValueMonth10Field;
            }
            set {
                this.netValueMonth10Field = value;
            }
        }

        /// <remarks/>
        public DateNAExType LastFiscalDateMonth11 {
            get {
                return this.lastFiscalDateMonth11Field;
            }
            set {
                this.lastFiscalDateMonth11Field = value;
            }
        }

        /// <remarks/>
        public DecimalNAExRestricted10p2Type GrossValueMonth11 {
            get {
                return this.grossValueMonth11Field;
            }
            set {
                this.grossValueMonth11Field = value;
            }
        }

        /// <remarks/>
        public DecimalNAExRestricted10p2Type NetValueMonth11 {
            get {
                return this.netValueMonth11Field;
            }
            set {
                this.netValueMonth11Field = value;
            }
        }

        /// <remarks/>
        public DateNAExType LastFiscalDateMonth12 {
            get {
                return this.lastFiscalDateMonth12Field;
            }
            set {
                this.lastFiscalDateMonth12Field = value;
            }
        }

        /// <remarks/>
        public DecimalNAExRestricted10p2Type GrossValueMonth12 {
            get {
                return this.grossValueMonth12Field;
            }
            set {
                this.grossValueMonth12Field = value;
            }
        }

        /// <remarks/>
        public DecimalNAExRestricted10p2Type NetValueMonth12 {
            get {
                return this.netValueMonth12Field;
            }
            set {
                this.netValueMonth12Field = value;
            }
        }

        /// <remarks/>
        public DateNAExType LastFiscalDateQuarter4 {
            get {
                return this.lastFiscalDateQuarter4Field;
            }
            set {
                this.lastFiscalDateQuarter4Field = value;
            }
        }

        /// <remarks/>
        public DecimalNAExRestricted10p2Type GrossValueQuarter4 {
            get {
                return this.grossValueQuarter4Field;
            }
            set {
                this.grossValueQuarter4Field = value;
            }
        }

        /// <remarks/>
        public DecimalNAExRestricted10p2Type NetValueQuarter4 {
            get {
                return this.netValueQuarter4Field;
            }
            set {
                this.netValueQuarter4Field = value;
            }
        }

        /// <remarks/>
        public DateNAExType LastFiscalDateYear {
            get {
                return this.lastFiscalDateYearField;
            }
            set {
                this.lastFiscalDateYearField = value;
            }
        }

        /// <remarks/>
        public DecimalNAExRestricted10p2Type GrossValueYear {
            get {
                return this.grossValueYearField;
            }
            set {
                this.grossValueYearField = value;
            }
        }

        /// <remarks/>
        public DecimalNAExRestricted10p2Type NetValueYear {
            get {
                return this.netValueYearField;
            }
            set {
                this.netValueYearField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PFSection1bItemBFundAssetType {
        
        private string fundIDField;

        private long grossAssetValueField;

        private long netAssetValueField;

        private long equityValueInOtherFundsField;

        private long parallelManagedAccountValueField;

        private ulong borrowedTotalAmountField;

        private bool borrowedTotalAmountFieldSpecified;

        private byte borrowedFromUSFinancialInstitutionAmountField;

        private bool borrowedFromUSFinancialInstitutionAmountFieldSpecified;

        private byte borrowedFromNonUSFinancialInstitutionAmountField;

        private bool borrowedFromNonUSFinancialInstitutionAmountFieldSpecified;

        private byte borrowedFromUSNonFinancialInstitutionAmountField;

        private bool borrowedFromUSNonFinancialInstitutionAmountFieldSpecified;

        private byte borrowedFromNonUSNonFinancialInstitutionAmountField;

        private bool borrowedFromNonUSNonFinancialInstitutionAmountFieldSpecified;

        private bool hasDerivativesPositionsField;

        private bool hasDerivativesPositionsFieldSpecified;

        private ulong derivativesPositionsValueField;

        private bool derivativesPositionsValueFieldSpecified;

        private long fairValueLevel1AssetsAmountField;

        private bool fairValueLevel1AssetsAmountFieldSpecified;

        private long fairValueLevel2AssetsAmountField;

        private bool fairValueLevel2AssetsAmountFieldSpecified;

        private long fairValueLevel3AssetsAmountField;

        private bool fairValueLevel3AssetsAmountFieldSpecified;

        private long costBasedAssetsAmountField;

        private bool costBasedAssetsAmountFieldSpecified;

        private long fairValueLevel1LiabilitiesAmountField;

        private bool fairValueLevel1LiabilitiesAmountFieldSpecified;

        private long fairValueLevel2LiabilitiesAmountField;

        private bool fairValueLevel2LiabilitiesAmountFieldSpecified;

        private long fairValueLevel3LiabilitiesAmountField;

        private bool fairValueLevel3LiabilitiesAmountFieldSpecified;

        private long costBasedLiabilitiesAmountField;

        private bool costBasedLiabilitiesAmountFieldSpecified;

        private byte beneficiallyOwnedByTop5PercentField;

        private byte beneficiallyOwnedByUSPersonsPercentField;

        private byte beneficiallyOwnedByNonUSPersonsPercentField;

        private byte beneficiallyOwnedByBrokerDealersPercentField;

        private byte beneficiallyOwnedByInsuranceCompaniesPercentField;

        private byte beneficiallyOwnedByInvestmentCompaniesPercentField;

        private byte beneficiallyOwnedByPrivateFundsPercentField;

        private byte beneficiallyOwnedByNonProfitsPercentField;

        private byte beneficiallyOwnedByPensionPlansPercentField;

        private byte beneficiallyOwnedByBankingInstitutionsPercentField;

        private byte beneficiallyOwnedByGovernmentEntitiesPercentField;

        private byte beneficiallyOwnedByGovernmentPensionsPercentField;

        private byte beneficiallyOwnedByForeignInstitutionsPercentField;

        private byte beneficiallyOwnedByNonUSIntermediariesPercentField;

        private byte beneficiallyOwnedByOthersPercentField;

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
        public long GrossAssetValue {
            get {
                return this.grossAssetValueField;
            }
            set {
                this.grossAssetValueField = value;
            }
        }

        /// <remarks/>
        public long NetAssetValue {
            get {
                return this.netAssetValueField;
            }
            set {
                this.netAssetValueField = value;
            }
        }

        /// <remarks/>
        public long EquityValueInOtherFunds {
            get {
                return this.equityValueInOtherFundsField;
            }
            set {
                this.equityValueInOtherFundsField = value;
            }
        }

        /// <remarks/>
        public long ParallelManagedAccountValue {
            get {
                return this.parallelManagedAccountValueField;
            }
            set {
                this.parallelManagedAccountValueField = value;
            }
        }

        /// <remarks/>
        public ulong BorrowedTotalAmount {
            get {
                return this.borrowedTotalAmountField;
            }
            set {
                this.borrowedTotalAmountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BorrowedTotalAmountSpecified {
            get {
                return this.borrowedTotalAmountFieldSpecified;
            }
            set {
                this.borrowedTotalAmountFieldSpecified = value;
            }
        }

        /// <remarks/>
        public byte BorrowedFromUSFinancialInstitutionAmount {
            get {
                return this.borrowedFromUSFinancialInstitutionAmountField;
            }
            set {
                this.borrowedFromUSFinancialInstitutionAmountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BorrowedFromUSFinancialInstitutionAmountSpecified {
            get {
                return this.borrowedFromUSFinancialInstitutionAmountFieldSpecified;
            }
            set {
                this.borrowedFromUSFinancialInstitutionAmountFieldSpecified = value;
            }
        }

        /// <remarks/>
        public byte BorrowedFromNonUSFinancialInstitutionAmount {
            get {
                return this.borrowedFromNonUSFinancialInstitutionAmountField;
            }
            set {
                this.borrowedFromNonUSFinancialInstitutionAmountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BorrowedFromNonUSFinancialInstitutionAmountSpecified {
            get {
                return this.borrowedFromNonUSFinancialInstitutionAmountFieldSpecified;
            }
            set {
                this.borrowedFromNonUSFinancialInstitutionAmountFieldSpecified = value;
            }
        }

        /// <remarks/>
        public byte BorrowedFromUSNonFinancialInstitutionAmount {
            get {
                return this.borrowedFromUSNonFinancialInstitutionAmountField;
            }
            set {
                this.borrowedFromUSNonFinancialInstitutionAmountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BorrowedFromUSNonFinancialInstitutionAmountSpecified {
            get {
                return this.borrowedFromUSNonFinancialInstitutionAmountFieldSpecified;
            }
            set {
                this.borrowedFromUSNonFinancialInstitutionAmountFieldSpecified = value;
            }
        }

        /// <remarks/>
        public byte BorrowedFromNonUSNonFinancialInstitutionAmount {
            get {
                return this.borrowedFromNonUSNonFinancialInstitutionAmountField;
            }
            set {
                this.borrowedFromNonUSNonFinancialInstitutionAmountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BorrowedFromNonUSNonFinancialInstitutionAmountSpecified {
            get {
                return this.borrowedFromNonUSNonFinancialInstitutionAmountFieldSpecified;
            }
            set {
                this.borrowedFromNonUSNonFinancialInstitutionAmountFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool HasDerivativesPositions {
            get {
                return this.hasDerivativesPositionsField;
            }
            set {
                this.hasDerivativesPositionsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasDerivativesPositionsSpecified {
            get {
                return this.hasDerivativesPositionsFieldSpecified;
            }
            set {
                this.hasDerivativesPositionsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ulong DerivativesPositionsValue {
            get {
                return this.derivativesPositionsValueField;
            }
            set {
                this.derivativesPositionsValueField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DerivativesPositionsValueSpecified {
            get {
                return this.derivativesPositionsValueFieldSpecified;
            }
            set {
                this.derivativesPositionsValueFieldSpecified = value;
            }
        }

        /// <remarks/>
        public long FairValueLevel1AssetsAmount {
            get {
                return this.fairValueLevel1AssetsAmountField;
            }
            set {
                this.fairValueLevel1AssetsAmountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FairValueLevel1AssetsAmountSpecified {
            get {
                return this.fairValueLevel1AssetsAmountFieldSpecified;
            }
            set {
                this.fairValueLevel1AssetsAmountFieldSpecified = value;
            }
        }

        /// <remarks/>
        public long FairValueLevel2AssetsAmount {
            get {
                return this.fairValueLevel2AssetsAmountField;
            }
            set {
                this.fairValueLevel2AssetsAmountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FairValueLevel2AssetsAmountSpecified {
            get {
                return this.fairValueLevel2AssetsAmountFieldSpecified;
            }
            set {
                this.fairValueLevel2AssetsAmountFieldSpecified = value;
            }
        }

        /// <remarks/>
        public long FairValueLevel3AssetsAmount {
            get {
                return this.fairValueLevel3AssetsAmountField;
            }
            set {
                this.fairValueLevel3AssetsAmountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FairValueLevel3AssetsAmountSpecified {
            get {
                return this.fairValueLevel3AssetsAmountFieldSpecified;
            }
            set {
                this.fairValueLevel3AssetsAmountFieldSpecified = value;
            }
        }

        /// <remarks/>
        public long CostBasedAssetsAmount {
            get {
                return this.costBasedAssetsAmountField;
            }
            set {
                this.costBasedAssetsAmountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CostBasedAssetsAmountSpecified {
            get {
                return this.costBasedAssetsAmountFieldSpecified;
            }
            set {
                this.costBasedAssetsAmountFieldSpecified = value;
            }
        }

        /// <remarks/>
        public long FairValueLevel1LiabilitiesAmount {
            get {
                return this.fairValueLevel1LiabilitiesAmountField;
            }
            set {
                this.fairValueLevel1LiabilitiesAmountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FairValueLevel1LiabilitiesAmountSpecified {
            get {
                return this.fairValueLevel1LiabilitiesAmountFieldSpecified;
            }
            set {
                this.fairValueLevel1LiabilitiesAmountFieldSpecified = value;
            }
        }

        /// <remarks/>
        public long FairValueLevel2LiabilitiesAmount {
            get {
                return this.fairValueLevel2LiabilitiesAmountField;
            }
            set {
                this.fairValueLevel2LiabilitiesAmountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FairValueLevel2LiabilitiesAmountSpecified {
            get {
                return this.fairValueLevel2LiabilitiesAmountFieldSpecified;
            }
            set {
                this.fairValueLevel2LiabilitiesAmountFieldSpecified = value;
            }
        }

        /// <remarks/>
        public long FairValueLevel3LiabilitiesAmount {
            get {
                return this.fairValueLevel3LiabilitiesAmountField;
            }
            set {
                this.fairValueLevel3LiabilitiesAmountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FairValueLevel3LiabilitiesAmountSpecified {
            get {
                return this.fairValueLevel3LiabilitiesAmountFieldSpecified;
            }
            set {
                this.fairValueLevel3LiabilitiesAmountFieldSpecified = value;
            }
        }

        /// <remarks/>
        public long CostBasedLiabilitiesAmount {
            get {
                return this.costBasedLiabilitiesAmountField;
            }
            set {
                this.costBasedLiabilitiesAmountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CostBasedLiabilitiesAmountSpecified {
            get {
                return this.costBasedLiabilitiesAmountFieldSpecified;
            }
            set {
                this.costBasedLiabilitiesAmountFieldSpecified = value;
            }
        }

        /// <remarks/>
        public byte BeneficiallyOwnedByTop5Percent {
            get {
                return this.beneficiallyOwnedByTop5PercentField;
            }
            set {
                this.beneficiallyOwnedByTop5PercentField = value;
            }
        }

        /// <remarks/>
        public byte BeneficiallyOwnedByUSPersonsPercent {
            get {
                return this.beneficiallyOwnedByUSPersonsPercentField;
            }
            set {
                this.beneficiallyOwnedByUSPersonsPercentField = value;
            }
        }

        /// <remarks/>
        public byte BeneficiallyOwnedByNonUSPersonsPercent {
            get {
                return this.beneficiallyOwnedByNonUSPersonsPercentField;
            }
            set {
                this.beneficiallyOwnedByNonUSPersonsPercentField = value;
            }
        }

        /// <remarks/>
        public byte BeneficiallyOwnedByBrokerDealersPercent {
            get {
                return this.beneficiallyOwnedByBrokerDealersPercentField;
            }
            set {
                this.beneficiallyOwnedByBrokerDealersPercentField = value;
            }
        }

        /// <remarks/>
        public byte BeneficiallyOwnedByInsuranceCompaniesPercent {
            get {
                return this.beneficiallyOwnedByInsuranceCompaniesPercentField;
            }
            set {
                this.beneficiallyOwnedByInsuranceCompaniesPercentField = value;
            }
        }

        /// <remarks/>
        public byte BeneficiallyOwnedByInvestmentCompaniesPercent {
            get {
                return this.beneficiallyOwnedByInvestmentCompaniesPercentField;
            }
            set {
                this.beneficiallyOwnedByInvestmentCompaniesPercentField = value;
            }
        }

        /// <remarks/>
        public byte BeneficiallyOwnedByPrivateFundsPercent {
            get {
                return this.beneficiallyOwnedByPrivateFundsPercentField;
            }
            set {
                this.beneficiallyOwnedByPrivateFundsPercentField = value;
            }
        }

        /// <remarks/>
        public byte BeneficiallyOwnedByNonProfitsPercent {
            get {
                return this.beneficiallyOwnedByNonProfitsPercentField;
            }
            set {
                this.beneficiallyOwnedByNonProfitsPercentField = value;
            }
        }

        /// <remarks/>
        public byte BeneficiallyOwnedByPensionPlansPercent {
            get {
                return this.beneficiallyOwnedByPensionPlansPercentField;
            }
            set {
                this.beneficiallyOwnedByPensionPlansPercentField = value;
            }
        }

        /// <remarks/>
        public byte BeneficiallyOwnedByBankingInstitutionsPercent {
            get {
                return this.beneficiallyOwnedByBankingInstitutionsPercentField;
            }
            set {
                this.beneficiallyOwnedByBankingInstitutionsPercentField = value;
            }
        }

        /// <remarks/>
        public byte BeneficiallyOwnedByGovernmentEntitiesPercent {
            get {
                return this.beneficiallyOwnedByGovernmentEntitiesPercentField;
            }
            set {
                this.beneficiallyOwnedByGovernmentEntitiesPercentField = value;
            }
        }

        /// <remarks/>
        public byte BeneficiallyOwnedByGovernmentPensionsPercent {
            get {
                return this.beneficiallyOwnedByGovernmentPensionsPercentField;
            }
            set {
                this.beneficiallyOwnedByGovernmentPensionsPercentField = value;
            }
        }

        /// <remarks/>
        public byte BeneficiallyOwnedByForeignInstitutionsPercent {
            get {
                return this.beneficiallyOwnedByForeignInstitutionsPercentField;
            }
            set {
                this.beneficiallyOwnedByForeignInstitutionsPercentField = value;
            }
        }

        /// <remarks/>
        public byte BeneficiallyOwnedByNonUSIntermediariesPercent {
            get {
                return this.beneficiallyOwnedByNonUSIntermediariesPercentField;
            }
            set {
                this.beneficiallyOwnedByNonUSIntermediariesPercentField = value;
            }
        }

        /// <remarks/>
        public byte BeneficiallyOwnedByOthersPercent {
            get {
                return this.beneficiallyOwnedByOthersPercentField;
            }
            set {
                this.beneficiallyOwnedByOthersPercentField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PFSection1bItemAParallelFundType {
        
        private bool isCFTCFundField;

        private bool isCFTCFundFieldSpecified;

        private string fundNameField;

        private string parallelFundIDField;

        private string nFAFundIDField;

        private string lEIField;

        /// <remarks/>
        public bool IsCFTCFund {
            get {
                return this.isCFTCFundField;
            }
            set {
                this.isCFTCFundField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsCFTCFundSpecified {
            get {
                return this.isCFTCFundFieldSpecified;
            }
            set {
                this.isCFTCFundFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string FundName {
            get {
                return this.fundNameField;
            }
            set {
                this.fundNameField = value;
            }
        }

        /// <remarks/>
        public string ParallelFundID {
            get {
                return this.parallelFundIDField;
            }
            set {
                this.parallelFundIDField = value;
            }
        }

        /// <remarks/>
        public string NFAFundID {
            get {
                return this.nFAFundIDField;
            }
            set {
                this.nFAFundIDField = value;
            }
        }

        /// <remarks/>
        public string LEI {
            get {
                return this.lEIField;
            }
            set {
                this.lEIField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PFSection1bItemAFundIdentInfoType {
        
        private string fundIDField;

        private string nFAFundIDField;

        private string lEIField;

        private bool isMasterFundField;

        private bool isParallelFundsAggregatedField;

        private PFSection1bItemAParallelFundType[] parallelFundsField;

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
        public string NFAFundID {
            get {
                return this.nFAFundIDField;
            }
            set {
                this.nFAFundIDField = value;
            }
        }

        /// <remarks/>
        public string LEI {
            get {
                return this.lEIField;
            }
            set {
                this.lEIField = value;
            }
        }

        /// <remarks/>
        public bool IsMasterFund {
            get {
                return this.isMasterFundField;
            }
            set {
                this.isMasterFundField = value;
            }
        }

        /// <remarks/>
        public bool IsParallelFundsAggregated {
            get {
                return this.isParallelFundsAggregatedField;
            }
            set {
                this.isParallelFundsAggregatedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("PFSection1bItemAFundParallelFund", IsNullable=false)]
        public PFSection1bItemAParallelFundType[] ParallelFunds {
            get {
                return this.parallelFundsField;
            }
            set {
                this.parallelFundsField = value;
            }
        }
    }
    
}
