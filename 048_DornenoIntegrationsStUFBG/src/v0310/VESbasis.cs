namespace Dorneno.Integrations.StUF.BG.v0310 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VESvraagSelectie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VESvraagScope))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VEShistorieMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VEShistorieFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VESgerelateerdeVraagSelectie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VESgerelateerdeVraagScope))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VESgerelateerdeAntwoord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VESantwoord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VESkerngegevens))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VES-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class VESbasis {
        
        private VestigingsNummere vestigingsNummerField;
        
        private Authentiek authentiekField;
        
        private Handelsnaame[] handelsnaamField;

        private HandelsnaamVerkorte[] handelsnaamVerkortField;
        
        private Maateenheid6e[] volgordeField;
        
        private DatumMetIndicator datumAanvangField;
        
        private DatumMetIndicator datumEindeField;
        
        private ActiviteitGrpZonderVolgorde[] activiteitField;

        private TyperingVESe typeringVestigingField;
        
        private object[] itemsField;

        private CorrespondentieAdresGrpbasis subcorrespondentieAdresField;
        
        private Telefoonnummere subtelefoonnummerField;
        
        private Telefoonnummere subfaxnummerField;
        
        private Emailadrese subemailadresField;
        
        private Urle suburlField;
        
        private RekeningnummerBankGiroe subrekeningnummerBankGiroField;
        
        private InOnderzoekVESbasis[] inOnderzoekField;
        
        private TijdvakGeldigheid tijdvakGeldigheidField;
        
        private Tijdstipe tijdstipRegistratieField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        private VESbasis[] historieMaterieelField;
        
        private VESbasis historieFormeelField;
        
        private VESMACbasis[] oefentActiviteitenUitVoorField;
        
        private VESTGOHFDbasis[] heeftALsHoofdLocatieField;

        private VESTGONVNbasis[] heeftAlsNevenLocatieField;
        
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
        
        private bool tijdstipRegistratieFieldSpecified;
        
        public VESbasis() {
            this.entiteittypeField = "VES";
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool xsiNilSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
        public string xsiNil {
            get {
                return "true";
            }
            set {
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public VestigingsNummere vestigingsNummer {
            get {
                return this.vestigingsNummerField;
            }
            set {
                this.vestigingsNummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public Authentiek authentiek {
            get {
                return this.authentiekField;
            }
            set {
                this.authentiekField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("handelsnaam", IsNullable=false)]
        public Handelsnaame[] handelsnaam {
            get {
                return this.handelsnaamField;
            }
            set {
                this.handelsnaamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("handelsnaamVerkort", IsNullable=false)]
        public HandelsnaamVerkorte[] handelsnaamVerkort {
            get {
                return this.handelsnaamVerkortField;
            }
            set {
                this.handelsnaamVerkortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("volgorde", IsNullable=false)]
        public Maateenheid6e[] volgorde {
            get {
                return this.volgordeField;
            }
            set {
                this.volgordeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public DatumMetIndicator datumAanvang {
            get {
                return this.datumAanvangField;
            }
            set {
                this.datumAanvangField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public DatumMetIndicator datumEinde {
            get {
                return this.datumEindeField;
            }
            set {
                this.datumEindeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("activiteit")]
        public ActiviteitGrpZonderVolgorde[] activiteit {
            get {
                return this.activiteitField;
            }
            set {
                this.activiteitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public TyperingVESe typeringVestiging {
            get {
                return this.typeringVestigingField;
            }
            set {
                this.typeringVestigingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("sub.verblijfBuitenland", typeof(VerblijfBuitenlandGrp))]
        [System.Xml.Serialization.XmlElementAttribute("verblijfsadres", typeof(VerblijfsadresGrpbasis))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("sub.correspondentieAdres")]
        public CorrespondentieAdresGrpbasis subcorrespondentieAdres {
            get {
                return this.subcorrespondentieAdresField;
            }
            set {
                this.subcorrespondentieAdresField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("sub.telefoonnummer", IsNullable=false)]
        public Telefoonnummere subtelefoonnummer {
            get {
                return this.subtelefoonnummerField;
            }
            set {
                this.subtelefoonnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("sub.faxnummer", IsNullable=false)]
        public Telefoonnummere subfaxnummer {
            get {
                return this.subfaxnummerField;
            }
            set {
                this.subfaxnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("sub.emailadres", IsNullable=false)]
        public Emailadrese subemailadres {
            get {
                return this.subemailadresField;
            }
            set {
                this.subemailadresField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("sub.url", IsNullable=false)]
        public Urle suburl {
            get {
                return this.suburlField;
            }
            set {
                this.suburlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("sub.rekeningnummerBankGiro", IsNullable=false)]
        public RekeningnummerBankGiroe subrekeningnummerBankGiro {
            get {
                return this.subrekeningnummerBankGiroField;
            }
            set {
                this.subrekeningnummerBankGiroField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inOnderzoek", IsNullable=false)]
        public InOnderzoekVESbasis[] inOnderzoek {
            get {
                return this.inOnderzoekField;
            }
            set {
                this.inOnderzoekField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        public TijdvakGeldigheid tijdvakGeldigheid {
            get {
                return this.tijdvakGeldigheidField;
            }
            set {
                this.tijdvakGeldigheidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", IsNullable=false)]
        public Tijdstipe tijdstipRegistratie {
            get {
                return this.tijdstipRegistratieField;
            }
            set {
                this.tijdstipRegistratieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tijdstipRegistratieSpecified {
            get {
                return this.tijdstipRegistratieFieldSpecified;
            }
            set {
                this.tijdstipRegistratieFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement")]
        public ExtraElementenExtraElement[] extraElementen {
            get {
                return this.extraElementenField;
            }
            set {
                this.extraElementenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("historieMaterieel")]
        public VESbasis[] historieMaterieel {
            get {
                return this.historieMaterieelField;
            }
            set {
                this.historieMaterieelField = value;
            }
        }
        
        public VESbasis historieFormeel {
            get {
                return this.historieFormeelField;
            }
            set {
                this.historieFormeelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("oefentActiviteitenUitVoor", IsNullable=true)]
        public VESMACbasis[] oefentActiviteitenUitVoor {
            get {
                return this.oefentActiviteitenUitVoorField;
            }
            set {
                this.oefentActiviteitenUitVoorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("heeftAlsHoofdLocatie", IsNullable=true)]
        public VESTGOHFDbasis[] heeftAlsHoofdLocatie {
            get {
                return this.heeftALsHoofdLocatieField;
            }
            set {
                this.heeftALsHoofdLocatieField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("heeftAlsNevenLocatie", IsNullable=true)]
        public VESTGONVNbasis[] heeftAlsNevenLocatie {
            get {
                return this.heeftAlsNevenLocatieField;
            }
            set {
                this.heeftAlsNevenLocatieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string entiteittype {
            get {
                return this.entiteittypeField;
            }
            set {
                this.entiteittypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelVerzendend {
            get {
                return this.sleutelVerzendendField;
            }
            set {
                this.sleutelVerzendendField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelOntvangend {
            get {
                return this.sleutelOntvangendField;
            }
            set {
                this.sleutelOntvangendField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelGegevensbeheer {
            get {
                return this.sleutelGegevensbeheerField;
            }
            set {
                this.sleutelGegevensbeheerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public ACDtabelScope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scopeSpecified {
            get {
                return this.scopeFieldSpecified;
            }
            set {
                this.scopeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Verwerkingssoort verwerkingssoort {
            get {
                return this.verwerkingssoortField;
            }
            set {
                this.verwerkingssoortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool verwerkingssoortSpecified {
            get {
                return this.verwerkingssoortFieldSpecified;
            }
            set {
                this.verwerkingssoortFieldSpecified = value;
            }
        }
    }
}
