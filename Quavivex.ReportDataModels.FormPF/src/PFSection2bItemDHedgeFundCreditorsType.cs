namespace Quavivex.ReportDataModels.FormPF {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PFSection2bItemDHedgeFundCreditorsType {
        
        private string fundIDField;
        
        private PFSection2bItemDHedgeFundCreditorType[] creditorsField;
        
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
        [System.Xml.Serialization.XmlArrayItemAttribute("PFSection2bItemDHedgeFundCreditor", IsNullable=false)]
        public PFSection2bItemDHedgeFundCreditorType[] Creditors {
            get {
                return this.creditorsField;
            }
            set {
                this.creditorsField = value;
            }
        }
    }
}
