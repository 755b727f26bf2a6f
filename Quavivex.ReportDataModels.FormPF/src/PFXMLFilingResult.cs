using System.Xml.Serialization;

namespace Quavivex.ReportDataModels.FormPF
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class PFXMLFilingResult 
    {
        private uint uploadIDField;
        
        private bool uploadIDFieldSpecified;
        
        private uint filingIDField;
        
        private bool filingIDFieldSpecified;
        
        private PFXMLFilingResultOperationStatus operationStatusField;
        
        private bool operationStatusFieldSpecified;
        
        private string userReferenceIDField;
        
        private ErrorMessageType[] errorMessagesField;
        
        public uint UploadID 
        {
            get 
            {
                return this.uploadIDField;
            }
            set 
            {
                this.uploadIDField = value;
            }
        }
        
        [XmlIgnore()]
        public bool UploadIDSpecified 
        {
            get 
            {
                return this.uploadIDFieldSpecified;
            }
            set 
            {
                this.uploadIDFieldSpecified = value;
            }
        }
        
        public uint FilingID 
        {
            get 
            {
                return this.filingIDField;
            }
            set 
            {
                this.filingIDField = value;
            }
        }
        
        [XmlIgnore()]
        public bool FilingIDSpecified 
        {
            get 
            {
                return this.filingIDFieldSpecified;
            }
            set 
            {
                this.filingIDFieldSpecified = value;
            }
        }
        
        public PFXMLFilingResultOperationStatus OperationStatus 
        {
            get 
            {
                return this.operationStatusField;
            }
            set 
            {
                this.operationStatusField = value;
            }
        }
        
        [XmlIgnore()]
        public bool OperationStatusSpecified 
        {
            get 
            {
                return this.operationStatusFieldSpecified;
            }
            set 
            {
                this.operationStatusFieldSpecified = value;
            }
        }
        
        public string UserReferenceID 
        {
            get 
            {
                return this.userReferenceIDField;
            }
            set 
            {
                this.userReferenceIDField = value;
            }
        }
        
        [XmlArrayItem("ErrorMessage", IsNullable=false)]
        public ErrorMessageType[] ErrorMessages 
        {
            get 
            {
                return this.errorMessagesField;
            }
            set 
            {
                this.errorMessagesField = value;
            }
        }
    }
}
