namespace Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon {
    using System.Xml.Serialization;
    using System.ComponentModel;

    #pragma warning disable


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="KZA-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class KZAbasis : object, System.ComponentModel.INotifyPropertyChanged {
        
        private IdentificatieBRKe identificatieField;
        
        private AardAantekeningKOZe aardField;
        
        private OmschrijvingKZAe omschrijvingField;
        
        private SplitsingKZAe splitsingField;
        
        private Brondocument brondocumentField;
        
        private DatumMetIndicator ingangsdatumObjectField;
        
        private DatumMetIndicator einddatumObjectField;
        
        private TijdvakGeldigheid tijdvakGeldigheidField;
        
        private Tijdstipe tijdstipRegistratieField;
        
        private ArrayOfExtraElementenExtraElementExtraElement[] extraElementenField;
        
        private KZAbasis[] historieMaterieelField;
        
        private KZAbasis historieFormeelField;
        
        private KZAKOZbasis hoortBijField;
        
        private KZARPSbasis heeftBetrokkenField;
        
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
        public IdentificatieBRKe identificatie {
            get {
                return this.identificatieField;
            }
            set {
                this.identificatieField = value;
                this.RaisePropertyChanged("identificatie");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1, IsNullable=true)]
        public AardAantekeningKOZe aard {
            get {
                return this.aardField;
            }
            set {
                this.aardField = value;
                this.RaisePropertyChanged("aard");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2, IsNullable=true)]
        public OmschrijvingKZAe omschrijving {
            get {
                return this.omschrijvingField;
            }
            set {
                this.omschrijvingField = value;
                this.RaisePropertyChanged("omschrijving");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3, IsNullable=true)]
        public SplitsingKZAe splitsing {
            get {
                return this.splitsingField;
            }
            set {
                this.splitsingField = value;
                this.RaisePropertyChanged("splitsing");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public Brondocument brondocument {
            get {
                return this.brondocumentField;
            }
            set {
                this.brondocumentField = value;
                this.RaisePropertyChanged("brondocument");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5, IsNullable=true)]
        public DatumMetIndicator ingangsdatumObject {
            get {
                return this.ingangsdatumObjectField;
            }
            set {
                this.ingangsdatumObjectField = value;
                this.RaisePropertyChanged("ingangsdatumObject");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6, IsNullable=true)]
        public DatumMetIndicator einddatumObject {
            get {
                return this.einddatumObjectField;
            }
            set {
                this.einddatumObjectField = value;
                this.RaisePropertyChanged("einddatumObject");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public TijdvakGeldigheid tijdvakGeldigheid {
            get {
                return this.tijdvakGeldigheidField;
            }
            set {
                this.tijdvakGeldigheidField = value;
                this.RaisePropertyChanged("tijdvakGeldigheid");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8, IsNullable=true, Namespace="http://www.egem.nl/StUF/StUF0301")]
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
        [System.Xml.Serialization.XmlArrayAttribute(Order=9, Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement")]
        public ArrayOfExtraElementenExtraElementExtraElement[] extraElementen {
            get {
                return this.extraElementenField;
            }
            set {
                this.extraElementenField = value;
                this.RaisePropertyChanged("extraElementen");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("historieMaterieel", Order=10)]
        public KZAbasis[] historieMaterieel {
            get {
                return this.historieMaterieelField;
            }
            set {
                this.historieMaterieelField = value;
                this.RaisePropertyChanged("historieMaterieel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public KZAbasis historieFormeel {
            get {
                return this.historieFormeelField;
            }
            set {
                this.historieFormeelField = value;
                this.RaisePropertyChanged("historieFormeel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12, IsNullable=true)]
        public KZAKOZbasis hoortBij {
            get {
                return this.hoortBijField;
            }
            set {
                this.hoortBijField = value;
                this.RaisePropertyChanged("hoortBij");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13, IsNullable=true)]
        public KZARPSbasis heeftBetrokken {
            get {
                return this.heeftBetrokkenField;
            }
            set {
                this.heeftBetrokkenField = value;
                this.RaisePropertyChanged("heeftBetrokken");
            }
        }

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
