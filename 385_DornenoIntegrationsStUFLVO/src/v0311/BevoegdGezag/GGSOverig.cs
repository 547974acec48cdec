#pragma warning disable 1591

namespace Dorneno.Integrations.StUF.LVO.v0311.BevoegdGezag {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    [GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GGSOverig {
        
        private XXXOmschrijving150e naamGeslotenStortplaatsField;
        
        private XXXOmschrijving150e huidigeGebruikGeslotenStortplaatsField;
        
        private XXXOmschrijving750e beschrijfGeslotenStortplaatsField;
        
        private XXXOmschrijving750e beschrijfNazorgvoorzieningenField;
        
        private XXXOmschrijving20e zakelijkRechtOpGrondgebiedField;
        
        private XXXOmschrijving750e namenAdressenZakelijkRechtField;
        
        private XXXOmschrijving20e persoonlijkRechtOpGrondgebiedField;
        
        private XXXOmschrijving750e namenAdressenPersoonlijkRechtField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving150e NaamGeslotenStortplaats {
            get {
                return this.naamGeslotenStortplaatsField;
            }
            set {
                this.naamGeslotenStortplaatsField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving150e HuidigeGebruikGeslotenStortplaats {
            get {
                return this.huidigeGebruikGeslotenStortplaatsField;
            }
            set {
                this.huidigeGebruikGeslotenStortplaatsField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving750e BeschrijfGeslotenStortplaats {
            get {
                return this.beschrijfGeslotenStortplaatsField;
            }
            set {
                this.beschrijfGeslotenStortplaatsField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving750e BeschrijfNazorgvoorzieningen {
            get {
                return this.beschrijfNazorgvoorzieningenField;
            }
            set {
                this.beschrijfNazorgvoorzieningenField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e ZakelijkRechtOpGrondgebied {
            get {
                return this.zakelijkRechtOpGrondgebiedField;
            }
            set {
                this.zakelijkRechtOpGrondgebiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e NamenAdressenZakelijkRecht {
            get {
                return this.namenAdressenZakelijkRechtField;
            }
            set {
                this.namenAdressenZakelijkRechtField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e PersoonlijkRechtOpGrondgebied {
            get {
                return this.persoonlijkRechtOpGrondgebiedField;
            }
            set {
                this.persoonlijkRechtOpGrondgebiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e NamenAdressenPersoonlijkRecht {
            get {
                return this.namenAdressenPersoonlijkRechtField;
            }
            set {
                this.namenAdressenPersoonlijkRechtField = value;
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

#pragma warning restore 1591
