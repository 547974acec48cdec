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
    public class GRONDWVerkeerenvervoer {
        
        private XXXOmschrijving750e omschrijvingVoorzieningenEnWerkzaamhedenField;
        
        private XXXOmschrijving150e materialenWordenGebruiktField;
        
        private XXXOmschrijving150e beschrijfAfvoerHemelwaterField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving750e OmschrijvingVoorzieningenEnWerkzaamheden {
            get {
                return this.omschrijvingVoorzieningenEnWerkzaamhedenField;
            }
            set {
                this.omschrijvingVoorzieningenEnWerkzaamhedenField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving150e MaterialenWordenGebruikt {
            get {
                return this.materialenWordenGebruiktField;
            }
            set {
                this.materialenWordenGebruiktField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving150e BeschrijfAfvoerHemelwater {
            get {
                return this.beschrijfAfvoerHemelwaterField;
            }
            set {
                this.beschrijfAfvoerHemelwaterField = value;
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
