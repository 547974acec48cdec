using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Net.Mime;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon
{
    [Serializable]
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [DebuggerStepThrough]
    [XmlType(TypeName = "KOZKOZAPR-basis", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class KOZKOZAPRbasis : INotifyPropertyChanged
    {
        private KOZbasis gerelateerdeField;

        private Brondocument brondocumentField;

        private TijdvakRelatie tijdvakRelatieField;

        private TijdvakGeldigheid tijdvakGeldigheidField;

        private Tijdstipe tijdstipRegistratieField;

        private ArrayOfExtraElementenExtraElementExtraElement[] extraElementenField;

        private KOZKOZAPRbasis[] historieMaterieelField;

        private KOZKOZAPRbasis historieFormeelField;

        private KOZKOZAPRbasis historieFormeelRelatieField;

        private string entiteittypeField;

        private string aantalVoorkomensField;

        private AardAantal aardAantalField;

        private bool aardAantalFieldSpecified;

        [XmlElement(Order = 0, IsNullable = true)]
        public KOZbasis gerelateerde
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
        [XmlElement(Order = 1, IsNullable = true)]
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
        [XmlElement(Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 2)]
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
        [XmlElement(Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 3)]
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
        [XmlElement(Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 4, IsNullable = true)]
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
        [XmlArray(Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 5)]
        [XmlArrayItem("extraElement")]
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
        [XmlElement("historieMaterieel", Order = 6)]
        public KOZKOZAPRbasis[] historieMaterieel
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
        [XmlElement(Order = 7)]
        public KOZKOZAPRbasis historieFormeel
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
        [XmlElement(Order = 8)]
        public KOZKOZAPRbasis historieFormeelRelatie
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
        [XmlAttribute(Namespace = "http://www.egem.nl/StUF/StUF0301", Form = XmlSchemaForm.Qualified)]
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
        [XmlAttribute(Namespace = "http://www.egem.nl/StUF/StUF0301", Form = XmlSchemaForm.Qualified, DataType = "nonNegativeInteger")]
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
        [XmlAttribute(Namespace = "http://www.egem.nl/StUF/StUF0301", Form = XmlSchemaForm.Qualified)]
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
        [XmlIgnore]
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
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            var propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(TypeName = "NNP-zkn-basis", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class NNPzknbasis : NNPINNbasis
    {
    }

    [Serializable]
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [DebuggerStepThrough]
    [XmlType(Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class KoopsomGrp : INotifyPropertyChanged
    {
        private Maateenheid112nege bedragField;

        private Valutasoorte valutasoortField;

        private AardBedrage aardBedragField;

        private Jaare koopjaarField;

        private Tijdstipe transactiedatumField;

        private Booleane meerOnroerendGoedField;
        [XmlElement(Order = 0, IsNullable = true)]
        public Maateenheid112nege bedrag
        {
            get
            {
                return this.bedragField;
            }
            set
            {
                this.bedragField = value;
                this.RaisePropertyChanged("bedrag");
            }
        }
        [XmlElement(Order = 1, IsNullable = true)]
        public Valutasoorte valutasoort
        {
            get
            {
                return this.valutasoortField;
            }
            set
            {
                this.valutasoortField = value;
                this.RaisePropertyChanged("valutasoort");
            }
        }
        [XmlElement(Order = 2, IsNullable = true)]
        public AardBedrage aardBedrag
        {
            get
            {
                return this.aardBedragField;
            }
            set
            {
                this.aardBedragField = value;
                this.RaisePropertyChanged("aardBedrag");
            }
        }
        [XmlElement(Order = 3, IsNullable = true)]
        public Jaare koopjaar
        {
            get
            {
                return this.koopjaarField;
            }
            set
            {
                this.koopjaarField = value;
                this.RaisePropertyChanged("koopjaar");
            }
        }
        [XmlElement(Order = 4, IsNullable = true)]
        public Tijdstipe transactiedatum
        {
            get
            {
                return this.transactiedatumField;
            }
            set
            {
                this.transactiedatumField = value;
                this.RaisePropertyChanged("transactiedatum");
            }
        }
        [XmlElement(Order = 5, IsNullable = true)]
        public Booleane meerOnroerendGoed
        {
            get
            {
                return this.meerOnroerendGoedField;
            }
            set
            {
                this.meerOnroerendGoedField = value;
                this.RaisePropertyChanged("meerOnroerendGoed");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            var propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(TypeName = "OmschrijvingDeelperceel-e", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class OmschrijvingDeelperceele : INotifyPropertyChanged
    {
        private NoValue noValueField;

        private bool noValueFieldSpecified;

        private bool exactField;

        private bool exactFieldSpecified;

        private string valueField;

        public OmschrijvingDeelperceele()
        {
            this.exactField = true;
        }
        [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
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
        [XmlIgnore]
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
        [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [DefaultValue(true)]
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
        [XmlIgnore]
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

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            var propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(TypeName = "FunctionarisType-e", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class FunctionarisTypee : INotifyPropertyChanged
    {
        private NoValue noValueField;

        private bool noValueFieldSpecified;

        private bool exactField;

        private bool exactFieldSpecified;

        private string valueField;

        public FunctionarisTypee()
        {
            this.exactField = true;
        }
        [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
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
        [XmlIgnore]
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
        [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [DefaultValue(true)]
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
        [XmlIgnore]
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

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            var propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(TypeName = "NNPMAC-basis", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class NNPMACbasis : INotifyPropertyChanged
    {

        private MACbasis gerelateerdeField;

        private StatusMetagegevenNoValue inOnderzoekField;

        private TijdvakRelatie tijdvakRelatieField;

        private TijdvakGeldigheid tijdvakGeldigheidField;

        private Tijdstipe tijdstipRegistratieField;

        private ArrayOfExtraElementenExtraElementExtraElement[] extraElementenField;

        private NNPMACbasis[] historieMaterieelField;

        private NNPMACbasis historieFormeelField;

        private NNPMACbasis historieFormeelRelatieField;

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
        [XmlElement(Order = 0, IsNullable = true)]
        public MACbasis gerelateerde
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
        [XmlElement(Order = 1, IsNullable = true)]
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
        [XmlElement(Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 2)]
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
        [XmlElement(Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 3)]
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
        [XmlElement(Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 4, IsNullable = true)]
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
        [XmlArray(Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 5)]
        [XmlArrayItem("extraElement")]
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
        [XmlElement("historieMaterieel", Order = 6)]
        public NNPMACbasis[] historieMaterieel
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
        [XmlElement(Order = 7)]
        public NNPMACbasis historieFormeel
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
        [XmlElement(Order = 8)]
        public NNPMACbasis historieFormeelRelatie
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
        [XmlAttribute(Namespace = "http://www.egem.nl/StUF/StUF0301", Form = XmlSchemaForm.Qualified)]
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
        [XmlAttribute(Namespace = "http://www.egem.nl/StUF/StUF0301", Form = XmlSchemaForm.Qualified)]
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
        [XmlAttribute(Namespace = "http://www.egem.nl/StUF/StUF0301", Form = XmlSchemaForm.Qualified)]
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
        [XmlAttribute(Namespace = "http://www.egem.nl/StUF/StUF0301", Form = XmlSchemaForm.Qualified)]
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
        [XmlAttribute(Namespace = "http://www.egem.nl/StUF/StUF0301", Form = XmlSchemaForm.Qualified)]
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
        [XmlAttribute(Namespace = "http://www.egem.nl/StUF/StUF0301", Form = XmlSchemaForm.Qualified)]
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
        [XmlIgnore]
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
        [XmlAttribute(Namespace = "http://www.egem.nl/StUF/StUF0301", Form = XmlSchemaForm.Qualified)]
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
        [XmlIgnore]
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
        [XmlAttribute(Namespace = "http://www.egem.nl/StUF/StUF0301", Form = XmlSchemaForm.Qualified)]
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
        [XmlIgnore]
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
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            var propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(TypeName = "Maateenheid11-2-neg-e", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class Maateenheid112nege : INotifyPropertyChanged
    {

        private NoValue noValueField;

        private bool noValueFieldSpecified;

        private bool exactField;

        private bool exactFieldSpecified;

        private decimal valueField;

        public Maateenheid112nege()
        {
            this.exactField = true;
        }
        [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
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
        [XmlIgnore]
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
        [XmlAttribute(Form = XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [DefaultValue(true)]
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
        [XmlIgnore]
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
        [XmlText()]
        public decimal Value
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

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            var propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [Serializable()]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(TypeName = "KOZKOZGHP-basis", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class KOZKOZGHPbasis : INotifyPropertyChanged
    {

        private KOZbasis gerelateerdeField;

        private Brondocument brondocumentField;

        private TijdvakRelatie tijdvakRelatieField;

        private Tijdstipe tijdstipRegistratieField;

        private ArrayOfExtraElementenExtraElementExtraElement[] extraElementenField;

        private KOZKOZGHPbasis historieFormeelField;

        private KOZKOZGHPbasis historieFormeelRelatieField;

        private string entiteittypeField;

        private string aantalVoorkomensField;

        private AardAantal aardAantalField;

        private bool aardAantalFieldSpecified;
        [XmlElement(Order = 0, IsNullable = true)]
        public KOZbasis gerelateerde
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
        [XmlElement(Order = 1, IsNullable = true)]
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
        [XmlElement(Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 2)]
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
        [XmlElement(Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 3, IsNullable = true)]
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
        [XmlArray(Namespace = "http://www.egem.nl/StUF/StUF0301", Order = 4)]
        [XmlArrayItem("extraElement")]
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
        [XmlElement(Order = 5)]
        public KOZKOZGHPbasis historieFormeel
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
        [XmlElement(Order = 6)]
        public KOZKOZGHPbasis historieFormeelRelatie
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
        [XmlAttribute(Namespace = "http://www.egem.nl/StUF/StUF0301", Form = XmlSchemaForm.Qualified)]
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
        [XmlAttribute(Namespace = "http://www.egem.nl/StUF/StUF0301", Form = XmlSchemaForm.Qualified, DataType = "nonNegativeInteger")]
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
        [XmlAttribute(Namespace = "http://www.egem.nl/StUF/StUF0301", Form = XmlSchemaForm.Qualified)]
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
        [XmlIgnore]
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
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            var propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
