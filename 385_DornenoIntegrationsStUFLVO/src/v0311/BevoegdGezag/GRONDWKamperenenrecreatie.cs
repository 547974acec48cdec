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
    public class GRONDWKamperenenrecreatie {
        
        private XXXOmschrijving150e voorgenomenGebruikVanHetTerreinField;
        
        private XXXOmschrijving150e voorgenomenActiviteitenVanHetTerreinField;
        
        private XXXOmschrijving150e voorzieningenOpHetTerreinAanwezigField;
        
        private XXXOmschrijving50e oppervlakteTerreinField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving150e VoorgenomenGebruikVanHetTerrein {
            get {
                return this.voorgenomenGebruikVanHetTerreinField;
            }
            set {
                this.voorgenomenGebruikVanHetTerreinField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving150e VoorgenomenActiviteitenVanHetTerrein {
            get {
                return this.voorgenomenActiviteitenVanHetTerreinField;
            }
            set {
                this.voorgenomenActiviteitenVanHetTerreinField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving150e VoorzieningenOpHetTerreinAanwezig {
            get {
                return this.voorzieningenOpHetTerreinAanwezigField;
            }
            set {
                this.voorzieningenOpHetTerreinAanwezigField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving50e OppervlakteTerrein {
            get {
                return this.oppervlakteTerreinField;
            }
            set {
                this.oppervlakteTerreinField = value;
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
