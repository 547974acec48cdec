namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.egem.nl/StUF/sector/lvo/0312")]
    public class OMVWerkzaamheidGrp {
        
        private XXXNonNegativeInteger10e volgnummerField;
        
        private XXXOmschrijving150e soortField;
        
        private OMVOnderdeelGrp[] onderdeelField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger10e volgnummer {
            get {
                return this.volgnummerField;
            }
            set {
                this.volgnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e soort {
            get {
                return this.soortField;
            }
            set {
                this.soortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("onderdeel")]
        public OMVOnderdeelGrp[] onderdeel {
            get {
                return this.onderdeelField;
            }
            set {
                this.onderdeelField = value;
            }
        }
    }
}
