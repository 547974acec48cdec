namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class RoerendeZakenGrp {
        
        private RZAlgemeen rZAlgemeenField;
        
        public RZAlgemeen RZAlgemeen {
            get {
                return this.rZAlgemeenField;
            }
            set {
                this.rZAlgemeenField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class RZAlgemeen {
        
        private XXXOmschrijving150e roerendeZakenField;
        
        private XXXOmschrijving20e onbepaaldeTijdOpslaanField;
        
        private Datume datumBeindigingOpslagField;
        
        private XXXOmschrijving20e opslagDoorAnderePersoonInstantieField;
        
        private XXXOmschrijving150e nAWAnderePersoonInstantieField;
        
        private XXXOmschrijving150e omvangOpslagField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving150e RoerendeZaken {
            get {
                return this.roerendeZakenField;
            }
            set {
                this.roerendeZakenField = value;
            }
        }
        
        public XXXOmschrijving20e OnbepaaldeTijdOpslaan {
            get {
                return this.onbepaaldeTijdOpslaanField;
            }
            set {
                this.onbepaaldeTijdOpslaanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume DatumBeindigingOpslag {
            get {
                return this.datumBeindigingOpslagField;
            }
            set {
                this.datumBeindigingOpslagField = value;
            }
        }
        
        public XXXOmschrijving20e OpslagDoorAnderePersoonInstantie {
            get {
                return this.opslagDoorAnderePersoonInstantieField;
            }
            set {
                this.opslagDoorAnderePersoonInstantieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e NAWAnderePersoonInstantie {
            get {
                return this.nAWAnderePersoonInstantieField;
            }
            set {
                this.nAWAnderePersoonInstantieField = value;
            }
        }
        
        public XXXOmschrijving150e OmvangOpslag {
            get {
                return this.omvangOpslagField;
            }
            set {
                this.omvangOpslagField = value;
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
