namespace Dorneno.Integrations.StUF.BG.v0310 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class kozLv03 {
        
        private KOZStuurgegevensLv03 stuurgegevensField;
        
        private KOZparametersVraagSynchroonMaterieel parametersField;
        
        private KOZvraagSelectie gelijkField;
        
        private KOZvraagSelectie vanafField;
        
        private KOZvraagSelectie totEnMetField;
        
        private kozLv01Scope scopeField;
        
        private kozLv01Start startField;
        
        public KOZStuurgegevensLv03 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        public KOZparametersVraagSynchroonMaterieel parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
        
        public KOZvraagSelectie gelijk {
            get {
                return this.gelijkField;
            }
            set {
                this.gelijkField = value;
            }
        }
        
        public KOZvraagSelectie vanaf {
            get {
                return this.vanafField;
            }
            set {
                this.vanafField = value;
            }
        }
        
        public KOZvraagSelectie totEnMet {
            get {
                return this.totEnMetField;
            }
            set {
                this.totEnMetField = value;
            }
        }
        
        public kozLv01Scope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        public kozLv01Start start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
    }
}
