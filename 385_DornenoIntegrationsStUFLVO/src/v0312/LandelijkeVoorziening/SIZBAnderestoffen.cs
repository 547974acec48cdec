namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class SIZBAnderestoffen {
        
        private XXXOmschrijving50e soortOverigeStoffenField;
        
        private AanvraagWaardeDataType hoeveelheidMateriaalField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving50e soortOverigeStoffen {
            get {
                return this.soortOverigeStoffenField;
            }
            set {
                this.soortOverigeStoffenField = value;
            }
        }
        
        public AanvraagWaardeDataType hoeveelheidMateriaal {
            get {
                return this.hoeveelheidMateriaalField;
            }
            set {
                this.hoeveelheidMateriaalField = value;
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
