namespace Dorneno.Integrations.StUF.BG.NotificationReceptionServerProxy204 {
    using System.ComponentModel;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/StUF0204")]
    public partial class bevestigingsBerichtStuurgegevensAntwoord {
        
        private bool indicatorVervolgvraagField;
        
        private bool indicatorAfnemerIndicatieField;
        
        private string crossRefNummerField;
        
        private string foutmeldingField;
        
        /// <remarks/>
        public bevestigingsBerichtStuurgegevensAntwoord() {
            this.indicatorVervolgvraagField = false;
            this.indicatorAfnemerIndicatieField = false;
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool indicatorVervolgvraag {
            get {
                return this.indicatorVervolgvraagField;
            }
            set {
                this.indicatorVervolgvraagField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool indicatorAfnemerIndicatie {
            get {
                return this.indicatorAfnemerIndicatieField;
            }
            set {
                this.indicatorAfnemerIndicatieField = value;
            }
        }
        
        /// <remarks/>
        public string crossRefNummer {
            get {
                return this.crossRefNummerField;
            }
            set {
                this.crossRefNummerField = value;
            }
        }
        
        /// <remarks/>
        public string foutmelding {
            get {
                return this.foutmeldingField;
            }
            set {
                this.foutmeldingField = value;
            }
        }
    }
}
