#pragma warning disable 1591

namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class GebruikGrp {
        
        private GEBRUIVergunningmeldingsituaties gEBRUIVergunningmeldingsituatiesField;
        
        private GEBRUIGegevensvanhetbouwwerk gEBRUIGegevensvanhetbouwwerkField;
        
        private GEBRUISeizoensgebondenentijdelijk gEBRUISeizoensgebondenentijdelijkField;
        
        private GEBRUIDaadwerkelijkgebruik gEBRUIDaadwerkelijkgebruikField;
        
        private GEBRUIInstallaties gEBRUIInstallatiesField;
        
        private GEBRUIAanvullendeinformatie gEBRUIAanvullendeinformatieField;
        
        public GEBRUIVergunningmeldingsituaties GEBRUIVergunningmeldingsituaties {
            get {
                return this.gEBRUIVergunningmeldingsituatiesField;
            }
            set {
                this.gEBRUIVergunningmeldingsituatiesField = value;
            }
        }
        
        public GEBRUIGegevensvanhetbouwwerk GEBRUIGegevensvanhetbouwwerk {
            get {
                return this.gEBRUIGegevensvanhetbouwwerkField;
            }
            set {
                this.gEBRUIGegevensvanhetbouwwerkField = value;
            }
        }
        
        public GEBRUISeizoensgebondenentijdelijk GEBRUISeizoensgebondenentijdelijk {
            get {
                return this.gEBRUISeizoensgebondenentijdelijkField;
            }
            set {
                this.gEBRUISeizoensgebondenentijdelijkField = value;
            }
        }
        
        public GEBRUIDaadwerkelijkgebruik GEBRUIDaadwerkelijkgebruik {
            get {
                return this.gEBRUIDaadwerkelijkgebruikField;
            }
            set {
                this.gEBRUIDaadwerkelijkgebruikField = value;
            }
        }
        
        public GEBRUIInstallaties GEBRUIInstallaties {
            get {
                return this.gEBRUIInstallatiesField;
            }
            set {
                this.gEBRUIInstallatiesField = value;
            }
        }
        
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
