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
    public partial class MLOTEVOverigegegevens {
        
        private XXXOmschrijving20e keurmerkSkalTeeltField;
        
        private XXXOmschrijving20e gebruikVeldspuitAppLangsOppwField;
        
        private XXXOmschrijving150e driftarmeDoppenKantdoppenField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving20e keurmerkSkalTeelt {
            get {
                return this.keurmerkSkalTeeltField;
            }
            set {
                this.keurmerkSkalTeeltField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e gebruikVeldspuitAppLangsOppw {
            get {
                return this.gebruikVeldspuitAppLangsOppwField;
            }
            set {
                this.gebruikVeldspuitAppLangsOppwField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e driftarmeDoppenKantdoppen {
            get {
                return this.driftarmeDoppenKantdoppenField;
            }
            set {
                this.driftarmeDoppenKantdoppenField = value;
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
