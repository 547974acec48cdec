#pragma warning disable 1591

namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class MILIEUProefnemingen {
        
        private XXXOmschrijving20e proefnemingenAanvraagField;
        
        private XXXOmschrijving750e beschrijvingAardProefnemingField;
        
        private XXXOmschrijving150e proefnemingenAanvraag_DuurProefnemingField;
        
        private XXXOmschrijving50e proefnemingenAanvraag_AanvangsdatumProefnemingField;
        
        private XXXOmschrijving750e proefnemingenAanvraag_VerwachteMilieugevolgenField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving20e ProefnemingenAanvraag {
            get {
                return this.proefnemingenAanvraagField;
            }
            set {
                this.proefnemingenAanvraagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e BeschrijvingAardProefneming {
            get {
                return this.beschrijvingAardProefnemingField;
            }
            set {
                this.beschrijvingAardProefnemingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e ProefnemingenAanvraag_DuurProefneming {
            get {
                return this.proefnemingenAanvraag_DuurProefnemingField;
            }
            set {
                this.proefnemingenAanvraag_DuurProefnemingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving50e ProefnemingenAanvraag_AanvangsdatumProefneming {
            get {
                return this.proefnemingenAanvraag_AanvangsdatumProefnemingField;
            }
            set {
                this.proefnemingenAanvraag_AanvangsdatumProefnemingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e ProefnemingenAanvraag_VerwachteMilieugevolgen {
            get {
                return this.proefnemingenAanvraag_VerwachteMilieugevolgenField;
            }
            set {
                this.proefnemingenAanvraag_VerwachteMilieugevolgenField = value;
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
