namespace Quavivex.ReportDataModels.FormPF {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class FinanceBorrowingItem15pType {
        
        private ulong month1Field;
        
        private ulong month2Field;
        
        private ulong month3Field;
        
        /// <remarks/>
        public ulong Month1 {
            get {
                return this.month1Field;
            }
            set {
                this.month1Field = value;
            }
        }
        
        /// <remarks/>
        public ulong Month2 {
            get {
                return this.month2Field;
            }
            set {
                this.month2Field = value;
            }
        }
        
        /// <remarks/>
        public ulong Month3 {
            get {
                return this.month3Field;
            }
            set {
                this.month3Field = value;
            }
        }
    }
}
