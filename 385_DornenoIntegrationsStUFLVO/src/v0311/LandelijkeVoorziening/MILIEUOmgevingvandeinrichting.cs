namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class MILIEUOmgevingvandeinrichting {
        
        private XXXOmschrijving20e waarLigtDeInrichtingField;
        
        private XXXOmschrijving50e beschrijfDeOmgevingField;
        
        private XXXOmschrijving50e dichtstbijzijndeGevoeligeObjectField;
        
        private XXXNonNegativeInteger6e afstandvandegrensField;
        
        private ExtraElementenExtraElement[] extraElementenField;

        /// <remarks/>
        public XXXOmschrijving20e WaarLigtDeInrichting {
            get {
                return this.waarLigtDeInrichtingField;
            }
            set {
                this.waarLigtDeInrichtingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving50e BeschrijfDeOmgeving {
            get {
                return this.beschrijfDeOmgevingField;
            }
            set {
                this.beschrijfDeOmgevingField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving50e DichtstbijzijndeGevoeligeObject {
            get {
                return this.dichtstbijzijndeGevoeligeObjectField;
            }
            set {
                this.dichtstbijzijndeGevoeligeObjectField = value;
            }
        }
        
        /// <remarks/>
        public XXXNonNegativeInteger6e Afstandvandegrens {
            get {
                return this.afstandvandegrensField;
            }
            set {
                this.afstandvandegrensField = value;
            }
        }
        
        /// <remarks/>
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
