using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "HandelingenMetGevolgenVoorBeschermdePlant-EnDiersoortenGrp", Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class HandelingenMetGevolgenVoorBeschermdePlantEnDiersoortenGrp {
        
        private HMGVBPOverig hMGVBPOverigField;

        public HMGVBPOverig HMGVBPOverig {
            get {
                return this.hMGVBPOverigField;
            }
            set {
                this.hMGVBPOverigField = value;
            }
        }
    }
}
