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
    public class GRONDWRoerenvandegrond {
        
        private XXXOmschrijving150e omschrijvingVoorgenomenWerkzaamhedenField;
        
        private XXXNonNegativeInteger6e maximaleDiepteGrondGeroerdField;
        
        private XXXOmschrijving150e stoffenWerkzaamhedenGebruiktField;
        
        private XXXOmschrijving20e doorIngreepAantastingPlaatsvindenField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving150e OmschrijvingVoorgenomenWerkzaamheden {
            get {
                return this.omschrijvingVoorgenomenWerkzaamhedenField;
            }
            set {
                this.omschrijvingVoorgenomenWerkzaamhedenField = value;
            }
        }
        
        /// <remarks/>
        public XXXNonNegativeInteger6e MaximaleDiepteGrondGeroerd {
            get {
                return this.maximaleDiepteGrondGeroerdField;
            }
            set {
                this.maximaleDiepteGrondGeroerdField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving150e StoffenWerkzaamhedenGebruikt {
            get {
                return this.stoffenWerkzaamhedenGebruiktField;
            }
            set {
                this.stoffenWerkzaamhedenGebruiktField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e DoorIngreepAantastingPlaatsvinden {
            get {
                return this.doorIngreepAantastingPlaatsvindenField;
            }
            set {
                this.doorIngreepAantastingPlaatsvindenField = value;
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
