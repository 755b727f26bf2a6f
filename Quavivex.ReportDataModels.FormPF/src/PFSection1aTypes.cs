using System.Xml.Serialization;

namespace Quavivex.ReportDataModels.FormPF
{
    /// <summary>
    /// A related person of the filing adviser (Section 1a Item A).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PFSection1aItemARelatedPersonType
    {
        private RelatedPersonTypeType relatedPersonTypeField;

        private uint cRDNumberField;

        private bool cRDNumberFieldSpecified;

        private string legalNameField;

        private uint sECNumberField;

        private bool sECNumberFieldSpecified;

        private SECNumberTypeType sECNumberTypeField;

        private bool sECNumberTypeFieldSpecified;

        private string nFAFirmIDField;

        private string largeTraderIDField;

        private string largeTraderIDSuffixField;

        public RelatedPersonTypeType RelatedPersonType
        {
            get
            {
                return this.relatedPersonTypeField;
            }
            set
            {
                this.relatedPersonTypeField = value;
            }
        }

        public uint CRDNumber
        {
            get
            {
                return this.cRDNumberField;
            }
            set
            {
                this.cRDNumberField = value;
            }
        }

        [XmlIgnore()]
        public bool CRDNumberSpecified
        {
            get
            {
                return this.cRDNumberFieldSpecified;
            }
            set
            {
                this.cRDNumberFieldSpecified = value;
            }
        }

        public string LegalName
        {
            get
            {
                return this.legalNameField;
            }
            set
            {
                this.legalNameField = value;
            }
        }

        public uint SECNumber
        {
            get
            {
                return this.sECNumberField;
            }
            set
            {
                this.sECNumberField = value;
            }
        }

        [XmlIgnore()]
        public bool SECNumberSpecified
        {
            get
            {
                return this.sECNumberFieldSpecified;
            }
            set
            {
                this.sECNumberFieldSpecified = value;
            }
        }

        public SECNumberTypeType SECNumberType
        {
            get
            {
                return this.sECNumberTypeField;
            }
            set
            {
                this.sECNumberTypeField = value;
            }
        }

        [XmlIgnore()]
        public bool SECNumberTypeSpecified
        {
            get
            {
                return this.sECNumberTypeFieldSpecified;
            }
            set
            {
                this.sECNumberTypeFieldSpecified = value;
            }
        }

        public string NFAFirmID
        {
            get
            {
                return this.nFAFirmIDField;
            }
            set
            {
                this.nFAFirmIDField = value;
            }
        }

        public string LargeTraderID
        {
            get
            {
                return this.largeTraderIDField;
            }
            set
            {
                this.largeTraderIDField = value;
            }
        }

        public string LargeTraderIDSuffix
        {
            get
            {
                return this.largeTraderIDSuffixField;
            }
            set
            {
                this.largeTraderIDSuffixField = value;
            }
        }
    }

    /// <summary>
    /// The signature of the filing adviser (Section 1a Item A).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PFSection1aItemASignatureMainType
    {
        private string individualNameField;

        private string signatureField;

        private string titleField;

        private string emailAddressField;

        private string telephoneNumberField;

        private System.DateTime signatureDateField;

        public string IndividualName
        {
            get
            {
                return this.individualNameField;
            }
            set
            {
                this.individualNameField = value;
            }
        }

        public string Signature
        {
            get
            {
                return this.signatureField;
            }
            set
            {
                this.signatureField = value;
            }
        }

        public string Title
        {
            get
            {
                return this.titleField;
            }
            set
            {
                this.titleField = value;
            }
        }

        public string EmailAddress
        {
            get
            {
                return this.emailAddressField;
            }
            set
            {
                this.emailAddressField = value;
            }
        }

        public string TelephoneNumber
        {
            get
            {
                return this.telephoneNumberField;
            }
            set
            {
                this.telephoneNumberField = value;
            }
        }

        [XmlElement(DataType="date")]
        public System.DateTime SignatureDate
        {
            get
            {
                return this.signatureDateField;
            }
            set
            {
                this.signatureDateField = value;
            }
        }
    }

    /// <summary>
    /// The signature of a related person, with the related persons it signs for.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PFSection1aItemASignatureRltdPrsnType : PFSection1aItemASignatureMainType
    {
        private PFSection1aItemASignatureRltdPrsnTypePFSection1aItemARelatedPerson[] linkedRelatedPersonListField;

        [XmlArrayItem("PFSection1aItemARelatedPerson", IsNullable=false)]
        public PFSection1aItemASignatureRltdPrsnTypePFSection1aItemARelatedPerson[] LinkedRelatedPersonList
        {
            get
            {
                return this.linkedRelatedPersonListField;
            }
            set
            {
                this.linkedRelatedPersonListField = value;
            }
        }
    }

