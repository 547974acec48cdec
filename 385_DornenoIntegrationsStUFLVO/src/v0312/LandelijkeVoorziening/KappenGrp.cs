using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class KappenGrp {
        
        private KAPPENAlgemeen kAPPENAlgemeenField;
        
        public KAPPENAlgemeen KAPPENAlgemeen {
            get {
                return this.kAPPENAlgemeenField;
            }
            set {
                this.kAPPENAlgemeenField = value;
            }
        }
    }
}
