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
    public class GRONDWOverig {
        
        private XXXOmschrijving150e naamBeschermingsgebiedField;
        
        private XXXOmschrijving50e[] zoneBeschermingsgebiedActiviteitenPlaatsField;
        
        private XXXOmschrijving20e wetMilieubeheerField;
        
        private XXXOmschrijving100e[] activiteitenOfStoffenField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving150e NaamBeschermingsgebied {
            get {
                return this.naamBeschermingsgebiedField;
            }
            set {
                this.naamBeschermingsgebiedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ZoneBeschermingsgebiedActiviteitenPlaats", IsNullable=true)]
        public XXXOmschrijving50e[] ZoneBeschermingsgebiedActiviteitenPlaats {
            get {
                return this.zoneBeschermingsgebiedActiviteitenPlaatsField;
            }
            set {
                this.zoneBeschermingsgebiedActiviteitenPlaatsField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e WetMilieubeheer {
            get {
                return this.wetMilieubeheerField;
            }
            set {
                this.wetMilieubeheerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ActiviteitenOfStoffen", IsNullable=true)]
        public XXXOmschrijving100e[] ActiviteitenOfStoffen {
            get {
                return this.activiteitenOfStoffenField;
            }
            set {
                this.activiteitenOfStoffenField = value;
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
