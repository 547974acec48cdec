using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.BG.v0310
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MACvraagSelectie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MACvraagScope))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MAChistorieMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MAChistorieFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MACgerelateerdeVraagSelectie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MACgerelateerdeVraagScope))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MACgerelateerdeRPSAntwoord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MACgerelateerdeAntwoord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MACantwoord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MACkerngegevens))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "MAC-basis", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class MACbasis
    {
        private KvKNummere kvkNummerField;

        private Authentiek authentiekField;

        private DatumMetIndicator datumAanvangField;

        private DatumMetIndicator datumVoortzettingField;

        private DatumMetIndicator datumEindeField;

        private Handelsnaame[] handelsnaamField;

        private HandelsnaamVerkorte[] handelsnaamVerkortField;

        private Maateenheid6e[] volgordeField;

        private ActiviteitGrp[] activiteitField;

        private InOnderzoekMACbasis[] inOnderzoekField;

        private TijdvakGeldigheid tijdvakGeldigheidField;

        private Tijdstipe tijdstipRegistratieField;

        private bool tijdstipRegistratieFieldSpecified;

        private ExtraElementenExtraElement[] extraElementenField;

        private MACbasis[] historieMaterieelField;

        private MACbasis historieFormeelField;

        private MACRPSbasis[] heeftAlsEigenaarField;

        private MACVESbasis[] oefentActiviteitUitInField;

        private string entiteittypeField;

        private string sleutelVerzendendField;

        private string sleutelOntvangendField;

        private string sleutelGegevensbeheerField;

        private NoValue noValueField;

        private bool noValueFieldSpecified;

        private ACDtabelScope scopeField;

        private bool scopeFieldSpecified;

        private Verwerkingssoort verwerkingssoortField;

        private bool verwerkingssoortFieldSpecified;

        public MACbasis()
        {
            this.entiteittypeField = "MAC";
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool xsiNilSpecified
        {
            get; set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName = "nil", Namespace = System.Xml.Schema.XmlSchema.InstanceNamespace)]
        public string xsiNil
        {
            get
            {
                return "true";
            }
            set
            {

            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = false)]
        public KvKNummere kvkNummer
        {
            get
            {
                return this.kvkNummerField;
            }
            set
            {
                this.kvkNummerField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = false)]
        public Authentiek authentiek
        {
            get
            {
                return this.authentiekField;
            }
            set
            {
                this.authentiekField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = false)]
        public DatumMetIndicator datumAanvang
        {
            get
            {
                return this.datumAanvangField;
            }
            set
            {
                this.datumAanvangField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = false)]
        public DatumMetIndicator datumVoortzetting
        {
            get
            {
                return this.datumVoortzettingField;
            }
            set
            {
                this.datumVoortzettingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = false)]
        public DatumMetIndicator datumEinde
        {
            get
            {
                return this.datumEindeField;
            }
            set
            {
                this.datumEindeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("handelsnaam", IsNullable = false)]
        public Handelsnaame[] handelsnaam
        {
            get
            {
                return this.handelsnaamField;
            }
            set
            {
                this.handelsnaamField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("handelsnaamVerkort", IsNullable = false)]
        public HandelsnaamVerkorte[] handelsnaamVerkort
        {
            get
            {
                return this.handelsnaamVerkortField;
            }
            set
            {
                this.handelsnaamVerkortField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("volgorde", IsNullable = false)]
        public Maateenheid6e[] volgorde
        {
            get
            {
                return this.volgordeField;
            }
            set
            {
                this.volgordeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("activiteit")]
        public ActiviteitGrp[] activiteit
        {
            get
            {
                return this.activiteitField;
            }
            set
            {
                this.activiteitField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("inOnderzoek", IsNullable = false)]
        public InOnderzoekMACbasis[] inOnderzoek
        {
            get
            {
                return this.inOnderzoekField;
            }
            set
            {
                this.inOnderzoekField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public TijdvakGeldigheid tijdvakGeldigheid
        {
            get
            {
                return this.tijdvakGeldigheidField;
            }
            set
            {
                this.tijdvakGeldigheidField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.egem.nl/StUF/StUF0301", IsNullable = false)]
        public Tijdstipe tijdstipRegistratie
        {
            get
            {
                return this.tijdstipRegistratieField;
            }
            set
            {
                this.tijdstipRegistratieField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tijdstipRegistratieSpecified
        {
            get
            {
                return this.tijdstipRegistratieFieldSpecified;
            }
            set
            {
                this.tijdstipRegistratieFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement")]
        public ExtraElementenExtraElement[] extraElementen
        {
            get
            {
                return this.extraElementenField;
            }
            set
            {
                this.extraElementenField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("historieMaterieel")]
        public MACbasis[] historieMaterieel
        {
            get
            {
                return this.historieMaterieelField;
            }
            set
            {
                this.historieMaterieelField = value;
            }
        }

        public MACbasis historieFormeel
        {
            get
            {
                return this.historieFormeelField;
            }
            set
            {
                this.historieFormeelField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("heeftAlsEigenaar", IsNullable = false)]
        public MACRPSbasis[] heeftAlsEigenaar
        {
            get
            {
                return this.heeftAlsEigenaarField;
            }
            set
            {
                this.heeftAlsEigenaarField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("oefentActiviteitUitIn", IsNullable = false)]
        public MACVESbasis[] oefentActiviteitUitIn
        {
            get
            {
                return this.oefentActiviteitUitInField;
            }
            set
            {
                this.oefentActiviteitUitInField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string entiteittype
        {
            get
            {
                return this.entiteittypeField;
            }
            set
            {
                this.entiteittypeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string sleutelVerzendend
        {
            get
            {
                return this.sleutelVerzendendField;
            }
            set
            {
                this.sleutelVerzendendField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string sleutelOntvangend
        {
            get
            {
                return this.sleutelOntvangendField;
            }
            set
            {
                this.sleutelOntvangendField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string sleutelGegevensbeheer
        {
            get
            {
                return this.sleutelGegevensbeheerField;
            }
            set
            {
                this.sleutelGegevensbeheerField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue
        {
            get
            {
                return this.noValueField;
            }
            set
            {
                this.noValueField = value;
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
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public ACDtabelScope scope
        {
            get
            {
                return this.scopeField;
            }
            set
            {
                this.scopeField = value;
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
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Verwerkingssoort verwerkingssoort
        {
            get
            {
                return this.verwerkingssoortField;
            }
            set
            {
                this.verwerkingssoortField = value;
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
            }
        }
    }
}
