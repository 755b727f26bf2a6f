namespace Quavivex.ReportDataModels.FormPF {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PFSection2bItemDHedgeFundCreditorType {
        
        private CreditorNameType creditorNameCodeField;
        
        private string creditorOtherDescriptionField;
        
        private ulong amountOwedField;
        
        /// <remarks/>
        public CreditorNameType CreditorNameCode {
            get {
                return this.creditorNameCodeField;
            }
            set {
                this.creditorNameCodeField = value;
            }
        }
        
        /// <remarks/>
        public string CreditorOtherDescription {
            get {
                return this.creditorOtherDescriptionField;
            }
            set {
                this.creditorOtherDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public ulong AmountOwed {
            get {
                return this.amountOwedField;
            }
            set {
                this.amountOwedField = value;
            }
        }
    }
}
