#pragma warning disable 1591

namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class MILIEUGegevensverandering {
        
        private XXXOmschrijving750e watIsDeAardVanDeVeranderingField;
        
        private XXXOmschrijving20e veranderingVanInvloedField;
        
        private XXXOmschrijving750e welkeGegevenseranderingVanInvloedField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving750e WatIsDeAardVanDeVerandering {
            get {
                return this.watIsDeAardVanDeVeranderingField;
            }
            set {
                this.watIsDeAardVanDeVeranderingField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e VeranderingVanInvloed {
            get {
                return this.veranderingVanInvloedField;
            }
            set {
                this.veranderingVanInvloedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e WelkeGegevenseranderingVanInvloed {
            get {
                return this.welkeGegevenseranderingVanInvloedField;
            }
            set {
                this.welkeGegevenseranderingVanInvloedField = value;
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
