namespace Dorneno.Integrations.StUF.LVO.v0311.BevoegdGezag {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VESzknbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VESzknvraag))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VESzknOBJvraag))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VESzknOBJantwoord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VESzknkerngegevensKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VESzknkerngegevens))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VESzknantwoord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VESkerngegevensKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VESkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VESgerelateerdeKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VESLVOkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VESLVOkerngegevens))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VESLVOkerngegevensKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LVOVESbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VESkerngegevens))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310", TypeName="VES-basis")]
    public partial class VESbasis {
        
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
        
        private VESTGOHFDbasis[] heeftAlsHoofdLocatieField;
        
        private VESTGONVNbasis[] heeftAlsNevenLocatieField;
        
        private string entiteittypeField;
        
        private string sleutelVerzendendField;
        
        private string sleutelOntvangendField;
        
        private string sleutelGegevensbeheerField;
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private VRGVRGkennisgevingScope scopeField;
        
        private bool scopeFieldSpecified;
        
        private Verwerkingssoort verwerkingssoortField;
        
        private bool verwerkingssoortFieldSpecified;
        
        public VESbasis() {
            this.entiteittypeField = "VES";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public VestigingsNummere vestigingsNummer {
            get {
                return this.vestigingsNummerField;
            }
            set {
                this.vestigingsNummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Authentiek authentiek {
            get {
                return this.authentiekField;
            }
            set {
                this.authentiekField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("handelsnaam", IsNullable=true)]
        public Handelsnaame[] handelsnaam {
            get {
                return this.handelsnaamField;
            }
            set {
                this.handelsnaamField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("handelsnaamVerkort", IsNullable=true)]
        public HandelsnaamVerkorte[] handelsnaamVerkort {
            get {
                return this.handelsnaamVerkortField;
            }
            set {
                this.handelsnaamVerkortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("volgorde", IsNullable=true)]
        public Maateenheid6e[] volgorde {
            get {
                return this.volgordeField;
            }
            set {
                this.volgordeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DatumMetIndicator datumAanvang {
            get {
                return this.datumAanvangField;
            }
            set {
                this.datumAanvangField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DatumMetIndicator datumEinde {
            get {
                return this.datumEindeField;
            }
            set {
                this.datumEindeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("activiteit")]
        public ActiviteitGrpZonderVolgorde[] activiteit {
            get {
                return this.activiteitField;
            }
            set {
                this.activiteitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public TyperingVESe typeringVestiging {
            get {
                return this.typeringVestigingField;
            }
            set {
                this.typeringVestigingField = value;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sub.correspondentieAdres")]
        public CorrespondentieAdresGrpbasis subcorrespondentieAdres {
            get {
                return this.subcorrespondentieAdresField;
            }
            set {
                this.subcorrespondentieAdresField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sub.telefoonnummer", IsNullable=true)]
        public Telefoonnummere subtelefoonnummer {
            get {
                return this.subtelefoonnummerField;
            }
            set {
                this.subtelefoonnummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sub.faxnummer", IsNullable=true)]
        public Telefoonnummere subfaxnummer {
            get {
                return this.subfaxnummerField;
            }
            set {
                this.subfaxnummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sub.emailadres", IsNullable=true)]
        public Emailadrese subemailadres {
            get {
                return this.subemailadresField;
            }
            set {
                this.subemailadresField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sub.url", IsNullable=true)]
        public Urle suburl {
            get {
                return this.suburlField;
            }
            set {
                this.suburlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sub.rekeningnummerBankGiro", IsNullable=true)]
        public RekeningnummerBankGiroe subrekeningnummerBankGiro {
            get {
                return this.subrekeningnummerBankGiroField;
            }
            set {
                this.subrekeningnummerBankGiroField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("inOnderzoek", IsNullable=true)]
        public InOnderzoekVESbasis[] inOnderzoek {
            get {
                return this.inOnderzoekField;
            }
            set {
                this.inOnderzoekField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
        public TijdvakGeldigheid tijdvakGeldigheid {
            get {
                return this.tijdvakGeldigheidField;
            }
            set {
                this.tijdvakGeldigheidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", IsNullable=true)]
        public Tijdstipe tijdstipRegistratie {
            get {
                return this.tijdstipRegistratieField;
            }
            set {
                this.tijdstipRegistratieField = value;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("historieMaterieel")]
        public VESbasis[] historieMaterieel {
            get {
                return this.historieMaterieelField;
            }
            set {
                this.historieMaterieelField = value;
            }
        }
        
        /// <remarks/>
        public VESbasis historieFormeel {
            get {
                return this.historieFormeelField;
            }
            set {
                this.historieFormeelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("oefentActiviteitenUitVoor", IsNullable=true)]
        public VESMACbasis[] oefentActiviteitenUitVoor {
            get {
                return this.oefentActiviteitenUitVoorField;
            }
            set {
                this.oefentActiviteitenUitVoorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("heeftAlsHoofdLocatie", IsNullable=true)]
        public VESTGOHFDbasis[] heeftAlsHoofdLocatie {
            get {
                return this.heeftAlsHoofdLocatieField;
            }
            set {
                this.heeftAlsHoofdLocatieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("heeftAlsNevenLocatie", IsNullable=true)]
        public VESTGONVNbasis[] heeftAlsNevenLocatie {
            get {
                return this.heeftAlsNevenLocatieField;
            }
            set {
                this.heeftAlsNevenLocatieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string entiteittype {
            get {
                return this.entiteittypeField;
            }
            set {
                this.entiteittypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelVerzendend {
            get {
                return this.sleutelVerzendendField;
            }
            set {
                this.sleutelVerzendendField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelOntvangend {
            get {
                return this.sleutelOntvangendField;
            }
            set {
                this.sleutelOntvangendField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelGegevensbeheer {
            get {
                return this.sleutelGegevensbeheerField;
            }
            set {
                this.sleutelGegevensbeheerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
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
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public VRGVRGkennisgevingScope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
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
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Verwerkingssoort verwerkingssoort {
            get {
                return this.verwerkingssoortField;
            }
            set {
                this.verwerkingssoortField = value;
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
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310", TypeName="VestigingsNummer-e")]
    public partial class VestigingsNummere {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private string valueField;

        /// <remarks/>
        public VestigingsNummere() {
            this.exactField = true;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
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
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool exact {
            get {
                return this.exactField;
            }
            set {
                this.exactField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exactSpecified {
            get {
                return this.exactFieldSpecified;
            }
            set {
                this.exactFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310", TypeName="TyperingVES-e")]
    public partial class TyperingVESe {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private TyperingVES valueField;

        /// <remarks/>
        public TyperingVESe() {
            this.exactField = true;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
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
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool exact {
            get {
                return this.exactField;
            }
            set {
                this.exactField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exactSpecified {
            get {
                return this.exactFieldSpecified;
            }
            set {
                this.exactFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public TyperingVES Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
