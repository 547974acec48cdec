namespace Dorneno.Integrations.StUF.BG.NotificationReceptionServerProxy204 {
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class kennisgevingsBericht {
        
        private stuurgegevens stuurgegevensField;
        
        private kennisgevingsBerichtBody bodyField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0204")]
        public stuurgegevens stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        public kennisgevingsBerichtBody body {
            get {
                return this.bodyField;
            }
            set {
                this.bodyField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/StUF0204")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class stuurgegevens {
        
        private string berichtsoortField;
        
        private string entiteittypeField;
        
        private string sectormodelField;
        
        private string versieStUFField;
        
        private string versieSectormodelField;
        
        private Systeem zenderField;
        
        private Systeem ontvangerField;
        
        private string referentienummerField;
        
        private string tijdstipBerichtField;
        
        private object itemField;
        
        public string berichtsoort {
            get {
                return this.berichtsoortField;
            }
            set {
                this.berichtsoortField = value;
            }
        }
        
        public string entiteittype {
            get {
                return this.entiteittypeField;
            }
            set {
                this.entiteittypeField = value;
            }
        }

        public string sectormodel {
            get {
                return this.sectormodelField;
            }
            set {
                this.sectormodelField = value;
            }
        }
        
        public string versieStUF {
            get {
                return this.versieStUFField;
            }
            set {
                this.versieStUFField = value;
            }
        }
        
        public string versieSectormodel {
            get {
                return this.versieSectormodelField;
            }
            set {
                this.versieSectormodelField = value;
            }
        }
        
        public Systeem zender {
            get {
                return this.zenderField;
            }
            set {
                this.zenderField = value;
            }
        }
        
        public Systeem ontvanger {
            get {
                return this.ontvangerField;
            }
            set {
                this.ontvangerField = value;
            }
        }
        
        public string referentienummer {
            get {
                return this.referentienummerField;
            }
            set {
                this.referentienummerField = value;
            }
        }
        
        public string tijdstipBericht {
            get {
                return this.tijdstipBerichtField;
            }
            set {
                this.tijdstipBerichtField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("antwoord", typeof(stuurgegevensAntwoord))]
        [System.Xml.Serialization.XmlElementAttribute("bevestiging", typeof(stuurgegevensBevestiging))]
        [System.Xml.Serialization.XmlElementAttribute("fout", typeof(stuurgegevensFout))]
        [System.Xml.Serialization.XmlElementAttribute("kennisgeving", typeof(stuurgegevensKennisgeving))]
        [System.Xml.Serialization.XmlElementAttribute("vraag", typeof(stuurgegevensVraag))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0204")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Systeem {
        
        private string organisatieField;
        
        private string applicatieField;
        
        private string administratieField;
        
        private string gebruikerField;
        
        public string organisatie {
            get {
                return this.organisatieField;
            }
            set {
                this.organisatieField = value;
            }
        }
        
        public string applicatie {
            get {
                return this.applicatieField;
            }
            set {
                this.applicatieField = value;
            }
        }
        
        public string administratie {
            get {
                return this.administratieField;
            }
            set {
                this.administratieField = value;
            }
        }
        
        public string gebruiker {
            get {
                return this.gebruikerField;
            }
            set {
                this.gebruikerField = value;
            }
        }
    }
}
