namespace Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OPRzknbasis))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="OPR-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class OPRbasis : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ObjectNummeringe identificatieField;
        
        private Authentiek authentiekField;
        
        private WoonplaatsCoderinge wplidentificatieField;
        
        private WoonplaatsNaame wplwoonplaatsNaamField;
        
        private ObjectNummeringe goridentificatieField;
        
        private NaamgevingObjecte goropenbareRuimteNaamField;
        
        private Straatnaame gorstraatnaamField;
        
        private Huisnummerrangee huisnummerrangeOnevenField;
        
        private Huisnummerrangee huisnummerrangeEvenField;
        
        private Huisnummerrangee huisnummerrangeEvenOnevenField;
        
        private Indicatiee gorgeconstateerdField;
        
        private TyperingOPRe gortypeField;
        
        private StatusNaamgevinge gorstatusField;
        
        private InOnderzoekOPRbasis inOnderzoekField;
        
        private Brondocument bronDocumentField;
        
        private DatumMetIndicator ingangsdatumObjectField;
        
        private DatumMetIndicator einddatumObjectField;
        
        private TijdvakGeldigheid tijdvakGeldigheidField;
        
        private Tijdstipe tijdstipRegistratieField;
        
        private ArrayOfExtraElementenExtraElementExtraElement[] extraElementenField;
        
        private OPRbasis[] historieMaterieelField;
        
        private OPRbasis historieFormeelField;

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

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public ObjectNummeringe identificatie {
            get {
                return this.identificatieField;
            }
            set {
                this.identificatieField = value;
                this.RaisePropertyChanged("identificatie");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public Authentiek authentiek {
            get {
                return this.authentiekField;
            }
            set {
                this.authentiekField = value;
                this.RaisePropertyChanged("authentiek");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("wpl.identificatie", IsNullable=true, Order=2)]
        public WoonplaatsCoderinge wplidentificatie {
            get {
                return this.wplidentificatieField;
            }
            set {
                this.wplidentificatieField = value;
                this.RaisePropertyChanged("wplidentificatie");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("wpl.woonplaatsNaam", IsNullable=true, Order=3)]
        public WoonplaatsNaame wplwoonplaatsNaam {
            get {
                return this.wplwoonplaatsNaamField;
            }
            set {
                this.wplwoonplaatsNaamField = value;
                this.RaisePropertyChanged("wplwoonplaatsNaam");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("gor.identificatie", IsNullable=true, Order=4)]
        public ObjectNummeringe goridentificatie {
            get {
                return this.goridentificatieField;
            }
            set {
                this.goridentificatieField = value;
                this.RaisePropertyChanged("goridentificatie");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("gor.openbareRuimteNaam", IsNullable=true, Order=5)]
        public NaamgevingObjecte goropenbareRuimteNaam {
            get {
                return this.goropenbareRuimteNaamField;
            }
            set {
                this.goropenbareRuimteNaamField = value;
                this.RaisePropertyChanged("goropenbareRuimteNaam");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("gor.straatnaam", IsNullable=true, Order=6)]
        public Straatnaame gorstraatnaam {
            get {
                return this.gorstraatnaamField;
            }
            set {
                this.gorstraatnaamField = value;
                this.RaisePropertyChanged("gorstraatnaam");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public Huisnummerrangee huisnummerrangeOneven {
            get {
                return this.huisnummerrangeOnevenField;
            }
            set {
                this.huisnummerrangeOnevenField = value;
                this.RaisePropertyChanged("huisnummerrangeOneven");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public Huisnummerrangee huisnummerrangeEven {
            get {
                return this.huisnummerrangeEvenField;
            }
            set {
                this.huisnummerrangeEvenField = value;
                this.RaisePropertyChanged("huisnummerrangeEven");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public Huisnummerrangee huisnummerrangeEvenOneven {
            get {
                return this.huisnummerrangeEvenOnevenField;
            }
            set {
                this.huisnummerrangeEvenOnevenField = value;
                this.RaisePropertyChanged("huisnummerrangeEvenOneven");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("gor.geconstateerd", IsNullable=true, Order=10)]
        public Indicatiee gorgeconstateerd {
            get {
                return this.gorgeconstateerdField;
            }
            set {
                this.gorgeconstateerdField = value;
                this.RaisePropertyChanged("gorgeconstateerd");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("gor.type", IsNullable=true, Order=11)]
        public TyperingOPRe gortype {
            get {
                return this.gortypeField;
            }
            set {
                this.gortypeField = value;
                this.RaisePropertyChanged("gortype");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("gor.status", IsNullable=true, Order=12)]
        public StatusNaamgevinge gorstatus {
            get {
                return this.gorstatusField;
            }
            set {
                this.gorstatusField = value;
                this.RaisePropertyChanged("gorstatus");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public InOnderzoekOPRbasis inOnderzoek {
            get {
                return this.inOnderzoekField;
            }
            set {
                this.inOnderzoekField = value;
                this.RaisePropertyChanged("inOnderzoek");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public Brondocument bronDocument {
            get {
                return this.bronDocumentField;
            }
            set {
                this.bronDocumentField = value;
                this.RaisePropertyChanged("bronDocument");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public DatumMetIndicator ingangsdatumObject {
            get {
                return this.ingangsdatumObjectField;
            }
            set {
                this.ingangsdatumObjectField = value;
                this.RaisePropertyChanged("ingangsdatumObject");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public DatumMetIndicator einddatumObject {
            get {
                return this.einddatumObjectField;
            }
            set {
                this.einddatumObjectField = value;
                this.RaisePropertyChanged("einddatumObject");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", Order=17)]
        public TijdvakGeldigheid tijdvakGeldigheid {
            get {
                return this.tijdvakGeldigheidField;
            }
            set {
                this.tijdvakGeldigheidField = value;
                this.RaisePropertyChanged("tijdvakGeldigheid");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", IsNullable=true, Order=18)]
        public Tijdstipe tijdstipRegistratie {
            get {
                return this.tijdstipRegistratieField;
            }
            set {
                this.tijdstipRegistratieField = value;
                this.RaisePropertyChanged("tijdstipRegistratie");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", Order=19)]
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement", IsNullable=false)]
        public ArrayOfExtraElementenExtraElementExtraElement[] extraElementen {
            get {
                return this.extraElementenField;
            }
            set {
                this.extraElementenField = value;
                this.RaisePropertyChanged("extraElementen");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("historieMaterieel", Order=20)]
        public OPRbasis[] historieMaterieel {
            get {
                return this.historieMaterieelField;
            }
            set {
                this.historieMaterieelField = value;
                this.RaisePropertyChanged("historieMaterieel");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public OPRbasis historieFormeel {
            get {
                return this.historieFormeelField;
            }
            set {
                this.historieFormeelField = value;
                this.RaisePropertyChanged("historieFormeel");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string entiteittype {
            get {
                return this.entiteittypeField;
            }
            set {
                this.entiteittypeField = value;
                this.RaisePropertyChanged("entiteittype");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelVerzendend {
            get {
                return this.sleutelVerzendendField;
            }
            set {
                this.sleutelVerzendendField = value;
                this.RaisePropertyChanged("sleutelVerzendend");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelOntvangend {
            get {
                return this.sleutelOntvangendField;
            }
            set {
                this.sleutelOntvangendField = value;
                this.RaisePropertyChanged("sleutelOntvangend");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelGegevensbeheer {
            get {
                return this.sleutelGegevensbeheerField;
            }
            set {
                this.sleutelGegevensbeheerField = value;
                this.RaisePropertyChanged("sleutelGegevensbeheer");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelSynchronisatie {
            get {
                return this.sleutelSynchronisatieField;
            }
            set {
                this.sleutelSynchronisatieField = value;
                this.RaisePropertyChanged("sleutelSynchronisatie");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
                this.RaisePropertyChanged("noValue");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public OEHMDWVRAbasisScope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
                this.RaisePropertyChanged("scope");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Verwerkingssoort verwerkingssoort {
            get {
                return this.verwerkingssoortField;
            }
            set {
                this.verwerkingssoortField = value;
                this.RaisePropertyChanged("verwerkingssoort");
            }
        }
        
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
