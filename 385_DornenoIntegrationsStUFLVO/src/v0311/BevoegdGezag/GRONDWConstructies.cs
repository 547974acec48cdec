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
    public class GRONDWConstructies {
        
        private XXXOmschrijving150e aardConstructieField;
        
        private XXXOmschrijving150e doelConstructieField;
        
        private XXXOmschrijving150e stoffenConstructieField;
        
        private XXXOmschrijving50e maximaleInhoudTransportcapaciteitField;
        
        private XXXOmschrijving150e materialenConstructieField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving150e AardConstructie {
            get {
                return this.aardConstructieField;
            }
            set {
                this.aardConstructieField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving150e DoelConstructie {
            get {
                return this.doelConstructieField;
            }
            set {
                this.doelConstructieField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving150e StoffenConstructie {
            get {
                return this.stoffenConstructieField;
            }
            set {
                this.stoffenConstructieField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving50e MaximaleInhoudTransportcapaciteit {
            get {
                return this.maximaleInhoudTransportcapaciteitField;
            }
            set {
                this.maximaleInhoudTransportcapaciteitField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving150e MaterialenConstructie {
            get {
                return this.materialenConstructieField;
            }
            set {
                this.materialenConstructieField = value;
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
