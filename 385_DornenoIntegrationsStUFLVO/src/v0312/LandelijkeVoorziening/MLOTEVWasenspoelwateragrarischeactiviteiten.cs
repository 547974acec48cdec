#pragma warning disable 1591

namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class MLOTEVWasenspoelwateragrarischeactiviteiten {
        
        private AanvraagWaardeDataType afstandTotRioleringField;
        
        private XXXOmschrijving50e[] soortZuiveringsVzNietHhAgrarischField;
        
        private AanvraagWaardeDataType soortZuiveringsVzNietHhAgrarisch_inhoudBezinkputField;
        
        private XXXOmschrijving150e vzNietHhAgrarisch_soortZuiveringsVzNietHhAgrarischField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public AanvraagWaardeDataType afstandTotRiolering {
            get {
                return this.afstandTotRioleringField;
            }
            set {
                this.afstandTotRioleringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("soortZuiveringsVzNietHhAgrarisch")]
        public XXXOmschrijving50e[] soortZuiveringsVzNietHhAgrarisch {
            get {
                return this.soortZuiveringsVzNietHhAgrarischField;
            }
            set {
                this.soortZuiveringsVzNietHhAgrarischField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagWaardeDataType soortZuiveringsVzNietHhAgrarisch_inhoudBezinkput {
            get {
                return this.soortZuiveringsVzNietHhAgrarisch_inhoudBezinkputField;
            }
            set {
                this.soortZuiveringsVzNietHhAgrarisch_inhoudBezinkputField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e VzNietHhAgrarisch_soortZuiveringsVzNietHhAgrarisch {
            get {
                return this.vzNietHhAgrarisch_soortZuiveringsVzNietHhAgrarischField;
            }
            set {
                this.vzNietHhAgrarisch_soortZuiveringsVzNietHhAgrarischField = value;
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
