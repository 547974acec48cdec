namespace Dorneno.Integrations.StUF.BG.v0310 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VES-Sa02", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VESSa02 {
        
        private VESStuurgegevensSa02 stuurgegevensField;
        
        private VESLk02T actueelField;
        
        /// <remarks/>
        public VESStuurgegevensSa02 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        /// <remarks/>
        public VESLk02T actueel {
            get {
                return this.actueelField;
            }
            set {
                this.actueelField = value;
            }
        }
    }
}
