namespace Dorneno.Integrations.StUF.BG.NotificationReceptionServerProxy204 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public partial class asynchroonAntwoordBericht {
        
        private stuurgegevens stuurgegevensField;
        
        private asynchroonAntwoordBerichtBody bodyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0204")]
        public stuurgegevens stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        /// <remarks/>
        public asynchroonAntwoordBerichtBody body {
            get {
                return this.bodyField;
            }
            set {
                this.bodyField = value;
            }
        }
    }
}
