using System.Xml.Serialization;

namespace Quavivex.ReportDataModels.FormPF
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PFXMLFilingPFSection1aItemAIdentInfo 
    {
        private string nFAFirmIDField;
        
        private string largeTraderIDField;
        
        private string largeTraderIDSuffixField;
        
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
}
