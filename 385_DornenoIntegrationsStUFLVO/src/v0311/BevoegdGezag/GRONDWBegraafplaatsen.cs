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
    public class GRONDWBegraafplaatsen {
        
        private XXXOmschrijving50e oppervlakteBegraafplaatsField;
        
        private XXXOmschrijving20e uitstrooiplaatsAssenField;
        
        private XXXOmschrijving50e oppervlakteVanDeUitstrooiplaatsField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving50e OppervlakteBegraafplaats {
            get {
                return this.oppervlakteBegraafplaatsField;
            }
            set {
                this.oppervlakteBegraafplaatsField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e UitstrooiplaatsAssen {
            get {
                return this.uitstrooiplaatsAssenField;
            }
            set {
                this.uitstrooiplaatsAssenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving50e OppervlakteVanDeUitstrooiplaats {
            get {
                return this.oppervlakteVanDeUitstrooiplaatsField;
            }
            set {
                this.oppervlakteVanDeUitstrooiplaatsField = value;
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
