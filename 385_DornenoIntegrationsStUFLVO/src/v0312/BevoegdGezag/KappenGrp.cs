namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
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
