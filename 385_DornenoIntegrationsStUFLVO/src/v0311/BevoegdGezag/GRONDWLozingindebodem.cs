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
    public class GRONDWLozingindebodem {
        
        private XXXOmschrijving150e aardTeLozenStoffenField;
        
        private XXXOmschrijving150e herkomstTeLozenStoffenField;

        private XXXOmschrijving20e hoeVindtDeLozingPlaatsField;
        
        private XXXOmschrijving50e hoeVindtDeLozingPlaats_CategorieIBAInstallatieField;
        
        private XXXOmschrijving150e hoeVindtDeLozingPlaatsBeschrijfHoeDeLozingPlaatsvindtField;
        
        private XXXOmschrijving150e eindbestemmingBehandeldeAfvalwaterField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving150e AardTeLozenStoffen {
            get {
                return this.aardTeLozenStoffenField;
            }
            set {
                this.aardTeLozenStoffenField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving150e HerkomstTeLozenStoffen {
            get {
                return this.herkomstTeLozenStoffenField;
            }
            set {
                this.herkomstTeLozenStoffenField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e HoeVindtDeLozingPlaats {
            get {
                return this.hoeVindtDeLozingPlaatsField;
            }
            set {
                this.hoeVindtDeLozingPlaatsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving50e HoeVindtDeLozingPlaats_CategorieIBAInstallatie {
            get {
                return this.hoeVindtDeLozingPlaats_CategorieIBAInstallatieField;
            }
            set {
                this.hoeVindtDeLozingPlaats_CategorieIBAInstallatieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e HoeVindtDeLozingPlaatsBeschrijfHoeDeLozingPlaatsvindt {
            get {
                return this.hoeVindtDeLozingPlaatsBeschrijfHoeDeLozingPlaatsvindtField;
            }
            set {
                this.hoeVindtDeLozingPlaatsBeschrijfHoeDeLozingPlaatsvindtField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving150e EindbestemmingBehandeldeAfvalwater {
            get {
                return this.eindbestemmingBehandeldeAfvalwaterField;
            }
            set {
                this.eindbestemmingBehandeldeAfvalwaterField = value;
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
