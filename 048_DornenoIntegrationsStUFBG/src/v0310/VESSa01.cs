namespace Dorneno.Integrations.StUF.BG.v0310 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VES-Sa01", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VESSa01 {
        
        private VESStuurgegevensSa01 stuurgegevensField;
        
        private VESLk01T actueelField;
        
        /// <remarks/>
        public VESStuurgegevensSa01 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        /// <remarks/>
        public VESLk01T actueel {
            get {
                return this.actueelField;
            }
            set {
                this.actueelField = value;
            }
        }
    }
}
