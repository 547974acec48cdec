namespace Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon {
    using System.Xml.Serialization;
    using System.ComponentModel;

    #pragma warning disable


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="KZAKOZ-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class KZAKOZbasis : object, System.ComponentModel.INotifyPropertyChanged {
        
        private KOZbasis gerelateerdeField;
        
        private Tijdstipe tijdstipRegistratieField;
        
        private KZAKOZbasis historieFormeelRelatieField;
        
        private string entiteittypeField;
        
        private string sleutelVerzendendField;
        
        private string sleutelOntvangendField;
        
        private string sleutelGegevensbeheerField;
        
        private string sleutelSynchronisatieField;
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private OEHMDWVRAbasisScope scopeField;
        
        private bool scopeFieldSpecified;
        
        private Verwerkingssoort verwerkingssoortField;
        
        private bool verwerkingssoortFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, IsNullable=true)]
        public KOZbasis gerelateerde {
            get {
                return this.gerelateerdeField;
            }
            set {
                this.gerelateerdeField = value;
                this.RaisePropertyChanged("gerelateerde");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1, IsNullable=true, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Tijdstipe tijdstipRegistratie {
            get {
                return this.tijdstipRegistratieField;
            }
            set {
                this.tijdstipRegistratieField = value;
                this.RaisePropertyChanged("tijdstipRegistratie");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public KZAKOZbasis historieFormeelRelatie {
            get {
                return this.historieFormeelRelatieField;
            }
            set {
                this.historieFormeelRelatieField = value;
                this.RaisePropertyChanged("historieFormeelRelatie");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string entiteittype {
            get {
                return this.entiteittypeField;
            }
            set {
                this.entiteittypeField = value;
                this.RaisePropertyChanged("entiteittype");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string sleutelVerzendend {
            get {
                return this.sleutelVerzendendField;
            }
            set {
                this.sleutelVerzendendField = value;
                this.RaisePropertyChanged("sleutelVerzendend");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string sleutelOntvangend {
            get {
                return this.sleutelOntvangendField;
            }
            set {
                this.sleutelOntvangendField = value;
                this.RaisePropertyChanged("sleutelOntvangend");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string sleutelGegevensbeheer {
            get {
                return this.sleutelGegevensbeheerField;
            }
            set {
                this.sleutelGegevensbeheerField = value;
                this.RaisePropertyChanged("sleutelGegevensbeheer");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string sleutelSynchronisatie {
            get {
                return this.sleutelSynchronisatieField;
            }
            set {
                this.sleutelSynchronisatieField = value;
                this.RaisePropertyChanged("sleutelSynchronisatie");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
                this.RaisePropertyChanged("noValue");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
                this.RaisePropertyChanged("noValueSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public OEHMDWVRAbasisScope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
                this.RaisePropertyChanged("scope");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scopeSpecified {
            get {
                return this.scopeFieldSpecified;
            }
            set {
                this.scopeFieldSpecified = value;
                this.RaisePropertyChanged("scopeSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Verwerkingssoort verwerkingssoort {
            get {
                return this.verwerkingssoortField;
            }
            set {
                this.verwerkingssoortField = value;
                this.RaisePropertyChanged("verwerkingssoort");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool verwerkingssoortSpecified {
            get {
                return this.verwerkingssoortFieldSpecified;
            }
            set {
                this.verwerkingssoortFieldSpecified = value;
                this.RaisePropertyChanged("verwerkingssoortSpecified");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
