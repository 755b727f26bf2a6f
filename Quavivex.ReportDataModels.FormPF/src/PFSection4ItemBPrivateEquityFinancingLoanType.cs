using System.Xml.Serialization;

namespace Quavivex.ReportDataModels.FormPF {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PFSection4ItemBPrivateEquityFinancingLoanType {
        
        private CreditorCounterpartyType personCodeField;
        
        private string personOtherNameField;
        
        private long drawnAmountField;
        
        private long undrawnAmountField;

        public CreditorCounterpartyType PersonCode {
            get {
                return this.personCodeField;
            }
            set {
                this.personCodeField = value;
            }
        }
        
        public string PersonOtherName {
            get {
                return this.personOtherNameField;
            }
            set {
                this.personOtherNameField = value;
            }
        }
        
        public long DrawnAmount {
            get {
                return this.drawnAmountField;
            }
            set {
                this.drawnAmountField = value;
            }
        }
        
        public long UndrawnAmount {
            get {
                return this.undrawnAmountField;
            }
            set {
                this.undrawnAmountField = value;
            }
        }
    }
}
