namespace Dorneno.Integrations.StUF.BG.v0310 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class kgmLv01 {
        
        private KGMStuurgegevensLv01 stuurgegevensField;
        
        private KGMparametersVraagSynchroon parametersField;
        
        private KGMvraag gelijkField;
        
        private KGMvraag vanafField;
        
        private KGMvraag totEnMetField;
        
        private kgmLv01Scope scopeField;
        
        private kgmLv01Start startField;
        
        public KGMStuurgegevensLv01 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        public KGMparametersVraagSynchroon parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        public KGMvraag gelijk {
            get {
                return this.gelijkField;
            }
            set {
                this.gelijkField = value;
            }
        }
        
        public KGMvraag vanaf {
            get {
                return this.vanafField;
            }
            set {
                this.vanafField = value;
            }
        }
        
        public KGMvraag totEnMet {
            get {
                return this.totEnMetField;
            }
            set {
                this.totEnMetField = value;
            }
        }
        
        public kgmLv01Scope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        public kgmLv01Start start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
    }
}
