namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class MWOBGSteigerofvlonderbouwenwijzigenofverwijderen {
        
        private XXXOmschrijving50e[] typeAanvraagSteigerVlonderField;
        
        private OmvangWaardeKunstwerk[] huidigeAfmetingSteigerField;
        
        private OmvangWaardeKunstwerk[] huidigeAfmetingVlonderField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("typeAanvraagSteigerVlonder")]
        public XXXOmschrijving50e[] typeAanvraagSteigerVlonder {
            get {
                return this.typeAanvraagSteigerVlonderField;
            }
            set {
                this.typeAanvraagSteigerVlonderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("huidigeAfmetingSteiger", IsNullable=true)]
        public OmvangWaardeKunstwerk[] huidigeAfmetingSteiger {
            get {
                return this.huidigeAfmetingSteigerField;
            }
            set {
                this.huidigeAfmetingSteigerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("huidigeAfmetingVlonder", IsNullable=true)]
        public OmvangWaardeKunstwerk[] huidigeAfmetingVlonder {
            get {
                return this.huidigeAfmetingVlonderField;
            }
            set {
                this.huidigeAfmetingVlonderField = value;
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
