namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class GebruikGrp {
        
        private GEBRUIVergunningmeldingsituaties gEBRUIVergunningmeldingsituatiesField;
        
        private GEBRUIGegevensvanhetbouwwerk gEBRUIGegevensvanhetbouwwerkField;
        
        private GEBRUISeizoensgebondenentijdelijk gEBRUISeizoensgebondenentijdelijkField;
        
        private GEBRUIDaadwerkelijkgebruik gEBRUIDaadwerkelijkgebruikField;
        
        private GEBRUIInstallaties gEBRUIInstallatiesField;
        
        private GEBRUIAanvullendeinformatie gEBRUIAanvullendeinformatieField;
        
        /// <remarks/>
        public GEBRUIVergunningmeldingsituaties GEBRUIVergunningmeldingsituaties {
            get {
                return this.gEBRUIVergunningmeldingsituatiesField;
            }
            set {
                this.gEBRUIVergunningmeldingsituatiesField = value;
            }
        }
        
        /// <remarks/>
        public GEBRUIGegevensvanhetbouwwerk GEBRUIGegevensvanhetbouwwerk {
            get {
                return this.gEBRUIGegevensvanhetbouwwerkField;
            }
            set {
                this.gEBRUIGegevensvanhetbouwwerkField = value;
            }
        }
        
        /// <remarks/>
        public GEBRUISeizoensgebondenentijdelijk GEBRUISeizoensgebondenentijdelijk {
            get {
                return this.gEBRUISeizoensgebondenentijdelijkField;
            }
            set {
                this.gEBRUISeizoensgebondenentijdelijkField = value;
            }
        }
        
        /// <remarks/>
        public GEBRUIDaadwerkelijkgebruik GEBRUIDaadwerkelijkgebruik {
            get {
                return this.gEBRUIDaadwerkelijkgebruikField;
            }
            set {
                this.gEBRUIDaadwerkelijkgebruikField = value;
            }
        }
        
        /// <remarks/>
        public GEBRUIInstallaties GEBRUIInstallaties {
            get {
                return this.gEBRUIInstallatiesField;
            }
            set {
                this.gEBRUIInstallatiesField = value;
            }
        }
        
        /// <remarks/>
        public GEBRUIAanvullendeinformatie GEBRUIAanvullendeinformatie {
            get {
                return this.gEBRUIAanvullendeinformatieField;
            }
            set {
                this.gEBRUIAanvullendeinformatieField = value;
            }
        }
    }
}
