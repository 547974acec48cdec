#pragma warning disable 1591

namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class GebruikGeslotenStortplaatsGrp {
        
        private GGSOverig gGSOverigField;
        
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
#pragma warning restore 1591
