using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.BG.v0310 {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class gemLv01 {
        
        private GEMStuurgegevensLv01 stuurgegevensField;
        
        private GEMparametersVraagSynchroon parametersField;
        
        private GEMvraag gelijkField;
        
        private GEMvraag vanafField;
        
        private GEMvraag totEnMetField;
        
        private gemLv01Scope scopeField;
        
        private gemLv01Start startField;

        public GEMStuurgegevensLv01 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }

        public GEMparametersVraagSynchroon parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }

        public GEMvraag gelijk {
            get {
                return this.gelijkField;
            }
            set {
                this.gelijkField = value;
            }
        }

        public GEMvraag vanaf {
            get {
                return this.vanafField;
            }
            set {
                this.vanafField = value;
            }
        }

        public GEMvraag totEnMet {
            get {
                return this.totEnMetField;
            }
            set {
                this.totEnMetField = value;
            }
        }

        public gemLv01Scope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }

        public gemLv01Start start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
    }
}
