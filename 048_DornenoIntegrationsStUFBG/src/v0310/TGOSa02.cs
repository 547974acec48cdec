namespace Dorneno.Integrations.StUF.BG.v0310 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TGO-Sa02", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TGOSa02 {
        
        private TGOStuurgegevensSa02 stuurgegevensField;
        
        private TGOLk02T actueelField;
        
        /// <remarks/>
        public TGOStuurgegevensSa02 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        /// <remarks/>
        public TGOLk02T actueel {
            get {
                return this.actueelField;
            }
            set {
                this.actueelField = value;
            }
        }
    }
}
