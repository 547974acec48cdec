namespace Dorneno.Integrations.StUF.BG.NotificationReceptionServerProxy204 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/StUF0204")]
    public partial class foutBerichtStuurgegevens {
        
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
        
        /// <remarks/>
        public string berichtsoort {
            get {
                return this.berichtsoortField;
            }
            set {
                this.berichtsoortField = value;
            }
        }
        
        /// <remarks/>
        public string entiteittype {
            get {
                return this.entiteittypeField;
            }
            set {
                this.entiteittypeField = value;
            }
        }
        
        /// <remarks/>
        public string sectormodel {
            get {
                return this.sectormodelField;
            }
            set {
                this.sectormodelField = value;
            }
        }
        
        /// <remarks/>
        public string versieStUF {
            get {
                return this.versieStUFField;
            }
            set {
                this.versieStUFField = value;
            }
        }
        
        /// <remarks/>
        public string versieSectormodel {
            get {
                return this.versieSectormodelField;
            }
            set {
                this.versieSectormodelField = value;
            }
        }
        
        /// <remarks/>
        public Systeem zender {
            get {
                return this.zenderField;
            }
            set {
                this.zenderField = value;
            }
        }
        
        /// <remarks/>
        public Systeem ontvanger {
            get {
                return this.ontvangerField;
            }
            set {
                this.ontvangerField = value;
            }
        }
        
        /// <remarks/>
        public string referentienummer {
            get {
                return this.referentienummerField;
            }
            set {
                this.referentienummerField = value;
            }
        }
        
        /// <remarks/>
        public string tijdstipBericht {
            get {
                return this.tijdstipBerichtField;
            }
            set {
                this.tijdstipBerichtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("antwoord", typeof(foutBerichtStuurgegevensAntwoord))]
        [System.Xml.Serialization.XmlElementAttribute("bevestiging", typeof(foutBerichtStuurgegevensBevestiging))]
        [System.Xml.Serialization.XmlElementAttribute("fout", typeof(foutBerichtStuurgegevensFout))]
        [System.Xml.Serialization.XmlElementAttribute("kennisgeving", typeof(foutBerichtStuurgegevensKennisgeving))]
        [System.Xml.Serialization.XmlElementAttribute("vraag", typeof(foutBerichtStuurgegevensVraag))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
}
