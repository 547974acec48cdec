namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class RECLAMDetailsreclame {
        
        private XXXNonNegativeInteger6e aantalReclameObjectenField;
        
        private XXXOmschrijving750e afmetingReclameField;
        
        private XXXOmschrijving750e hoogteReclameField;
        
        private XXXOmschrijving750e materiaalEnVerlichtingField;
        
        private XXXOmschrijving750e tekstReclameField;
        
        private XXXOmschrijving30e reclameORZField;
        
        private XXXOmschrijving750e contactgegevensField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXNonNegativeInteger6e AantalReclameObjecten {
            get {
                return this.aantalReclameObjectenField;
            }
            set {
                this.aantalReclameObjectenField = value;
            }
        }
        
        public XXXOmschrijving750e AfmetingReclame {
            get {
                return this.afmetingReclameField;
            }
            set {
                this.afmetingReclameField = value;
            }
        }
        
        public XXXOmschrijving750e HoogteReclame {
            get {
                return this.hoogteReclameField;
            }
            set {
                this.hoogteReclameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e MateriaalEnVerlichting {
            get {
                return this.materiaalEnVerlichtingField;
            }
            set {
                this.materiaalEnVerlichtingField = value;
            }
        }
        
        public XXXOmschrijving750e TekstReclame {
            get {
                return this.tekstReclameField;
            }
            set {
                this.tekstReclameField = value;
            }
        }
        
        public XXXOmschrijving30e ReclameORZ {
            get {
                return this.reclameORZField;
            }
            set {
                this.reclameORZField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e Contactgegevens {
            get {
                return this.contactgegevensField;
            }
            set {
                this.contactgegevensField = value;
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
