namespace Dorneno.Integrations.StUF.BG.v0310 {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class wgdLv09 {
        
        private WGDStuurgegevensLv09 stuurgegevensField;
        
        private WGDparametersVraagSynchroon parametersField;
        
        private WGDvraag gelijkField;
        
        private WGDvraag vanafField;
        
        private WGDvraag totEnMetField;
        
        private wgdLv01Scope scopeField;
        
        private wgdLv01Start startField;
        
        public WGDStuurgegevensLv09 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        public WGDparametersVraagSynchroon parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        public WGDvraag gelijk {
            get {
                return this.gelijkField;
            }
            set {
                this.gelijkField = value;
            }
        }
        
        public WGDvraag vanaf {
            get {
                return this.vanafField;
            }
            set {
                this.vanafField = value;
            }
        }
        
        public WGDvraag totEnMet {
            get {
                return this.totEnMetField;
            }
            set {
                this.totEnMetField = value;
            }
        }
        
        public wgdLv01Scope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        public wgdLv01Start start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
    }
}
