namespace Dorneno.Integrations.StUF.BG.NotificationReceptionServerProxy204 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public partial class KDOkennisgevingKDOPRB : Relatie {
        
        private PRBkerngegevens pRBField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public PRBkerngegevens PRB {
            get {
                return this.pRBField;
            }
            set {
                this.pRBField = value;
            }
        }
    }
}
