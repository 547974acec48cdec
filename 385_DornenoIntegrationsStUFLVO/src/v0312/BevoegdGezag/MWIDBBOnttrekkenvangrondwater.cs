namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MWIDBBOnttrekkenvangrondwater {
        
        private XXXOmschrijving50e[] doelOnttrekkenGrondwaterField;
        
        private XXXOmschrijving150e doelOnttrekkenGrondwaterdoelOnttrekkenGrondwater_otherField;
        
        private AanvraagTijdWaardeDataType[] maxGrwOnttrekkingInTijdField;
        
        private AanvraagWaardeDataType totaalMaxOnttrekkenField;
        
        private XXXOmschrijving50e[] bestemmingOvergeblevenGrondwaterField;
        
        private XXXOmschrijving150e bestemmingOvergeblevenGrobestemmingOvergeblevenGrondwaterField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        [System.Xml.Serialization.XmlElementAttribute("doelOnttrekkenGrondwater")]
        public XXXOmschrijving50e[] doelOnttrekkenGrondwater {
            get {
                return this.doelOnttrekkenGrondwaterField;
            }
            set {
                this.doelOnttrekkenGrondwaterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e doelOnttrekkenGrondwaterdoelOnttrekkenGrondwater_other {
            get {
                return this.doelOnttrekkenGrondwaterdoelOnttrekkenGrondwater_otherField;
            }
            set {
                this.doelOnttrekkenGrondwaterdoelOnttrekkenGrondwater_otherField = value;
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
        public XXXOmschrijving150e bestemmingOvergeblevenGrobestemmingOvergeblevenGrondwater {
            get {
                return this.bestemmingOvergeblevenGrobestemmingOvergeblevenGrondwaterField;
            }
            set {
                this.bestemmingOvergeblevenGrobestemmingOvergeblevenGrondwaterField = value;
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
