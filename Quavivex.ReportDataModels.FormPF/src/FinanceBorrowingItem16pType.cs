namespace Quavivex.ReportDataModels.FormPF {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class FinanceBorrowingItem16pType {
        
        private long month1Field;
        
        private long month2Field;
        
        private long month3Field;
        
        /// <remarks/>
        public long Month1 {
            get {
                return this.month1Field;
            }
            set {
                this.month1Field = value;
            }
        }
        
        /// <remarks/>
        public long Month2 {
            get {
                return this.month2Field;
            }
            set {
                this.month2Field = value;
            }
        }
        
        /// <remarks/>
        public long Month3 {
            get {
                return this.month3Field;
            }
            set {
                this.month3Field = value;
            }
        }
    }
}
