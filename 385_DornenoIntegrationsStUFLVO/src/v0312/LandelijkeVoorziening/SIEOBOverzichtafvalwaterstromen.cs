namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class SIEOBOverzichtafvalwaterstromen {
        
        private XXXOmschrijving150e soortAfvalwaterStroomField;
        
        private XXXOmschrijving20e[] herkomstIngenomenWaterField;
        
        private XXXOmschrijving150e herkomstIngenomenWater_otherField;
        
        private XXXOmschrijving50e[] lozingAfvalwaterOpField;
        
        private XXXOmschrijving150e naamField;
        
        private XXXOmschrijving50e lozingsPuntLetterOfNaamField;
        
        private XXXOmschrijving20e continuiteitLozingField;
        
        private AanvraagTijdWaardeDataType debietLozingField;
        
        private XXXOmschrijving20e bepalingsWijzeVolumestroomField;
        
        private XXXOmschrijving150e bepalingsWijzeVolumestroom_otherField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e soortAfvalwaterStroom {
            get {
                return this.soortAfvalwaterStroomField;
            }
            set {
                this.soortAfvalwaterStroomField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("herkomstIngenomenWater", IsNullable=true)]
        public XXXOmschrijving20e[] herkomstIngenomenWater {
            get {
                return this.herkomstIngenomenWaterField;
            }
            set {
                this.herkomstIngenomenWaterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e herkomstIngenomenWater_other {
            get {
                return this.herkomstIngenomenWater_otherField;
            }
            set {
                this.herkomstIngenomenWater_otherField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("lozingAfvalwaterOp", IsNullable=true)]
        public XXXOmschrijving50e[] lozingAfvalwaterOp {
            get {
                return this.lozingAfvalwaterOpField;
            }
            set {
                this.lozingAfvalwaterOpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e naam {
            get {
                return this.naamField;
            }
            set {
                this.naamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving50e lozingsPuntLetterOfNaam {
            get {
                return this.lozingsPuntLetterOfNaamField;
            }
            set {
                this.lozingsPuntLetterOfNaamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e continuiteitLozing {
            get {
                return this.continuiteitLozingField;
            }
            set {
                this.continuiteitLozingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagTijdWaardeDataType debietLozing {
            get {
                return this.debietLozingField;
            }
            set {
                this.debietLozingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e bepalingsWijzeVolumestroom {
            get {
                return this.bepalingsWijzeVolumestroomField;
            }
            set {
                this.bepalingsWijzeVolumestroomField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e bepalingsWijzeVolumestroom_other {
            get {
                return this.bepalingsWijzeVolumestroom_otherField;
            }
            set {
                this.bepalingsWijzeVolumestroom_otherField = value;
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
