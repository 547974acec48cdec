namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class MILIEUProefnemingen {
        
        private XXXOmschrijving20e proefnemingenAanvraagField;
        
        private XXXOmschrijving750e beschrijvingAardProefnemingField;
        
        private XXXOmschrijving150e proefnemingenAanvraag_DuurProefnemingField;
        
        private XXXOmschrijving50e proefnemingenAanvraag_AanvangsdatumProefnemingField;
        
        private XXXOmschrijving750e proefnemingenAanvraag_VerwachteMilieugevolgenField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving20e ProefnemingenAanvraag {
            get {
                return this.proefnemingenAanvraagField;
            }
            set {
                this.proefnemingenAanvraagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e BeschrijvingAardProefneming {
            get {
                return this.beschrijvingAardProefnemingField;
            }
            set {
                this.beschrijvingAardProefnemingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e ProefnemingenAanvraag_DuurProefneming {
            get {
                return this.proefnemingenAanvraag_DuurProefnemingField;
            }
            set {
                this.proefnemingenAanvraag_DuurProefnemingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving50e ProefnemingenAanvraag_AanvangsdatumProefneming {
            get {
                return this.proefnemingenAanvraag_AanvangsdatumProefnemingField;
            }
            set {
                this.proefnemingenAanvraag_AanvangsdatumProefnemingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e ProefnemingenAanvraag_VerwachteMilieugevolgen {
            get {
                return this.proefnemingenAanvraag_VerwachteMilieugevolgenField;
            }
            set {
                this.proefnemingenAanvraag_VerwachteMilieugevolgenField = value;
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