    /// <summary>
    /// Identifies a related person by CRD number, legal name or NFA firm ID, as ItemElementName says.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType=true)]
    public class PFSection1aItemASignatureRltdPrsnTypePFSection1aItemARelatedPerson
    {
        private object itemField;

        private ItemChoiceType itemElementNameField;

        [XmlElement("CRDNumber", typeof(uint))]
        [XmlElement("LegalName", typeof(string))]
        [XmlElement("NFAFirmID", typeof(string))]
        [XmlChoiceIdentifier("ItemElementName")]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }

        [XmlIgnore()]
        public ItemChoiceType ItemElementName
        {
            get
            {
                return this.itemElementNameField;
            }
            set
            {
                this.itemElementNameField = value;
            }
        }
    }

    /// <summary>
    /// The adviser's assets by fund type (Section 1a Item B).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType=true)]
    public class PFXMLFilingPFSection1aItemBFilersAssetsByFundType
    {
        private PFXMLFilingPFSection1aItemBFilersAssetsByFundTypeFilersAssetsFundData[] assetsFundsField;

        [XmlElement("FilersAssetsFundData")]
        public PFXMLFilingPFSection1aItemBFilersAssetsByFundTypeFilersAssetsFundData[] AssetsFunds
        {
            get
            {
                return this.assetsFundsField;
            }
            set
            {
                this.assetsFundsField = value;
            }
        }
    }

    /// <summary>
    /// Regulatory and net assets under management of one fund type.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType=true)]
    public class PFXMLFilingPFSection1aItemBFilersAssetsByFundTypeFilersAssetsFundData
    {
        private PFSectionitemBFundTypeType fundTypeField;

        private long netAssetsFundsField;

        private ulong regulatoryAssetsFundsField;

        public PFSectionitemBFundTypeType FundType
        {
            get
            {
                return this.fundTypeField;
            }
            set
            {
                this.fundTypeField = value;
            }
        }

        public long NetAssetsFunds
        {
            get
            {
                return this.netAssetsFundsField;
            }
            set
            {
                this.netAssetsFundsField = value;
            }
        }

        public ulong RegulatoryAssetsFunds
        {
            get
            {
                return this.regulatoryAssetsFundsField;
            }
            set
            {
                this.regulatoryAssetsFundsField = value;
            }
        }
    }

    /// <summary>
    /// A comment on a question (Section 1a Item C).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PFSection1aItemCMiscellaneousType
    {
        private string questionNumberField;

        private string descriptionField;

        public string QuestionNumber
        {
            get
            {
                return this.questionNumberField;
            }
            set
            {
                this.questionNumberField = value;
            }
        }

        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }
    }

    /// <summary>
    /// A private fund reported in the filing.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PFFundType
    {
        private string fundIDField;

        private FundTypeType fundTypeField;

        private string fundNameField;

        private BooleanYNType cFTCFundField;

        private bool cFTCFundFieldSpecified;

        private BooleanYNType priorADVFundField;

        private bool priorADVFundFieldSpecified;

        private FundActionCodeType actionCodeField;

        private bool actionCodeFieldSpecified;

        private string nFAFirmIDField;

        public string FundID
        {
            get
            {
                return this.fundIDField;
            }
            set
            {
                this.fundIDField = value;
            }
        }

        public FundTypeType FundType
        {
            get
            {
                return this.fundTypeField;
            }
            set
            {
                this.fundTypeField = value;
            }
        }

        public string FundName
        {
            get
            {
                return this.fundNameField;
            }
            set
            {
                this.fundNameField = value;
            }
        }

        public BooleanYNType CFTCFund
        {
            get
            {
                return this.cFTCFundField;
            }
            set
            {
                this.cFTCFundField = value;
            }
        }

        [XmlIgnore()]
        public bool CFTCFundSpecified
        {
            get
            {
                return this.cFTCFundFieldSpecified;
            }
            set
            {
                this.cFTCFundFieldSpecified = value;
            }
        }

        public BooleanYNType PriorADVFund
        {
            get
            {
                return this.priorADVFundField;
            }
            set
            {
                this.priorADVFundField = value;
            }
        }

        [XmlIgnore()]
        public bool PriorADVFundSpecified
        {
            get
            {
                return this.priorADVFundFieldSpecified;
            }
            set
            {
                this.priorADVFundFieldSpecified = value;
            }
        }

        public FundActionCodeType ActionCode
        {
            get
            {
                return this.actionCodeField;
            }
            set
            {
                this.actionCodeField = value;
            }
        }

        [XmlIgnore()]
        public bool ActionCodeSpecified
        {
            get
            {
                return this.actionCodeFieldSpecified;
            }
            set
            {
                this.actionCodeFieldSpecified = value;
            }
        }

        public string NFAFirmID
        {
            get
            {
                return this.nFAFirmIDField;
            }
            set
            {
                this.nFAFirmIDField = value;
            }
        }
    }
}
