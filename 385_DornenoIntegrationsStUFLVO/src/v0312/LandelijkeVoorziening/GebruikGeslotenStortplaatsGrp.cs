namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class GebruikGeslotenStortplaatsGrp {
        
        private GGSOverig gGSOverigField;
        
        /// <remarks/>
        public GGSOverig GGSOverig {
            get {
                return this.gGSOverigField;
            }
            set {
                this.gGSOverigField = value;
            }
        }
    }
}
