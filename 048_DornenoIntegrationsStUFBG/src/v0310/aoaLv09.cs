using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.BG.v0310 {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class aoaLv09 {
        
        private AOAStuurgegevensLv09 stuurgegevensField;
        
        private AOAparametersVraagSynchroon parametersField;
        
        private AOAvraag gelijkField;
        
        private AOAvraag vanafField;
        
        private AOAvraag totEnMetField;
        
        private aoaLv01Scope scopeField;
        
        private aoaLv01Start startField;

        public AOAStuurgegevensLv09 stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }

        public AOAparametersVraagSynchroon parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }

        public AOAvraag gelijk {
            get {
                return this.gelijkField;
            }
            set {
                this.gelijkField = value;
            }
        }

        public AOAvraag vanaf {
            get {
                return this.vanafField;
            }
            set {
                this.vanafField = value;
            }
        }

        public AOAvraag totEnMet {
            get {
                return this.totEnMetField;
            }
            set {
                this.totEnMetField = value;
            }
        }

        public aoaLv01Scope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }

        public aoaLv01Start start {
            get {
                return this.startField;
            }
            set {
                this.startField = value;
            }
        }
    }
}
