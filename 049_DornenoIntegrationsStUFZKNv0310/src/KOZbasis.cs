namespace Dorneno.Integrations.StUF.ZKN.v0310
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KOZzknbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KOZzknvraag))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KOZzknkerngegevensKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KOZzknkerngegevens))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KOZzknantwoord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(KOZkerngegevens))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="KOZ-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class KOZbasis {
        
        private KadastraleIdentificatiee kadastraleIdentificatieField;
        
        private Authentiek authentiekField;
        
        private TyperingKOZe typeringField;
        
        private KadastraleAanduidingGrp kadastraleAanduidingField;
        
        private KadastraleGemeentenaame kadastraleGemeentenaamField;
        
        private object[] itemsField;
        
        private object[] items1Field;
        
        private KOZNNPbasis[] aprheeftVerenigingVanEigenaarsField;
        
        private KoopsomGrp koopsomField;
        
        private LandinrichtingsrenteGrp landinrichtingsRenteField;
        
        private CultuurOnbebouwde cultuurOnbebouwdField;
        
        private BebouwingCodee aardBebouwingField;
        
        private Booleane meerCulturenField;
        
        private Brondocument brondocumentField;
        
        private DatumMetIndicator ingangsdatumObjectField;
        
        private DatumMetIndicator einddatumObjectField;
        
        private TijdvakGeldigheid tijdvakGeldigheidField;
        
        private Tijdstipe tijdstipRegistratieField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        private KOZbasis[] historieMaterieelField;
        
        private KOZbasis[] historieFormeelField;
        
        private KOZKOZNARbasis[] isOvergegaanInField;
        
        private KOZKOZVANbasis[] isOntstaanUitField;
        
        private KOZKZAbasis[] heeftAantekeningField;
        
        private KOZKOZMDLbasis[] alsHoofdPerceelHeeftMandeligeField;
        
        private KOZRPSVZGbasis[] heeftAlsVoornaamsteZakelijkGerechtigdeField;
        
        private KOZZKRbasis[] heeftZakelijkeRechtenField;
        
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
        public KOZbasis() {
            this.entiteittypeField = "KOZ";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public KadastraleIdentificatiee kadastraleIdentificatie {
            get {
                return this.kadastraleIdentificatieField;
            }
            set {
                this.kadastraleIdentificatieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public Authentiek authentiek {
            get {
                return this.authentiekField;
            }
            set {
                this.authentiekField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public TyperingKOZe typering {
            get {
                return this.typeringField;
            }
            set {
                this.typeringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public KadastraleAanduidingGrp kadastraleAanduiding {
            get {
                return this.kadastraleAanduidingField;
            }
            set {
                this.kadastraleAanduidingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public KadastraleGemeentenaame kadastraleGemeentenaam {
            get {
                return this.kadastraleGemeentenaamField;
            }
            set {
                this.kadastraleGemeentenaamField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hoortBij", typeof(KOZTGObasis), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("locatieOnroerendeZaak", typeof(LocatieKOZGrp))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("apr.staatOp", typeof(KOZKOZAPRbasis), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("kdp.begrenzing", typeof(GeometrieVlake), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("kdp.grootte", typeof(Maateenheid82nege), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("kdp.ligtBinnen", typeof(KOZKOZGHPbasis), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("kdp.omschrijvingDeelperceel", typeof(OmschrijvingDeelperceele), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("kdp.plaatscoordinaten", typeof(GeometriePunte), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("kdp.vastgesteldeGrootte", typeof(Booleane), IsNullable=false)]
        public object[] Items1 {
            get {
                return this.items1Field;
            }
            set {
                this.items1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("apr.heeftVerenigingVanEigenaars", IsNullable=false)]
        public KOZNNPbasis[] aprheeftVerenigingVanEigenaars {
            get {
                return this.aprheeftVerenigingVanEigenaarsField;
            }
            set {
                this.aprheeftVerenigingVanEigenaarsField = value;
            }
        }
        
        /// <remarks/>
        public KoopsomGrp koopsom {
            get {
                return this.koopsomField;
            }
            set {
                this.koopsomField = value;
            }
        }
        
        /// <remarks/>
        public LandinrichtingsrenteGrp landinrichtingsRente {
            get {
                return this.landinrichtingsRenteField;
            }
            set {
                this.landinrichtingsRenteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public CultuurOnbebouwde cultuurOnbebouwd {
            get {
                return this.cultuurOnbebouwdField;
            }
            set {
                this.cultuurOnbebouwdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public BebouwingCodee aardBebouwing {
            get {
                return this.aardBebouwingField;
            }
            set {
                this.aardBebouwingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public Booleane meerCulturen {
            get {
                return this.meerCulturenField;
            }
            set {
                this.meerCulturenField = value;
            }
        }
        
        /// <remarks/>
        public Brondocument brondocument {
            get {
                return this.brondocumentField;
            }
            set {
                this.brondocumentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public DatumMetIndicator ingangsdatumObject {
            get {
                return this.ingangsdatumObjectField;
            }
            set {
                this.ingangsdatumObjectField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public DatumMetIndicator einddatumObject {
            get {
                return this.einddatumObjectField;
            }
            set {
                this.einddatumObjectField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", IsNullable=false)]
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
        public KOZbasis[] historieMaterieel {
            get {
                return this.historieMaterieelField;
            }
            set {
                this.historieMaterieelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("historieFormeel")]
        public KOZbasis[] historieFormeel {
            get {
                return this.historieFormeelField;
            }
            set {
                this.historieFormeelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("isOvergegaanIn", IsNullable=false)]
        public KOZKOZNARbasis[] isOvergegaanIn {
            get {
                return this.isOvergegaanInField;
            }
            set {
                this.isOvergegaanInField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("isOntstaanUit", IsNullable=false)]
        public KOZKOZVANbasis[] isOntstaanUit {
            get {
                return this.isOntstaanUitField;
            }
            set {
                this.isOntstaanUitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("heeftAantekening", IsNullable=false)]
        public KOZKZAbasis[] heeftAantekening {
            get {
                return this.heeftAantekeningField;
            }
            set {
                this.heeftAantekeningField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("alsHoofdPerceelHeeftMandelige", IsNullable=false)]
        public KOZKOZMDLbasis[] alsHoofdPerceelHeeftMandelige {
            get {
                return this.alsHoofdPerceelHeeftMandeligeField;
            }
            set {
                this.alsHoofdPerceelHeeftMandeligeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("heeftAlsVoornaamsteZakelijkGerechtigde", IsNullable=false)]
        public KOZRPSVZGbasis[] heeftAlsVoornaamsteZakelijkGerechtigde {
            get {
                return this.heeftAlsVoornaamsteZakelijkGerechtigdeField;
            }
            set {
                this.heeftAlsVoornaamsteZakelijkGerechtigdeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("heeftZakelijkeRechten", IsNullable=false)]
        public KOZZKRbasis[] heeftZakelijkeRechten {
            get {
                return this.heeftZakelijkeRechtenField;
            }
            set {
                this.heeftZakelijkeRechtenField = value;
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
        public string sleutelSynchronisatie {
            get {
                return this.sleutelSynchronisatieField;
            }
            set {
                this.sleutelSynchronisatieField = value;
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
        public OEHMDWVRAbasisScope scope {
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
}
