namespace Dorneno.Integrations.StUF.BG.NotificationReceptionServerProxy204 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/StUF0204")]
    public partial class foutBerichtStuurgegevensBevestiging {
        
        private string crossRefNummerField;
        
        /// <remarks/>
        public string crossRefNummer {
            get {
                return this.crossRefNummerField;
            }
            set {
                this.crossRefNummerField = value;
            }
        }
    }
}
