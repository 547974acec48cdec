namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class WIDBBOOntrekkenvangrondwater {
        
        private XXXOmschrijving100e[] doelOnttrekkenGrondwaterField;
        
        private XXXOmschrijving150e doelOnttrekkenGrondwater_otherField;
        
        private AanvraagTijdWaardeDataType[] maxGrwOnttrekkingInTijdField;
        
        private AanvraagWaardeDataType totaalMaxOnttrekkenField;
        
        private XXXOmschrijving50e[] bestemmingOvergeblevenGrondwaterField;
        
        private XXXOmschrijving150e bestemmingOvergeblevenGrondwater_otherField;
        
        private ExtraElementenExtraElement[] extraElementenField;

        [System.Xml.Serialization.XmlElementAttribute("doelOnttrekkenGrondwater")]
        public XXXOmschrijving100e[] doelOnttrekkenGrondwater {
            get {
                return this.doelOnttrekkenGrondwaterField;
            }
            set {
                this.doelOnttrekkenGrondwaterField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e doelOnttrekkenGrondwater_other {
            get {
                return this.doelOnttrekkenGrondwater_otherField;
            }
            set {
                this.doelOnttrekkenGrondwater_otherField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("maxGrwOnttrekkingInTijd")]
        public AanvraagTijdWaardeDataType[] maxGrwOnttrekkingInTijd {
            get {
                return this.maxGrwOnttrekkingInTijdField;
            }
            set {
                this.maxGrwOnttrekkingInTijdField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagWaardeDataType totaalMaxOnttrekken {
            get {
                return this.totaalMaxOnttrekkenField;
            }
            set {
                this.totaalMaxOnttrekkenField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("bestemmingOvergeblevenGrondwater")]
        public XXXOmschrijving50e[] bestemmingOvergeblevenGrondwater {
            get {
                return this.bestemmingOvergeblevenGrondwaterField;
            }
            set {
                this.bestemmingOvergeblevenGrondwaterField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e bestemmingOvergeblevenGrondwater_other {
            get {
                return this.bestemmingOvergeblevenGrondwater_otherField;
            }
            set {
                this.bestemmingOvergeblevenGrondwater_otherField = value;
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
