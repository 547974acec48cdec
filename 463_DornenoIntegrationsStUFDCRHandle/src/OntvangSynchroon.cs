namespace Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "TGOAOANVN-basis", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class TGOAOANVNbasis : object, System.ComponentModel.INotifyPropertyChanged
    {
        private AOANUMbasis gerelateerdeField;

        private StatusMetagegevenNoValue inOnderzoekField;

        private Brondocument brondocumentField;

        private TijdvakRelatie tijdvakRelatieField;

        private TijdvakGeldigheid tijdvakGeldigheidField;

        private Tijdstipe tijdstipRegistratieField;

        private ArrayOfExtraElementenExtraElementExtraElement[] extraElementenField;

        private TGOAOANVNbasis[] historieMaterieelField;

        private TGOAOANVNbasis historieFormeelField;

        private TGOAOANVNbasis historieFormeelRelatieField;

        private string entiteittypeField;
        private string aantalVoorkomensField;
        private AardAantal aardAantalField;
        private bool aardAantalFieldSpecified;

        /// <remarks/>
        [XmlElement(IsNullable = true, Order = 0)]
        public AOANUMbasis gerelateerde
        {
            get
            {
                return this.gerelateerdeField;
            }
            set
            {
                this.gerelateerdeField = value;
                this.RaisePropertyChanged("gerelateerde");
            }
        }

        /// <remarks/>
        [XmlElement(IsNullable = true, Order = 1)]
        public StatusMetagegevenNoValue inOnderzoek
        {
            get
            {
                return this.inOnderzoekField;
            }
            set
            {
                this.inOnderzoekField = value;
                this.RaisePropertyChanged("inOnderzoek");
            }
        }

        /// <remarks/>
        [XmlElement(IsNullable = true, Order = 2)]
        public Brondocument brondocument
        {
            get
            {
                return this.brondocumentField;
            }
            set
            {
                this.brondocumentField = value;
                this.RaisePropertyChanged("brondocument");
            }
        }

        /// <remarks/>
        [XmlElement(Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 3)]
        public TijdvakRelatie tijdvakRelatie
        {
            get
            {
                return this.tijdvakRelatieField;
            }
            set
            {
                this.tijdvakRelatieField = value;
                this.RaisePropertyChanged("tijdvakRelatie");
            }
        }

        /// <remarks/>
        [XmlElement(Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 4)]
        public TijdvakGeldigheid tijdvakGeldigheid
        {
            get
            {
                return this.tijdvakGeldigheidField;
            }
            set
            {
                this.tijdvakGeldigheidField = value;
                this.RaisePropertyChanged("tijdvakGeldigheid");
            }
        }

        /// <remarks/>
        [XmlElement(Namespace = "http://www.egem.nl/StUF/StUF0301", IsNullable = true, Order = 5)]
        public Tijdstipe tijdstipRegistratie
        {
            get
            {
                return this.tijdstipRegistratieField;
            }
            set
            {
                this.tijdstipRegistratieField = value;
                this.RaisePropertyChanged("tijdstipRegistratie");
            }
        }

        /// <remarks/>
        [XmlArrayAttribute(Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 6)]
        [XmlArrayItemAttribute("extraElement")]
        public ArrayOfExtraElementenExtraElementExtraElement[] extraElementen
        {
            get
            {
                return this.extraElementenField;
            }
            set
            {
                this.extraElementenField = value;
                this.RaisePropertyChanged("extraElementen");
            }
        }

        /// <remarks/>
        [XmlElement("historieMaterieel", Order = 7)]
        public TGOAOANVNbasis[] historieMaterieel
        {
            get
            {
                return this.historieMaterieelField;
            }
            set
            {
                this.historieMaterieelField = value;
                this.RaisePropertyChanged("historieMaterieel");
            }
        }

        /// <remarks/>
        [XmlElement(Order = 8)]
        public TGOAOANVNbasis historieFormeel
        {
            get
            {
                return this.historieFormeelField;
            }
            set
            {
                this.historieFormeelField = value;
                this.RaisePropertyChanged("historieFormeel");
            }
        }

        /// <remarks/>
        [XmlElement(Order = 9)]
        public TGOAOANVNbasis historieFormeelRelatie
        {
            get
            {
                return this.historieFormeelRelatieField;
            }
            set
            {
                this.historieFormeelRelatieField = value;
                this.RaisePropertyChanged("historieFormeelRelatie");
            }
        }

        /// <remarks/>
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string entiteittype
        {
            get
            {
                return this.entiteittypeField;
            }
            set
            {
                this.entiteittypeField = value;
                this.RaisePropertyChanged("entiteittype");
            }
        }

        /// <remarks/>
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301", DataType = "nonNegativeInteger")]
        public string aantalVoorkomens
        {
            get
            {
                return this.aantalVoorkomensField;
            }
            set
            {
                this.aantalVoorkomensField = value;
                this.RaisePropertyChanged("aantalVoorkomens");
            }
        }

        /// <remarks/>
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public AardAantal aardAantal
        {
            get
            {
                return this.aardAantalField;
            }
            set
            {
                this.aardAantalField = value;
                this.RaisePropertyChanged("aardAantal");
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool aardAantalSpecified
        {
            get
            {
                return this.aardAantalFieldSpecified;
            }
            set
            {
                this.aardAantalFieldSpecified = value;
                this.RaisePropertyChanged("aardAantalSpecified");
            }
        }

        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AOAbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AOAzknbasis))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "AOANUM-basis", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class AOANUMbasis : object, System.ComponentModel.INotifyPropertyChanged
    {
        private ObjectNummeringe identificatieField;

        private Authentiek authentiekField;

        private TyperingAOAe typeringField;

        private WoonplaatsCoderinge wplidentificatieField;

        private NaamgevingObjecte wplwoonplaatsNaamField;

        private WoonplaatsNaamNene wplwoonplaatsNaamNenField;

        private ObjectNummeringe opridentificatieField;

        private NaamgevingObjecte goropenbareRuimteNaamField;

        private Huisnummeringe huisnummerField;

        private Huisletteringe huisletterField;

        private Huisnummertoevoeginge huisnummertoevoegingField;

        private Postcodee postcodeField;

        private Straatnaame gorstraatnaamField;

        private WoonplaatsWaarinGelegenGrp woonplaatsWaarinGelegenField;

        private Booleane numindicatieHoofdadresField;

        private StatusNaamgevinge numstatusField;

        private Indicatiee numgeconstateerdField;

        private InOnderzoekAOAbasis inOnderzoekField;

        private Brondocument bronDocumentField;

        private DatumMetIndicator ingangsdatumObjectField;

        private DatumMetIndicator einddatumObjectField;

        private TijdvakGeldigheid tijdvakGeldigheidField;

        private Tijdstipe tijdstipRegistratieField;

        private ArrayOfExtraElementenExtraElementExtraElement[] extraElementenField;

        private AOANUMbasis[] historieMaterieelField;

        private AOANUMbasis historieFormeelField;

        private AOATGObasis isVanField;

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
        [XmlElement(IsNullable = true, Order = 0)]
        public ObjectNummeringe identificatie
        {
            get
            {
                return this.identificatieField;
            }
            set
            {
                this.identificatieField = value;
                this.RaisePropertyChanged("identificatie");
            }
        }

        /// <remarks/>
        [XmlElement(IsNullable = true, Order = 1)]
        public Authentiek authentiek
        {
            get
            {
                return this.authentiekField;
            }
            set
            {
                this.authentiekField = value;
                this.RaisePropertyChanged("authentiek");
            }
        }

        /// <remarks/>
        [XmlElement(IsNullable = true, Order = 2)]
        public TyperingAOAe typering
        {
            get
            {
                return this.typeringField;
            }
            set
            {
                this.typeringField = value;
                this.RaisePropertyChanged("typering");
            }
        }

        /// <remarks/>
        [XmlElement("wpl.identificatie", IsNullable = true, Order = 3)]
        public WoonplaatsCoderinge wplidentificatie
        {
            get
            {
                return this.wplidentificatieField;
            }
            set
            {
                this.wplidentificatieField = value;
                this.RaisePropertyChanged("wplidentificatie");
            }
        }

        /// <remarks/>
        [XmlElement("wpl.woonplaatsNaam", IsNullable = true, Order = 4)]
        public NaamgevingObjecte wplwoonplaatsNaam
        {
            get
            {
                return this.wplwoonplaatsNaamField;
            }
            set
            {
                this.wplwoonplaatsNaamField = value;
                this.RaisePropertyChanged("wplwoonplaatsNaam");
            }
        }

        /// <remarks/>
        [XmlElement("wpl.woonplaatsNaamNen", IsNullable = true, Order = 5)]
        public WoonplaatsNaamNene wplwoonplaatsNaamNen
        {
            get
            {
                return this.wplwoonplaatsNaamNenField;
            }
            set
            {
                this.wplwoonplaatsNaamNenField = value;
                this.RaisePropertyChanged("wplwoonplaatsNaamNen");
            }
        }

        /// <remarks/>
        [XmlElement("opr.identificatie", IsNullable = true, Order = 6)]
        public ObjectNummeringe opridentificatie
        {
            get
            {
                return this.opridentificatieField;
            }
            set
            {
                this.opridentificatieField = value;
                this.RaisePropertyChanged("opridentificatie");
            }
        }

        /// <remarks/>
        [XmlElement("gor.openbareRuimteNaam", IsNullable = true, Order = 7)]
        public NaamgevingObjecte goropenbareRuimteNaam
        {
            get
            {
                return this.goropenbareRuimteNaamField;
            }
            set
            {
                this.goropenbareRuimteNaamField = value;
                this.RaisePropertyChanged("goropenbareRuimteNaam");
            }
        }

        /// <remarks/>
        [XmlElement(IsNullable = true, Order = 8)]
        public Huisnummeringe huisnummer
        {
            get
            {
                return this.huisnummerField;
            }
            set
            {
                this.huisnummerField = value;
                this.RaisePropertyChanged("huisnummer");
            }
        }

        /// <remarks/>
        [XmlElement(IsNullable = true, Order = 9)]
        public Huisletteringe huisletter
        {
            get
            {
                return this.huisletterField;
            }
            set
            {
                this.huisletterField = value;
                this.RaisePropertyChanged("huisletter");
            }
        }

        /// <remarks/>
        [XmlElement(IsNullable = true, Order = 10)]
        public Huisnummertoevoeginge huisnummertoevoeging
        {
            get
            {
                return this.huisnummertoevoegingField;
            }
            set
            {
                this.huisnummertoevoegingField = value;
                this.RaisePropertyChanged("huisnummertoevoeging");
            }
        }

        /// <remarks/>
        [XmlElement(IsNullable = true, Order = 11)]
        public Postcodee postcode
        {
            get
            {
                return this.postcodeField;
            }
            set
            {
                this.postcodeField = value;
                this.RaisePropertyChanged("postcode");
            }
        }

        /// <remarks/>
        [XmlElement("gor.straatnaam", IsNullable = true, Order = 12)]
        public Straatnaame gorstraatnaam
        {
            get
            {
                return this.gorstraatnaamField;
            }
            set
            {
                this.gorstraatnaamField = value;
                this.RaisePropertyChanged("gorstraatnaam");
            }
        }

        /// <remarks/>
        [XmlElement(Order = 13)]
        public WoonplaatsWaarinGelegenGrp woonplaatsWaarinGelegen
        {
            get
            {
                return this.woonplaatsWaarinGelegenField;
            }
            set
            {
                this.woonplaatsWaarinGelegenField = value;
                this.RaisePropertyChanged("woonplaatsWaarinGelegen");
            }
        }

        /// <remarks/>
        [XmlElement("num.indicatieHoofdadres", IsNullable = true, Order = 14)]
        public Booleane numindicatieHoofdadres
        {
            get
            {
                return this.numindicatieHoofdadresField;
            }
            set
            {
                this.numindicatieHoofdadresField = value;
                this.RaisePropertyChanged("numindicatieHoofdadres");
            }
        }

        /// <remarks/>
        [XmlElement("num.status", IsNullable = true, Order = 15)]
        public StatusNaamgevinge numstatus
        {
            get
            {
                return this.numstatusField;
            }
            set
            {
                this.numstatusField = value;
                this.RaisePropertyChanged("numstatus");
            }
        }

        /// <remarks/>
        [XmlElement("num.geconstateerd", IsNullable = true, Order = 16)]
        public Indicatiee numgeconstateerd
        {
            get
            {
                return this.numgeconstateerdField;
            }
            set
            {
                this.numgeconstateerdField = value;
                this.RaisePropertyChanged("numgeconstateerd");
            }
        }

        /// <remarks/>
        [XmlElement(IsNullable = true, Order = 17)]
        public InOnderzoekAOAbasis inOnderzoek
        {
            get
            {
                return this.inOnderzoekField;
            }
            set
            {
                this.inOnderzoekField = value;
                this.RaisePropertyChanged("inOnderzoek");
            }
        }

        /// <remarks/>
        [XmlElement(Order = 18)]
        public Brondocument bronDocument
        {
            get
            {
                return this.bronDocumentField;
            }
            set
            {
                this.bronDocumentField = value;
                this.RaisePropertyChanged("bronDocument");
            }
        }

        /// <remarks/>
        [XmlElement(IsNullable = true, Order = 19)]
        public DatumMetIndicator ingangsdatumObject
        {
            get
            {
                return this.ingangsdatumObjectField;
            }
            set
            {
                this.ingangsdatumObjectField = value;
                this.RaisePropertyChanged("ingangsdatumObject");
            }
        }

        /// <remarks/>
        [XmlElement(IsNullable = true, Order = 20)]
        public DatumMetIndicator einddatumObject
        {
            get
            {
                return this.einddatumObjectField;
            }
            set
            {
                this.einddatumObjectField = value;
                this.RaisePropertyChanged("einddatumObject");
            }
        }

        /// <remarks/>
        [XmlElement(Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 21)]
        public TijdvakGeldigheid tijdvakGeldigheid
        {
            get
            {
                return this.tijdvakGeldigheidField;
            }
            set
            {
                this.tijdvakGeldigheidField = value;
                this.RaisePropertyChanged("tijdvakGeldigheid");
            }
        }

        /// <remarks/>
        [XmlElement(Namespace = "http://www.egem.nl/StUF/StUF0301", IsNullable = true, Order = 22)]
        public Tijdstipe tijdstipRegistratie
        {
            get
            {
                return this.tijdstipRegistratieField;
            }
            set
            {
                this.tijdstipRegistratieField = value;
                this.RaisePropertyChanged("tijdstipRegistratie");
            }
        }

        /// <remarks/>
        [XmlArrayAttribute(Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 23)]
        [XmlArrayItemAttribute("extraElement")]
        public ArrayOfExtraElementenExtraElementExtraElement[] extraElementen
        {
            get
            {
                return this.extraElementenField;
            }
            set
            {
                this.extraElementenField = value;
                this.RaisePropertyChanged("extraElementen");
            }
        }

        /// <remarks/>
        [XmlElement("historieMaterieel", Order = 24)]
        public AOANUMbasis[] historieMaterieel
        {
            get
            {
                return this.historieMaterieelField;
            }
            set
            {
                this.historieMaterieelField = value;
                this.RaisePropertyChanged("historieMaterieel");
            }
        }

        /// <remarks/>
        [XmlElement(Order = 25)]
        public AOANUMbasis historieFormeel
        {
            get
            {
                return this.historieFormeelField;
            }
            set
            {
                this.historieFormeelField = value;
                this.RaisePropertyChanged("historieFormeel");
            }
        }

        /// <remarks/>
        [XmlElement(IsNullable = true, Order = 26)]
        public AOATGObasis isVan
        {
            get
            {
                return this.isVanField;
            }
            set
            {
                this.isVanField = value;
                this.RaisePropertyChanged("isVan");
            }
        }

        /// <remarks/>
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string entiteittype
        {
            get
            {
                return this.entiteittypeField;
            }
            set
            {
                this.entiteittypeField = value;
                this.RaisePropertyChanged("entiteittype");
            }
        }

        /// <remarks/>
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string sleutelVerzendend
        {
            get
            {
                return this.sleutelVerzendendField;
            }
            set
            {
                this.sleutelVerzendendField = value;
                this.RaisePropertyChanged("sleutelVerzendend");
            }
        }

        /// <remarks/>
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string sleutelOntvangend
        {
            get
            {
                return this.sleutelOntvangendField;
            }
            set
            {
                this.sleutelOntvangendField = value;
                this.RaisePropertyChanged("sleutelOntvangend");
            }
        }

        /// <remarks/>
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string sleutelGegevensbeheer
        {
            get
            {
                return this.sleutelGegevensbeheerField;
            }
            set
            {
                this.sleutelGegevensbeheerField = value;
                this.RaisePropertyChanged("sleutelGegevensbeheer");
            }
        }

        /// <remarks/>
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string sleutelSynchronisatie
        {
            get
            {
                return this.sleutelSynchronisatieField;
            }
            set
            {
                this.sleutelSynchronisatieField = value;
                this.RaisePropertyChanged("sleutelSynchronisatie");
            }
        }

        /// <remarks/>
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue
        {
            get
            {
                return this.noValueField;
            }
            set
            {
                this.noValueField = value;
                this.RaisePropertyChanged("noValue");
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool noValueSpecified
        {
            get
            {
                return this.noValueFieldSpecified;
            }
            set
            {
                this.noValueFieldSpecified = value;
                this.RaisePropertyChanged("noValueSpecified");
            }
        }

        /// <remarks/>
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public OEHMDWVRAbasisScope scope
        {
            get
            {
                return this.scopeField;
            }
            set
            {
                this.scopeField = value;
                this.RaisePropertyChanged("scope");
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool scopeSpecified
        {
            get
            {
                return this.scopeFieldSpecified;
            }
            set
            {
                this.scopeFieldSpecified = value;
                this.RaisePropertyChanged("scopeSpecified");
            }
        }

        /// <remarks/>
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Verwerkingssoort verwerkingssoort
        {
            get
            {
                return this.verwerkingssoortField;
            }
            set
            {
                this.verwerkingssoortField = value;
                this.RaisePropertyChanged("verwerkingssoort");
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool verwerkingssoortSpecified
        {
            get
            {
                return this.verwerkingssoortFieldSpecified;
            }
            set
            {
                this.verwerkingssoortFieldSpecified = value;
                this.RaisePropertyChanged("verwerkingssoortSpecified");
            }
        }

        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "TyperingAOA-e", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class TyperingAOAe : object, System.ComponentModel.INotifyPropertyChanged
    {
        private NoValue noValueField;
        private bool noValueFieldSpecified;

        private bool exactField;
        private bool exactFieldSpecified;

        private TyperingAOA valueField;

        public TyperingAOAe()
        {
            this.exactField = true;
        }

        /// <remarks/>
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue
        {
            get
            {
                return this.noValueField;
            }
            set
            {
                this.noValueField = value;
                this.RaisePropertyChanged("noValue");
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool noValueSpecified
        {
            get
            {
                return this.noValueFieldSpecified;
            }
            set
            {
                this.noValueFieldSpecified = value;
                this.RaisePropertyChanged("noValueSpecified");
            }
        }

        /// <remarks/>
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool exact
        {
            get
            {
                return this.exactField;
            }
            set
            {
                this.exactField = value;
                this.RaisePropertyChanged("exact");
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool exactSpecified
        {
            get
            {
                return this.exactFieldSpecified;
            }
            set
            {
                this.exactFieldSpecified = value;
                this.RaisePropertyChanged("exactSpecified");
            }
        }

        /// <remarks/>
        [XmlText()]
        public TyperingAOA Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
                this.RaisePropertyChanged("Value");
            }
        }

        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "WoonplaatsNaamNen-e", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class WoonplaatsNaamNene : object, System.ComponentModel.INotifyPropertyChanged
    {
        private NoValue noValueField;
        private bool noValueFieldSpecified;

        private bool exactField;
        private bool exactFieldSpecified;

        private string valueField;

        public WoonplaatsNaamNene()
        {
            this.exactField = true;
        }

        /// <remarks/>
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue
        {
            get
            {
                return this.noValueField;
            }
            set
            {
                this.noValueField = value;
                this.RaisePropertyChanged("noValue");
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool noValueSpecified
        {
            get
            {
                return this.noValueFieldSpecified;
            }
            set
            {
                this.noValueFieldSpecified = value;
                this.RaisePropertyChanged("noValueSpecified");
            }
        }

        /// <remarks/>
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool exact
        {
            get
            {
                return this.exactField;
            }
            set
            {
                this.exactField = value;
                this.RaisePropertyChanged("exact");
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool exactSpecified
        {
            get
            {
                return this.exactFieldSpecified;
            }
            set
            {
                this.exactFieldSpecified = value;
                this.RaisePropertyChanged("exactSpecified");
            }
        }

        /// <remarks/>
        [XmlText()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
                this.RaisePropertyChanged("Value");
            }
        }

        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "Boolean-e", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class Booleane : object, System.ComponentModel.INotifyPropertyChanged
    {
        private NoValue noValueField;
        private bool noValueFieldSpecified;

        private bool exactField;
        private bool exactFieldSpecified;

        private bool valueField;

        public Booleane()
        {
            this.exactField = true;
        }

        /// <remarks/>
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue
        {
            get
            {
                return this.noValueField;
            }
            set
            {
                this.noValueField = value;
                this.RaisePropertyChanged("noValue");
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool noValueSpecified
        {
            get
            {
                return this.noValueFieldSpecified;
            }
            set
            {
                this.noValueFieldSpecified = value;
                this.RaisePropertyChanged("noValueSpecified");
            }
        }

        /// <remarks/>
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool exact
        {
            get
            {
                return this.exactField;
            }
            set
            {
                this.exactField = value;
                this.RaisePropertyChanged("exact");
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool exactSpecified
        {
            get
            {
                return this.exactFieldSpecified;
            }
            set
            {
                this.exactFieldSpecified = value;
                this.RaisePropertyChanged("exactSpecified");
            }
        }

        /// <remarks/>
        [XmlText()]
        public bool Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
                this.RaisePropertyChanged("Value");
            }
        }

        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "StatusNaamgeving-e", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class StatusNaamgevinge : object, System.ComponentModel.INotifyPropertyChanged
    {
        private NoValue noValueField;
        private bool noValueFieldSpecified;

        private bool exactField;
        private bool exactFieldSpecified;

        private StatusNaamgeving valueField;

        public StatusNaamgevinge()
        {
            this.exactField = true;
        }

        /// <remarks/>
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue
        {
            get
            {
                return this.noValueField;
            }
            set
            {
                this.noValueField = value;
                this.RaisePropertyChanged("noValue");
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool noValueSpecified
        {
            get
            {
                return this.noValueFieldSpecified;
            }
            set
            {
                this.noValueFieldSpecified = value;
                this.RaisePropertyChanged("noValueSpecified");
            }
        }

        /// <remarks/>
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool exact
        {
            get
            {
                return this.exactField;
            }
            set
            {
                this.exactField = value;
                this.RaisePropertyChanged("exact");
            }
        }

        /// <remarks/>
        [XmlIgnore()]
        public bool exactSpecified
        {
            get
            {
                return this.exactFieldSpecified;
            }
            set
            {
                this.exactFieldSpecified = value;
                this.RaisePropertyChanged("exactSpecified");
            }
        }

        /// <remarks/>
        [XmlText()]
        public StatusNaamgeving Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
                this.RaisePropertyChanged("Value");
            }
        }

        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
