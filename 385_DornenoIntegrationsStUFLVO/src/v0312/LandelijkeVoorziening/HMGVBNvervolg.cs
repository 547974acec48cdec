using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class HMGVBNvervolg {
        
        private XXXOmschrijving100e mogelijkEffectField;
        
        private XXXOmschrijving20e passendeBeoordelingField;
        
        private XXXOmschrijving20e mitrigerendeMaatregelenField;
        
        private XXXOmschrijving20e passendeBeoordeling_NieuweGegevensField;
        
        private XXXOmschrijving20e nieuweGegevens_SignificanteAantastingField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving100e MogelijkEffect {
            get {
                return this.mogelijkEffectField;
            }
            set {
                this.mogelijkEffectField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e PassendeBeoordeling {
            get {
                return this.passendeBeoordelingField;
            }
            set {
                this.passendeBeoordelingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e MitrigerendeMaatregelen {
            get {
                return this.mitrigerendeMaatregelenField;
            }
            set {
                this.mitrigerendeMaatregelenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e PassendeBeoordeling_NieuweGegevens {
            get {
                return this.passendeBeoordeling_NieuweGegevensField;
            }
            set {
                this.passendeBeoordeling_NieuweGegevensField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e NieuweGegevens_SignificanteAantasting {
            get {
                return this.nieuweGegevens_SignificanteAantastingField;
            }
            set {
                this.nieuweGegevens_SignificanteAantastingField = value;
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
