namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class RECLAMSoortenpermanentie {
        
        private XXXOmschrijving20e permanentieReclameField;
        
        private Datume beginDatumField;
        
        private Datume eindDatumField;
        
        private XXXOmschrijving750e toelichtingReclameField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving20e PermanentieReclame {
            get {
                return this.permanentieReclameField;
            }
            set {
                this.permanentieReclameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume BeginDatum {
            get {
                return this.beginDatumField;
            }
            set {
                this.beginDatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume EindDatum {
            get {
                return this.eindDatumField;
            }
            set {
                this.eindDatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e ToelichtingReclame {
            get {
                return this.toelichtingReclameField;
            }
            set {
                this.toelichtingReclameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement")]
        public ExtraElementenExtraElement[] extraElementen {
            get {
                return this.extraElementenField;
            }
            set {
                this.extraElementenField = value;
            }
        }
    }
}
