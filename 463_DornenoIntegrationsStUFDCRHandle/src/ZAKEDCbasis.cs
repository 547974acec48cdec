namespace Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKEDC-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public class ZAKEDCbasis : object, System.ComponentModel.INotifyPropertyChanged
    {
        private EDCbasis gerelateerdeField = null;

        private DocumentTitele titelField = null;

        private Toelichtinge beschrijvingField = null;

        private Datume registratiedatumField = null;

        private Volgnummere sttvolgnummerField = null;

        private Omschrijvinge sttomschrijvingField = null;

        private Volgnummere stadatumStatusGezetField = null;

        private TijdvakRelatie tijdvakRelatieField = null;

        private TijdvakGeldigheid tijdvakGeldigheidField = null;

        private Tijdstipe tijdstipRegistratieField = null;

        private ArrayOfExtraElementenExtraElementExtraElement[] extraElementenField = null;

        private ZAKEDCbasis[] historieMaterieelField = null;

        private ZAKEDCbasis historieFormeelField = null;

        private ZAKEDCbasis historieFormeelRelatieField = null;

        private string entiteittypeField = null;

        private string aantalVoorkomensField = null;

        private AardAantal aardAantalField;

        private bool aardAantalFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public EDCbasis gerelateerde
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
        public DocumentTitele titel
        {
            get
            {
                return this.titelField;
            }
            set
            {
                this.titelField = value;
                this.RaisePropertyChanged("titel");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public Toelichtinge beschrijving
        {
            get
            {
                return this.beschrijvingField;
            }
            set
            {
                this.beschrijvingField = value;
                this.RaisePropertyChanged("beschrijving");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public Datume registratiedatum
        {
            get
            {
                return this.registratiedatumField;
            }
            set
            {
                this.registratiedatumField = value;
                this.RaisePropertyChanged("registratiedatum");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("stt.volgnummer", IsNullable=true, Order=4)]
        public Volgnummere sttvolgnummer
        {
            get
            {
                return this.sttvolgnummerField;
            }
            set
            {
                this.sttvolgnummerField = value;
                this.RaisePropertyChanged("sttvolgnummer");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("stt.omschrijving", IsNullable=true, Order=5)]
        public Omschrijvinge sttomschrijving
        {
            get
            {
                return this.sttomschrijvingField;
            }
            set
            {
                this.sttomschrijvingField = value;
                this.RaisePropertyChanged("sttomschrijving");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("sta.datumStatusGezet", IsNullable=true, Order=6)]
        public Volgnummere stadatumStatusGezet
        {
            get
            {
                return this.stadatumStatusGezetField;
            }
            set
            {
                this.stadatumStatusGezetField = value;
                this.RaisePropertyChanged("stadatumStatusGezet");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", Order=7)]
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

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", Order=8)]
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

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", IsNullable=true, Order=9)]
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

        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", Order=10)]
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

        [System.Xml.Serialization.XmlElementAttribute("historieMaterieel", Order=11)]
        public ZAKEDCbasis[] historieMaterieel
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

        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public ZAKEDCbasis historieFormeel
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

        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public ZAKEDCbasis historieFormeelRelatie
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301", DataType="nonNegativeInteger")]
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
