namespace Quavivex.ReportDataModels.FormPF {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class FinanceBorrowingItem3pType {
        
        private byte month1Field;
        
        private byte month2Field;
        
        private byte month3Field;
        
        /// <remarks/>
        public byte Month1 {
            get {
                return this.month1Field;
            }
            set {
                this.month1Field = value;
            }
        }
        
        /// <remarks/>
        public byte Month2 {
            get {
                return this.month2Field;
            }
            set {
                this.month2Field = value;
            }
        }
        
        /// <remarks/>
        public byte Month3 {
            get {
                return this.month3Field;
            }
            set {
                this.month3Field = value;
            }
        }
    }
}
