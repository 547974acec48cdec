namespace Dorneno.Integrations.StUF.BG.NotificationReceptionServerProxy204 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/StUF0204")]
    public class foutBerichtStuurgegevensVraag {
        
        private string sorteringField;
        
        private string maximumAantalField;
        
        private bool indicatorHistorischField;
        
        private bool indicatorVervolgvraagField;
        
        private bool indicatorAfnemerIndicatieField;
        
        /// <remarks/>
        public foutBerichtStuurgegevensVraag() {
            this.sorteringField = "0";
            this.maximumAantalField = "15";
            this.indicatorHistorischField = false;
            this.indicatorVervolgvraagField = false;
            this.indicatorAfnemerIndicatieField = false;
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute("0")]
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string sortering {
            get {
                return this.sorteringField;
            }
            set {
                this.sorteringField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute("15")]
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string maximumAantal {
            get {
                return this.maximumAantalField;
            }
            set {
                this.maximumAantalField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool indicatorHistorisch {
            get {
                return this.indicatorHistorischField;
            }
            set {
                this.indicatorHistorischField = value;
            }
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/StUF0204")]
    public class foutBerichtBody {
        
        private string codeField;
        
        private FoutPlek plekField;
        
        private string omschrijvingField;
        
        /// <remarks/>
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        /// <remarks/>
        public FoutPlek plek {
            get {
                return this.plekField;
            }
            set {
                this.plekField = value;
            }
        }
        
        /// <remarks/>
        public string omschrijving {
            get {
                return this.omschrijvingField;
            }
            set {
                this.omschrijvingField = value;
            }
        }
    }
}
