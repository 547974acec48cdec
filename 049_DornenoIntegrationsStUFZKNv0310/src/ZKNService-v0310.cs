namespace Dorneno.Integrations.StUF.ZKN.v0310 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSzknbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSzknvraag))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSzknOBJvraag))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSzknOBJantwoord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSzknkerngegevensKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSzknkerngegevens))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSzknantwoord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSkerngegevens))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="NPSNINING-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class NPSNININGbasis {
        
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
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        private NPSNININGbasis[] historieMaterieelField;
        
        private NPSNININGbasis[] historieFormeelField;
        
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
        
        private string sleutelSynchronisatieField;
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private OEHMDWVRAbasisScope scopeField;
        
        private bool scopeFieldSpecified;
        
        private Verwerkingssoort verwerkingssoortField;
        
        private bool verwerkingssoortFieldSpecified;
        
        public NPSNININGbasis() {
            this.entiteittypeField = "NPS";
        }
        
        [System.Xml.Serialization.XmlElementAttribute("anp.identificatie", typeof(IdentificatieRPSBTLe), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("authentiek", typeof(Authentiek), IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("inp.bsn", typeof(BSNe), IsNullable=false)]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("sub.typering", IsNullable=false)]
        public TyperingNPSe subtypering {
            get {
                return this.subtyperingField;
            }
            set {
                this.subtyperingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.a-nummer", IsNullable=false)]
        public Anummere inpanummer {
            get {
                return this.inpanummerField;
            }
            set {
                this.inpanummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public Geslachtsnaame geslachtsnaam {
            get {
                return this.geslachtsnaamField;
            }
            set {
                this.geslachtsnaamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public VoorvoegselGeslachtsnaame voorvoegselGeslachtsnaam {
            get {
                return this.voorvoegselGeslachtsnaamField;
            }
            set {
                this.voorvoegselGeslachtsnaamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public Voorletterse voorletters {
            get {
                return this.voorlettersField;
            }
            set {
                this.voorlettersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public Voornamene voornamen {
            get {
                return this.voornamenField;
            }
            set {
                this.voornamenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public AanduidingNaamgebruike aanduidingNaamgebruik {
            get {
                return this.aanduidingNaamgebruikField;
            }
            set {
                this.aanduidingNaamgebruikField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public Geslachtsnaame geslachtsnaamPartner {
            get {
                return this.geslachtsnaamPartnerField;
            }
            set {
                this.geslachtsnaamPartnerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public VoorvoegselGeslachtsnaame voorvoegselGeslachtsnaamPartner {
            get {
                return this.voorvoegselGeslachtsnaamPartnerField;
            }
            set {
                this.voorvoegselGeslachtsnaamPartnerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public Aanhefe aanhefAanschrijving {
            get {
                return this.aanhefAanschrijvingField;
            }
            set {
                this.aanhefAanschrijvingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public Voornamene voornamenAanschrijving {
            get {
                return this.voornamenAanschrijvingField;
            }
            set {
                this.voornamenAanschrijvingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public Geslachtsnaame geslachtsnaamAanschrijving {
            get {
                return this.geslachtsnaamAanschrijvingField;
            }
            set {
                this.geslachtsnaamAanschrijvingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public AdellijkeTitelPredikaate adellijkeTitelPredikaat {
            get {
                return this.adellijkeTitelPredikaatField;
            }
            set {
                this.adellijkeTitelPredikaatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public Geslachtsaanduidinge geslachtsaanduiding {
            get {
                return this.geslachtsaanduidingField;
            }
            set {
                this.geslachtsaanduidingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public DatumMetIndicator geboortedatum {
            get {
                return this.geboortedatumField;
            }
            set {
                this.geboortedatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.geboorteplaats", IsNullable=false)]
        public Gemeentenaame inpgeboorteplaats {
            get {
                return this.inpgeboorteplaatsField;
            }
            set {
                this.inpgeboorteplaatsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.geboorteLand", IsNullable=false)]
        public Landcodee inpgeboorteLand {
            get {
                return this.inpgeboorteLandField;
            }
            set {
                this.inpgeboorteLandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public DatumMetIndicator overlijdensdatum {
            get {
                return this.overlijdensdatumField;
            }
            set {
                this.overlijdensdatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.overlijdenplaats", IsNullable=false)]
        public Gemeentenaame inpoverlijdenplaats {
            get {
                return this.inpoverlijdenplaatsField;
            }
            set {
                this.inpoverlijdenplaatsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.overlijdenLand", IsNullable=false)]
        public Landcodee inpoverlijdenLand {
            get {
                return this.inpoverlijdenLandField;
            }
            set {
                this.inpoverlijdenLandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.verblijftIn", IsNullable=false)]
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
        
        [System.Xml.Serialization.XmlElementAttribute("inp.adresHerkomst", IsNullable=false)]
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
        
        [System.Xml.Serialization.XmlElementAttribute("acd.code", IsNullable=false)]
        public AcademischeTitelCodee[] acdcode {
            get {
                return this.acdcodeField;
            }
            set {
                this.acdcodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.burgerlijkeStaat", IsNullable=false)]
        public BurgerlijkeStaate inpburgerlijkeStaat {
            get {
                return this.inpburgerlijkeStaatField;
            }
            set {
                this.inpburgerlijkeStaatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.gemeenteVanInschrijving", IsNullable=false)]
        public Gemeentecoderinge inpgemeenteVanInschrijving {
            get {
                return this.inpgemeenteVanInschrijvingField;
            }
            set {
                this.inpgemeenteVanInschrijvingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.datumInschrijving", IsNullable=false)]
        public DatumMetIndicator inpdatumInschrijving {
            get {
                return this.inpdatumInschrijvingField;
            }
            set {
                this.inpdatumInschrijvingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vbt.aanduidingVerblijfstitel", IsNullable=false)]
        public Verblijfstitelcodee vbtaanduidingVerblijfstitel {
            get {
                return this.vbtaanduidingVerblijfstitelField;
            }
            set {
                this.vbtaanduidingVerblijfstitelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ing.datumVerkrijgingVerblijfstitel", IsNullable=false)]
        public DatumMetIndicator ingdatumVerkrijgingVerblijfstitel {
            get {
                return this.ingdatumVerkrijgingVerblijfstitelField;
            }
            set {
                this.ingdatumVerkrijgingVerblijfstitelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ing.datumVerliesVerblijfstitel", IsNullable=false)]
        public DatumMetIndicator ingdatumVerliesVerblijfstitel {
            get {
                return this.ingdatumVerliesVerblijfstitelField;
            }
            set {
                this.ingdatumVerliesVerblijfstitelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.datumVestigingInNederland", IsNullable=false)]
        public DatumMetIndicator inpdatumVestigingInNederland {
            get {
                return this.inpdatumVestigingInNederlandField;
            }
            set {
                this.inpdatumVestigingInNederlandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.immigratieLand", IsNullable=false)]
        public Landcodee inpimmigratieLand {
            get {
                return this.inpimmigratieLandField;
            }
            set {
                this.inpimmigratieLandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.datumVertrekUitNederland", IsNullable=false)]
        public DatumMetIndicator inpdatumVertrekUitNederland {
            get {
                return this.inpdatumVertrekUitNederlandField;
            }
            set {
                this.inpdatumVertrekUitNederlandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.emigratieLand", IsNullable=false)]
        public Landcodee inpemigratieLand {
            get {
                return this.inpemigratieLandField;
            }
            set {
                this.inpemigratieLandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.signaleringReisdocument", IsNullable=false)]
        public SignaleringGBAe inpsignaleringReisdocument {
            get {
                return this.inpsignaleringReisdocumentField;
            }
            set {
                this.inpsignaleringReisdocumentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.aanduidingBijzonderNederlanderschap", IsNullable=false)]
        public AanduidingBijzonderNederlanderschape inpaanduidingBijzonderNederlanderschap {
            get {
                return this.inpaanduidingBijzonderNederlanderschapField;
            }
            set {
                this.inpaanduidingBijzonderNederlanderschapField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.buitenlandsReisdocument", IsNullable=false)]
        public SignaleringGBAe inpbuitenlandsReisdocument {
            get {
                return this.inpbuitenlandsReisdocumentField;
            }
            set {
                this.inpbuitenlandsReisdocumentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ing.aanduidingEuropeesKiesrecht", IsNullable=false)]
        public AanduidingEuropeesKiesrechte ingaanduidingEuropeesKiesrecht {
            get {
                return this.ingaanduidingEuropeesKiesrechtField;
            }
            set {
                this.ingaanduidingEuropeesKiesrechtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ing.aanduidingUitgeslotenKiesrecht", IsNullable=false)]
        public AanduidingUitgeslotenKiesrechte ingaanduidingUitgeslotenKiesrecht {
            get {
                return this.ingaanduidingUitgeslotenKiesrechtField;
            }
            set {
                this.ingaanduidingUitgeslotenKiesrechtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ing.indicatieGezagMinderjarige", IsNullable=false)]
        public IndicatieGezage ingindicatieGezagMinderjarige {
            get {
                return this.ingindicatieGezagMinderjarigeField;
            }
            set {
                this.ingindicatieGezagMinderjarigeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ing.indicatieCurateleRegister", IsNullable=false)]
        public IndicatieCuratelee ingindicatieCurateleRegister {
            get {
                return this.ingindicatieCurateleRegisterField;
            }
            set {
                this.ingindicatieCurateleRegisterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.datumOpschortingBijhouding", IsNullable=false)]
        public DatumMetIndicator inpdatumOpschortingBijhouding {
            get {
                return this.inpdatumOpschortingBijhoudingField;
            }
            set {
                this.inpdatumOpschortingBijhoudingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.redenOpschortingBijhouding", IsNullable=false)]
        public RedenOpschortingBijhoudinge inpredenOpschortingBijhouding {
            get {
                return this.inpredenOpschortingBijhoudingField;
            }
            set {
                this.inpredenOpschortingBijhoudingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.indicatieGeheim", IsNullable=false)]
        public IndicatieGeheime inpindicatieGeheim {
            get {
                return this.inpindicatieGeheimField;
            }
            set {
                this.inpindicatieGeheimField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ing.indicatieBlokkering", IsNullable=false)]
        public Indicatiee ingindicatieBlokkering {
            get {
                return this.ingindicatieBlokkeringField;
            }
            set {
                this.ingindicatieBlokkeringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inOnderzoek", IsNullable=false)]
        public InOnderzoekNPSbasis[] inOnderzoek {
            get {
                return this.inOnderzoekField;
            }
            set {
                this.inOnderzoekField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("aanduidingStrijdigheidNietigheid", IsNullable=false)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", IsNullable=false)]
        public Tijdstipe tijdstipRegistratie {
            get {
                return this.tijdstipRegistratieField;
            }
            set {
                this.tijdstipRegistratieField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("historieFormeel")]
        public NPSNININGbasis[] historieFormeel {
            get {
                return this.historieFormeelField;
            }
            set {
                this.historieFormeelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.heeftAlsEchtgenootPartner", IsNullable=false)]
        public NPSNPSHUWbasis[] inpheeftAlsEchtgenootPartner {
            get {
                return this.inpheeftAlsEchtgenootPartnerField;
            }
            set {
                this.inpheeftAlsEchtgenootPartnerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.heeftAlsKinderen", IsNullable=false)]
        public NPSNPSKNDbasis[] inpheeftAlsKinderen {
            get {
                return this.inpheeftAlsKinderenField;
            }
            set {
                this.inpheeftAlsKinderenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.heeftAlsOuders", IsNullable=false)]
        public NPSNPSOUDbasis[] inpheeftAlsOuders {
            get {
                return this.inpheeftAlsOudersField;
            }
            set {
                this.inpheeftAlsOudersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("inp.heeftAlsNationaliteit", IsNullable=false)]
        public NPSNATbasis[] inpheeftAlsNationaliteit {
            get {
                return this.inpheeftAlsNationaliteitField;
            }
            set {
                this.inpheeftAlsNationaliteitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ing.isHouderVan", IsNullable=false)]
        public NPSRSDHDRbasis[] ingisHouderVan {
            get {
                return this.ingisHouderVanField;
            }
            set {
                this.ingisHouderVanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ing.isBijgeschrevenOp", IsNullable=false)]
        public NPSRSDBIJbasis[] ingisBijgeschrevenOp {
            get {
                return this.ingisBijgeschrevenOpField;
            }
            set {
                this.ingisBijgeschrevenOpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("rps.isEigenaarVan", IsNullable=false)]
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
        public string sleutelSynchronisatie {
            get {
                return this.sleutelSynchronisatieField;
            }
            set {
                this.sleutelSynchronisatieField = value;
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
        public OEHMDWVRAbasisScope scope {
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="IdentificatieRPSBTL-e", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class IdentificatieRPSBTLe {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private string valueField;
        
        public IdentificatieRPSBTLe() {
            this.exactField = true;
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
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="nonNegativeInteger")]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TyperingNPS-e", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class TyperingNPSe {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private TyperingNPS valueField;
        
        public TyperingNPSe() {
            this.exactField = true;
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
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public TyperingNPS Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
