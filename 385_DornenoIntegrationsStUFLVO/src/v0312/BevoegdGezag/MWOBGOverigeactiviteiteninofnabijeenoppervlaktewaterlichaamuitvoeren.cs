namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class MWOBGOverigeactiviteiteninofnabijeenoppervlaktewaterlichaamuitvoeren {
        
        private XXXOmschrijving100e[] typeOverigeActiviteitenField;
        
        private XXXOmschrijving150e typeOverigeActiviteitentypeLozingswerkField;
        
        private XXXOmschrijving150e typeOverigeActiviteiten_typeOverigeActiviteiten_otherField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("typeOverigeActiviteiten")]
        public XXXOmschrijving100e[] typeOverigeActiviteiten {
            get {
                return this.typeOverigeActiviteitenField;
            }
            set {
                this.typeOverigeActiviteitenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e typeOverigeActiviteitentypeLozingswerk {
            get {
                return this.typeOverigeActiviteitentypeLozingswerkField;
            }
            set {
                this.typeOverigeActiviteitentypeLozingswerkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e typeOverigeActiviteiten_typeOverigeActiviteiten_other {
            get {
                return this.typeOverigeActiviteiten_typeOverigeActiviteiten_otherField;
            }
            set {
                this.typeOverigeActiviteiten_typeOverigeActiviteiten_otherField = value;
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
