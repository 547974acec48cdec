namespace Dorneno.Integrations.StUF.BG.v0310 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="NPSNINING-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSvraagSelectie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSvraagScope))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSgerelateerdeVraagSelectie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSgerelateerdeVraagScope))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSgerelateerdeAntwoord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPShistorieMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPShistorieFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSantwoord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSkerngegevens))]
    public class NPSNININGbasis {
        
        private object[] itemsField;
        
        private TyperingNPSe subtyperingField;
        
        private Anummere inpanummerField;
        
        private Geslachtsnaame geslachtsnaamField;
        
        private VoorvoegselGeslachtsnaame voorvoegselGeslachtsnaamField;
        
        private Voorletterse voorlettersField;
        
        private Voornamene voornamenField;
        
        private AanduidingNaamgebruike aanduidingNaamgebruikField;
        
        private Geslachtsnaame geslachtsnaamPartnerField;
        
        private VoorvoegselGeslachtsnaame voorvoegselGeslachtsnaamPartnerField;
        
        private Aanhefe aanhefAanschrijvingField;
        
        private Voornamene voornamenAanschrijvingField;
        
        private Geslachtsnaame geslachtsnaamAanschrijvingField;
        
        private AdellijkeTitelPredikaate adellijkeTitelPredikaatField;
        
        private Geslachtsaanduidinge geslachtsaanduidingField;
        
        private DatumMetIndicator geboortedatumField;
        
        private Gemeentenaame inpgeboorteplaatsField;
        
        private Landcodee inpgeboorteLandField;
        
        private DatumMetIndicator overlijdensdatumField;
        
        private Gemeentenaame inpoverlijdenplaatsField;
        
        private Landcodee inpoverlijdenLandField;
        
        private NPSTGObasis[] inpverblijftInField;
        
        private object[] items1Field;
        
        private AdresHerkomste inpadresHerkomstField;
        
        private CorrespondentieAdresGrpbasis subcorrespondentieAdresField;
        
        private Telefoonnummere subtelefoonnummerField;
        
        private Telefoonnummere subfaxnummerField;
        
        private Emailadrese subemailadresField;
        
        private Urle suburlField;
        
        private RekeningnummerBankGiroe subrekeningnummerBankGiroField;
        
        private AcademischeTitelCodee[] acdcodeField;
        
        private BurgerlijkeStaate inpburgerlijkeStaatField;
        
        private Gemeentecoderinge inpgemeenteVanInschrijvingField;
        
        private DatumMetIndicator inpdatumInschrijvingField;
        
        private Verblijfstitelcodee vbtaanduidingVerblijfstitelField;
        
        private DatumMetIndicator ingdatumVerkrijgingVerblijfstitelField;
        
        private DatumMetIndicator ingdatumVerliesVerblijfstitelField;
        
        private DatumMetIndicator inpdatumVestigingInNederlandField;
        
        private Landcodee inpimmigratieLandField;
        
        private DatumMetIndicator inpdatumVertrekUitNederlandField;
        
        private Landcodee inpemigratieLandField;
        
        private SignaleringGBAe inpsignaleringReisdocumentField;
        
        private AanduidingBijzonderNederlanderschape inpaanduidingBijzonderNederlanderschapField;
        
        private SignaleringGBAe inpbuitenlandsReisdocumentField;
        
        private AanduidingEuropeesKiesrechte ingaanduidingEuropeesKiesrechtField;
        
        private AanduidingUitgeslotenKiesrechte ingaanduidingUitgeslotenKiesrechtField;
        
        private IndicatieGezage ingindicatieGezagMinderjarigeField;
        
        private IndicatieCuratelee ingindicatieCurateleRegisterField;
        
        private DatumMetIndicator inpdatumOpschortingBijhoudingField;
        
        private RedenOpschortingBijhoudinge inpredenOpschortingBijhoudingField;
        
        private IndicatieGeheime inpindicatieGeheimField;
        
        private Indicatiee ingindicatieBlokkeringField;
        
        private InOnderzoekNPSbasis[] inOnderzoekField;
        
        private AanduidingStrijdigheidNietigheid[] aanduidingStrijdigheidNietigheidField;
        
        private Brondocument[] brondocumentField;
        
        private TijdvakGeldigheid tijdvakGeldigheidField;
        
        private Tijdstipe tijdstipRegistratieField;
        
        private bool tijdstipRegistratieFieldSpecified;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        private NPSNININGbasis[] historieMaterieelField;
        
        private NPSNININGbasis historieFormeelField;
        
        private NPSNPSHUWbasis[] inpheeftAlsEchtgenootPartnerField;
        
        private NPSNPSKNDbasis[] inpheeftAlsKinderenField;
        
        private NPSNPSOUDbasis[] inpheeftAlsOudersField;
        
        private NPSNATbasis[] inpheeftAlsNationaliteitField;
        
        private NPSRSDHDRbasis[] ingisHouderVanField;
        
        private NPSRSDBIJbasis[] ingisBijgeschrevenOpField;
        
        private NPSMACbasis[] rpsisEigenaarVanField;
        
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool xsiNilSpecified {get; set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="nil", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.w3.org/2001/XMLSchema-instance")]
        public string xsiNil {
            get {
                return "true";
            }
            set {
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("anp.identificatie", typeof(IdentificatieRPSBTLe), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("authentiek", typeof(Authentiek))]
        [System.Xml.Serialization.XmlElementAttribute("inp.bsn", typeof(BSNe), IsNullable=true)]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("sub.typering")]
        public TyperingNPSe subtypering {
            get {
                return this.subtyperingField;
            }
            set {
                this.subtyperingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.a-nummer")]
        public Anummere inpanummer {
            get {
                return this.inpanummerField;
            }
            set {
                this.inpanummerField = value;
            }
        }
        
        public Geslachtsnaame geslachtsnaam {
            get {
                return this.geslachtsnaamField;
            }
            set {
                this.geslachtsnaamField = value;
            }
        }
        
        public VoorvoegselGeslachtsnaame voorvoegselGeslachtsnaam {
            get {
                return this.voorvoegselGeslachtsnaamField;
            }
            set {
                this.voorvoegselGeslachtsnaamField = value;
            }
        }
        
        public Voorletterse voorletters {
            get {
                return this.voorlettersField;
            }
            set {
                this.voorlettersField = value;
            }
        }
        
        public Voornamene voornamen {
            get {
                return this.voornamenField;
            }
            set {
                this.voornamenField = value;
            }
        }
        
        public AanduidingNaamgebruike aanduidingNaamgebruik {
            get {
                return this.aanduidingNaamgebruikField;
            }
            set {
                this.aanduidingNaamgebruikField = value;
            }
        }
        
        public Geslachtsnaame geslachtsnaamPartner {
            get {
                return this.geslachtsnaamPartnerField;
            }
            set {
                this.geslachtsnaamPartnerField = value;
            }
        }
        
        public VoorvoegselGeslachtsnaame voorvoegselGeslachtsnaamPartner {
            get {
                return this.voorvoegselGeslachtsnaamPartnerField;
            }
            set {
                this.voorvoegselGeslachtsnaamPartnerField = value;
            }
        }
        
        public Aanhefe aanhefAanschrijving {
            get {
                return this.aanhefAanschrijvingField;
            }
            set {
                this.aanhefAanschrijvingField = value;
            }
        }
        
        public Voornamene voornamenAanschrijving {
            get {
                return this.voornamenAanschrijvingField;
            }
            set {
                this.voornamenAanschrijvingField = value;
            }
        }
        
        public Geslachtsnaame geslachtsnaamAanschrijving {
            get {
                return this.geslachtsnaamAanschrijvingField;
            }
            set {
                this.geslachtsnaamAanschrijvingField = value;
            }
        }
        
        public AdellijkeTitelPredikaate adellijkeTitelPredikaat {
            get {
                return this.adellijkeTitelPredikaatField;
            }
            set {
                this.adellijkeTitelPredikaatField = value;
            }
        }
        
        public Geslachtsaanduidinge geslachtsaanduiding {
            get {
                return this.geslachtsaanduidingField;
            }
            set {
                this.geslachtsaanduidingField = value;
            }
        }
        
        public DatumMetIndicator geboortedatum {
            get {
                return this.geboortedatumField;
            }
            set {
                this.geboortedatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.geboorteplaats")]
        public Gemeentenaame inpgeboorteplaats {
            get {
                return this.inpgeboorteplaatsField;
            }
            set {
                this.inpgeboorteplaatsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.geboorteLand")]
        public Landcodee inpgeboorteLand {
            get {
                return this.inpgeboorteLandField;
            }
            set {
                this.inpgeboorteLandField = value;
            }
        }
        
        public DatumMetIndicator overlijdensdatum {
            get {
                return this.overlijdensdatumField;
            }
            set {
                this.overlijdensdatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.overlijdenplaats")]
        public Gemeentenaame inpoverlijdenplaats {
            get {
                return this.inpoverlijdenplaatsField;
            }
            set {
                this.inpoverlijdenplaatsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.overlijdenLand")]
        public Landcodee inpoverlijdenLand {
            get {
                return this.inpoverlijdenLandField;
            }
            set {
                this.inpoverlijdenLandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.verblijftIn")]
        public NPSTGObasis[] inpverblijftIn {
            get {
                return this.inpverblijftInField;
            }
            set {
                this.inpverblijftInField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("sub.verblijfBuitenland", typeof(VerblijfBuitenlandGrp))]
        [System.Xml.Serialization.XmlElementAttribute("verblijfsadres", typeof(VerblijfsadresGrpbasis))]
        public object[] Items1 {
            get {
                return this.items1Field;
            }
            set {
                this.items1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.adresHerkomst")]
        public AdresHerkomste inpadresHerkomst {
            get {
                return this.inpadresHerkomstField;
            }
            set {
                this.inpadresHerkomstField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("sub.telefoonnummer")]
        public Telefoonnummere subtelefoonnummer {
            get {
                return this.subtelefoonnummerField;
            }
            set {
                this.subtelefoonnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("sub.faxnummer")]
        public Telefoonnummere subfaxnummer {
            get {
                return this.subfaxnummerField;
            }
            set {
                this.subfaxnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("sub.emailadres")]
        public Emailadrese subemailadres {
            get {
                return this.subemailadresField;
            }
            set {
                this.subemailadresField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("sub.url")]
        public Urle suburl {
            get {
                return this.suburlField;
            }
            set {
                this.suburlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("sub.rekeningnummerBankGiro")]
        public RekeningnummerBankGiroe subrekeningnummerBankGiro {
            get {
                return this.subrekeningnummerBankGiroField;
            }
            set {
                this.subrekeningnummerBankGiroField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("acd.code")]
        public AcademischeTitelCodee[] acdcode {
            get {
                return this.acdcodeField;
            }
            set {
                this.acdcodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.burgerlijkeStaat")]
        public BurgerlijkeStaate inpburgerlijkeStaat {
            get {
                return this.inpburgerlijkeStaatField;
            }
            set {
                this.inpburgerlijkeStaatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.gemeenteVanInschrijving")]
        public Gemeentecoderinge inpgemeenteVanInschrijving {
            get {
                return this.inpgemeenteVanInschrijvingField;
            }
            set {
                this.inpgemeenteVanInschrijvingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.datumInschrijving")]
        public DatumMetIndicator inpdatumInschrijving {
            get {
                return this.inpdatumInschrijvingField;
            }
            set {
                this.inpdatumInschrijvingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vbt.aanduidingVerblijfstitel")]
        public Verblijfstitelcodee vbtaanduidingVerblijfstitel {
            get {
                return this.vbtaanduidingVerblijfstitelField;
            }
            set {
                this.vbtaanduidingVerblijfstitelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ing.datumVerkrijgingVerblijfstitel")]
        public DatumMetIndicator ingdatumVerkrijgingVerblijfstitel {
            get {
                return this.ingdatumVerkrijgingVerblijfstitelField;
            }
            set {
                this.ingdatumVerkrijgingVerblijfstitelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ing.datumVerliesVerblijfstitel")]
        public DatumMetIndicator ingdatumVerliesVerblijfstitel {
            get {
                return this.ingdatumVerliesVerblijfstitelField;
            }
            set {
                this.ingdatumVerliesVerblijfstitelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.datumVestigingInNederland")]
        public DatumMetIndicator inpdatumVestigingInNederland {
            get {
                return this.inpdatumVestigingInNederlandField;
            }
            set {
                this.inpdatumVestigingInNederlandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.immigratieLand")]
        public Landcodee inpimmigratieLand {
            get {
                return this.inpimmigratieLandField;
            }
            set {
                this.inpimmigratieLandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.datumVertrekUitNederland")]
        public DatumMetIndicator inpdatumVertrekUitNederland {
            get {
                return this.inpdatumVertrekUitNederlandField;
            }
            set {
                this.inpdatumVertrekUitNederlandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.emigratieLand")]
        public Landcodee inpemigratieLand {
            get {
                return this.inpemigratieLandField;
            }
            set {
                this.inpemigratieLandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.signaleringReisdocument")]
        public SignaleringGBAe inpsignaleringReisdocument {
            get {
                return this.inpsignaleringReisdocumentField;
            }
            set {
                this.inpsignaleringReisdocumentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.aanduidingBijzonderNederlanderschap")]
        public AanduidingBijzonderNederlanderschape inpaanduidingBijzonderNederlanderschap {
            get {
                return this.inpaanduidingBijzonderNederlanderschapField;
            }
            set {
                this.inpaanduidingBijzonderNederlanderschapField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.buitenlandsReisdocument")]
        public SignaleringGBAe inpbuitenlandsReisdocument {
            get {
                return this.inpbuitenlandsReisdocumentField;
            }
            set {
                this.inpbuitenlandsReisdocumentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ing.aanduidingEuropeesKiesrecht")]
        public AanduidingEuropeesKiesrechte ingaanduidingEuropeesKiesrecht {
            get {
                return this.ingaanduidingEuropeesKiesrechtField;
            }
            set {
                this.ingaanduidingEuropeesKiesrechtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ing.aanduidingUitgeslotenKiesrecht")]
        public AanduidingUitgeslotenKiesrechte ingaanduidingUitgeslotenKiesrecht {
            get {
                return this.ingaanduidingUitgeslotenKiesrechtField;
            }
            set {
                this.ingaanduidingUitgeslotenKiesrechtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ing.indicatieGezagMinderjarige")]
        public IndicatieGezage ingindicatieGezagMinderjarige {
            get {
                return this.ingindicatieGezagMinderjarigeField;
            }
            set {
                this.ingindicatieGezagMinderjarigeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ing.indicatieCurateleRegister")]
        public IndicatieCuratelee ingindicatieCurateleRegister {
            get {
                return this.ingindicatieCurateleRegisterField;
            }
            set {
                this.ingindicatieCurateleRegisterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.datumOpschortingBijhouding")]
        public DatumMetIndicator inpdatumOpschortingBijhouding {
            get {
                return this.inpdatumOpschortingBijhoudingField;
            }
            set {
                this.inpdatumOpschortingBijhoudingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.redenOpschortingBijhouding")]
        public RedenOpschortingBijhoudinge inpredenOpschortingBijhouding {
            get {
                return this.inpredenOpschortingBijhoudingField;
            }
            set {
                this.inpredenOpschortingBijhoudingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.indicatieGeheim")]
        public IndicatieGeheime inpindicatieGeheim {
            get {
                return this.inpindicatieGeheimField;
            }
            set {
                this.inpindicatieGeheimField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ing.indicatieBlokkering")]
        public Indicatiee ingindicatieBlokkering {
            get {
                return this.ingindicatieBlokkeringField;
            }
            set {
                this.ingindicatieBlokkeringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inOnderzoek")]
        public InOnderzoekNPSbasis[] inOnderzoek {
            get {
                return this.inOnderzoekField;
            }
            set {
                this.inOnderzoekField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("aanduidingStrijdigheidNietigheid")]
        public AanduidingStrijdigheidNietigheid[] aanduidingStrijdigheidNietigheid {
            get {
                return this.aanduidingStrijdigheidNietigheidField;
            }
            set {
                this.aanduidingStrijdigheidNietigheidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("brondocument")]
        public Brondocument[] brondocument {
            get {
                return this.brondocumentField;
            }
            set {
                this.brondocumentField = value;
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

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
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
        public NPSNININGbasis[] historieMaterieel {
            get {
                return this.historieMaterieelField;
            }
            set {
                this.historieMaterieelField = value;
            }
        }
        
        public NPSNININGbasis historieFormeel {
            get {
                return this.historieFormeelField;
            }
            set {
                this.historieFormeelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.heeftAlsEchtgenootPartner", IsNullable=true)]
        public NPSNPSHUWbasis[] inpheeftAlsEchtgenootPartner {
            get {
                return this.inpheeftAlsEchtgenootPartnerField;
            }
            set {
                this.inpheeftAlsEchtgenootPartnerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.heeftAlsKinderen", IsNullable=true)]
        public NPSNPSKNDbasis[] inpheeftAlsKinderen {
            get {
                return this.inpheeftAlsKinderenField;
            }
            set {
                this.inpheeftAlsKinderenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.heeftAlsOuders", IsNullable=true)]
        public NPSNPSOUDbasis[] inpheeftAlsOuders {
            get {
                return this.inpheeftAlsOudersField;
            }
            set {
                this.inpheeftAlsOudersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.heeftAlsNationaliteit", IsNullable=true)]
        public NPSNATbasis[] inpheeftAlsNationaliteit {
            get {
                return this.inpheeftAlsNationaliteitField;
            }
            set {
                this.inpheeftAlsNationaliteitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ing.isHouderVan", IsNullable=true)]
        public NPSRSDHDRbasis[] ingisHouderVan {
            get {
                return this.ingisHouderVanField;
            }
            set {
                this.ingisHouderVanField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ing.isBijgeschrevenOp", IsNullable=true)]
        public NPSRSDBIJbasis[] ingisBijgeschrevenOp {
            get {
                return this.ingisBijgeschrevenOpField;
            }
            set {
                this.ingisBijgeschrevenOpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("rps.isEigenaarVan", IsNullable=true)]
        public NPSMACbasis[] rpsisEigenaarVan {
            get {
                return this.rpsisEigenaarVanField;
            }
            set {
                this.rpsisEigenaarVanField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TyperingNPS-e", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class TyperingNPSe {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private TyperingNPS valueField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool xsiNilSpecified {get; set;
        }
        
        public TyperingNPSe() {
            this.exactField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="nil", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.w3.org/2001/XMLSchema-instance")]
        public string xsiNil {
            get {
                return "true";
            }
            set {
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
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool exact {
            get {
                return this.exactField;
            }
            set {
                this.exactField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exactSpecified {
            get {
                return this.exactFieldSpecified;
            }
            set {
                this.exactFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TyperingNPS Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string StringValue { 
            get {
                if ((this.xsiNilSpecified || this.noValue == NoValue.waardeOnbekend)) {
                    return null;
                }
                else {
                    return this.valueField.ToString();
                }
            }
            set {
                if (((value == null) 
                            || (value == ""))) {
                    this.valueField = TyperingNPS.Ingezetene;
                    return;
                }
                string s = value.ToUpperInvariant();
                if ((s == "1") || (s == TyperingNPS.Nietingezetene.ToString().ToUpperInvariant())) {
                    this.valueField = TyperingNPS.Nietingezetene;
                    return;
                }
                if ((s == "2") || (s == TyperingNPS.Andernatuurlijkpersoon.ToString().ToUpperInvariant())) {
                    this.valueField = TyperingNPS.Andernatuurlijkpersoon;
                    return;
                }
                if ((s == "0") || (s == TyperingNPS.Ingezetene.ToString().ToUpperInvariant())) {
                    this.valueField = TyperingNPS.Ingezetene;
                    return;
                }
            }
        }
    }
}
