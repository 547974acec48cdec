using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class HandelenInStrijdMetRegelsRuimtelijkeOrdeningGrp {
        
        private HISMRROverig hISMRROverigField;

        public HISMRROverig HISMRROverig {
            get {
                return this.hISMRROverigField;
            }
            set {
                this.hISMRROverigField = value;
            }
        }
    }
}
