namespace Dorneno.Integrations.StUF.BG.v0310 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SRV-Sa02", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SRVSa02 {
        
        private SRVStuurgegevensSa02 stuurgegevensField;
        
        private SRVLk02T actueelField;
        
        /// <remarks/>
        public SRVStuurgegevensSa02 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        /// <remarks/>
        public SRVLk02T actueel {
            get {
                return this.actueelField;
            }
            set {
                this.actueelField = value;
            }
        }
    }
}
