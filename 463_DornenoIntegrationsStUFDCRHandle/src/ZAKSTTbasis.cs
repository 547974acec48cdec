namespace Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKSTT-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public class ZAKSTTbasis : object, System.ComponentModel.INotifyPropertyChanged
    {
        private STTbasis gerelateerdeField = null;

        private Toelichtinge toelichtingField = null;

        private Tijdstipe datumStatusGezetField = null;

        private Indicatiee indicatieLaatsteStatusField = null;

        private TijdvakRelatie tijdvakRelatieField = null;

        private TijdvakGeldigheid tijdvakGeldigheidField = null;

        private Tijdstipe tijdstipRegistratieField = null;

        private ArrayOfExtraElementenExtraElementExtraElement[] extraElementenField = null;

        private ZAKSTTbasis[] historieMaterieelField = null;

        private ZAKSTTbasis historieFormeelField = null;

        private ZAKSTTBTRbasis isGezetDoorField = null;

        private ZAKSTTEDCbasis[] heeftRelevantField = null;

        private string entiteittypeField = null;

        private string sleutelVerzendendField = null;

        private string sleutelOntvangendField = null;

        private string sleutelGegevensbeheerField = null;

        private string sleutelSynchronisatieField = null;

        private NoValue noValueField;

        private bool noValueFieldSpecified;

        private OEHMDWVRAbasisScope scopeField;

        private bool scopeFieldSpecified;

        private Verwerkingssoort verwerkingssoortField;

        private bool verwerkingssoortFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public STTbasis gerelateerde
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

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public Toelichtinge toelichting
        {
            get
            {
                return this.toelichtingField;
            }
            set
            {
                this.toelichtingField = value;
                this.RaisePropertyChanged("toelichting");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public Tijdstipe datumStatusGezet
        {
            get
            {
                return this.datumStatusGezetField;
            }
            set
            {
                this.datumStatusGezetField = value;
                this.RaisePropertyChanged("datumStatusGezet");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public Indicatiee indicatieLaatsteStatus
        {
            get
            {
                return this.indicatieLaatsteStatusField;
            }
            set
            {
                this.indicatieLaatsteStatusField = value;
                this.RaisePropertyChanged("indicatieLaatsteStatus");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", Order=4)]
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

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", Order=5)]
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

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", IsNullable=true, Order=6)]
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

        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", Order=7)]
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement")]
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

        [System.Xml.Serialization.XmlElementAttribute("historieMaterieel", Order=8)]
        public ZAKSTTbasis[] historieMaterieel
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

        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public ZAKSTTbasis historieFormeel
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

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public ZAKSTTBTRbasis isGezetDoor
        {
            get
            {
                return this.isGezetDoorField;
            }
            set
            {
                this.isGezetDoorField = value;
                this.RaisePropertyChanged("isGezetDoor");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("heeftRelevant", IsNullable=true, Order=11)]
        public ZAKSTTEDCbasis[] heeftRelevant
        {
            get
            {
                return this.heeftRelevantField;
            }
            set
            {
                this.heeftRelevantField = value;
                this.RaisePropertyChanged("heeftRelevant");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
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

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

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
