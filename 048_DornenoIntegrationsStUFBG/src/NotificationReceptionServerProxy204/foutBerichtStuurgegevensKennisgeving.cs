namespace Dorneno.Integrations.StUF.BG.NotificationReceptionServerProxy204 {
    using System.ComponentModel;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/StUF0204")]
    public partial class foutBerichtStuurgegevensKennisgeving {
        
        private Mutatiesoort mutatiesoortField;
        
        private IndicatorOvername indicatorOvernameField;
        
        private string tijdstipMutatieField;
        
        /// <remarks/>
        public Mutatiesoort mutatiesoort {
            get {
                return this.mutatiesoortField;
            }
            set {
                this.mutatiesoortField = value;
            }
        }
        
        /// <remarks/>
        public IndicatorOvername indicatorOvername {
            get {
                return this.indicatorOvernameField;
            }
            set {
                this.indicatorOvernameField = value;
            }
        }
        
        /// <remarks/>
        public string tijdstipMutatie {
            get {
                return this.tijdstipMutatieField;
            }
            set {
                this.tijdstipMutatieField = value;
            }
        }
    }
}
