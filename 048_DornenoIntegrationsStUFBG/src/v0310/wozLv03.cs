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
    public partial class wozLv03 {
        
        private WOZStuurgegevensLv03 stuurgegevensField;
        
        private WOZparametersVraagSynchroonMaterieel parametersField;
        
        private WOZvraagSelectie gelijkField;
        
        private WOZvraagSelectie vanafField;
        
        private WOZvraagSelectie totEnMetField;
        
        private wozLv01Scope scopeField;
        
        private wozLv01Start startField;
        
        public WOZStuurgegevensLv03 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        public WOZparametersVraagSynchroonMaterieel parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        public WOZvraagSelectie gelijk {
            get {
                return this.gelijkField;
            }
            set {
                this.gelijkField = value;
            }
        }
        
        public WOZvraagSelectie vanaf {
            get {
                return this.vanafField;
            }
            set {
                this.vanafField = value;
            }
        }
        
        public WOZvraagSelectie totEnMet {
            get {
                return this.totEnMetField;
            }
            set {
                this.totEnMetField = value;
            }
        }
        
        public wozLv01Scope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        public wozLv01Start start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
    }
}
