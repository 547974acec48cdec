namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class MWOBGBeplantingaanbrengenofverwijderen {
        
        private XXXOmschrijving50e[] typeAanvraagBeplantingField;
        
        private XXXOmschrijving750e omschrijvingBomenBeplantingField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("typeAanvraagBeplanting")]
        public XXXOmschrijving50e[] typeAanvraagBeplanting {
            get {
                return this.typeAanvraagBeplantingField;
            }
            set {
                this.typeAanvraagBeplantingField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving750e omschrijvingBomenBeplanting {
            get {
                return this.omschrijvingBomenBeplantingField;
            }
            set {
                this.omschrijvingBomenBeplantingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement")]
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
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
