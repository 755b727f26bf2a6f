using System.Xml.Serialization;

namespace Quavivex.ReportDataModels.FormPF {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PFSection4ItemBPrivateEquityInvestmentIndustryType {
        
        private NAICSCodeType nAICSCodeField;
        
        private byte nAICSInvestmentPercentField;

        public NAICSCodeType NAICSCode {
            get {
                return this.nAICSCodeField;
            }
            set {
                this.nAICSCodeField = value;
            }
        }
        
        public byte NAICSInvestmentPercent {
            get {
                return this.nAICSInvestmentPercentField;
            }
            set {
                this.nAICSInvestmentPercentField = value;
            }
        }
    }
}
