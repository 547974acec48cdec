#pragma warning disable 1591

namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSkerngegevensKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSgerelateerdeGBA))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSLVOrestricted))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSLVOkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSLVOkerngegevens))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSLVOkerngegevensKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSkerngegevens))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSzknbasis))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSzknvraag))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSzknOBJvraag))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSzknOBJantwoord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSzknkerngegevensKennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSzknkerngegevens))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSzknantwoord))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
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
        
        private VRGVRGkennisgevingScope scopeField;
        
        private bool scopeFieldSpecified;
        
        private Verwerkingssoort verwerkingssoortField;
        
        private bool verwerkingssoortFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("anp.identificatie", typeof(IdentificatieRPSBTLe), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("authentiek", typeof(Authentiek), IsNullable=true)]
        [System.Xml.Serialization.XmlElementAttribute("inp.bsn", typeof(BSNe), IsNullable=true)]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sub.typering", IsNullable=true)]
        public TyperingNPSe subtypering {
            get {
                return this.subtyperingField;
            }
            set {
                this.subtyperingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("inp.a-nummer", IsNullable=true)]
        public Anummere inpanummer {
            get {
                return this.inpanummerField;
            }
            set {
                this.inpanummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Geslachtsnaame geslachtsnaam {
            get {
                return this.geslachtsnaamField;
            }
            set {
                this.geslachtsnaamField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public VoorvoegselGeslachtsnaame voorvoegselGeslachtsnaam {
            get {
                return this.voorvoegselGeslachtsnaamField;
            }
            set {
                this.voorvoegselGeslachtsnaamField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Voorletterse voorletters {
            get {
                return this.voorlettersField;
            }
            set {
                this.voorlettersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Voornamene voornamen {
            get {
                return this.voornamenField;
            }
            set {
                this.voornamenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanduidingNaamgebruike aanduidingNaamgebruik {
            get {
                return this.aanduidingNaamgebruikField;
            }
            set {
                this.aanduidingNaamgebruikField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Geslachtsnaame geslachtsnaamPartner {
            get {
                return this.geslachtsnaamPartnerField;
            }
            set {
                this.geslachtsnaamPartnerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public VoorvoegselGeslachtsnaame voorvoegselGeslachtsnaamPartner {
            get {
                return this.voorvoegselGeslachtsnaamPartnerField;
            }
            set {
                this.voorvoegselGeslachtsnaamPartnerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Aanhefe aanhefAanschrijving {
            get {
                return this.aanhefAanschrijvingField;
            }
            set {
                this.aanhefAanschrijvingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Voornamene voornamenAanschrijving {
            get {
                return this.voornamenAanschrijvingField;
            }
            set {
                this.voornamenAanschrijvingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Geslachtsnaame geslachtsnaamAanschrijving {
            get {
                return this.geslachtsnaamAanschrijvingField;
            }
            set {
                this.geslachtsnaamAanschrijvingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AdellijkeTitelPredikaate adellijkeTitelPredikaat {
            get {
                return this.adellijkeTitelPredikaatField;
            }
            set {
                this.adellijkeTitelPredikaatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Geslachtsaanduidinge geslachtsaanduiding {
            get {
                return this.geslachtsaanduidingField;
            }
            set {
                this.geslachtsaanduidingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DatumMetIndicator geboortedatum {
            get {
                return this.geboortedatumField;
            }
            set {
                this.geboortedatumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("inp.geboorteplaats", IsNullable=true)]
        public Gemeentenaame inpgeboorteplaats {
            get {
                return this.inpgeboorteplaatsField;
            }
            set {
                this.inpgeboorteplaatsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("inp.geboorteLand", IsNullable=true)]
        public Landcodee inpgeboorteLand {
            get {
                return this.inpgeboorteLandField;
            }
            set {
                this.inpgeboorteLandField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DatumMetIndicator overlijdensdatum {
            get {
                return this.overlijdensdatumField;
            }
            set {
                this.overlijdensdatumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("inp.overlijdenplaats", IsNullable=true)]
        public Gemeentenaame inpoverlijdenplaats {
            get {
                return this.inpoverlijdenplaatsField;
            }
            set {
                this.inpoverlijdenplaatsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("inp.overlijdenLand", IsNullable=true)]
        public Landcodee inpoverlijdenLand {
            get {
                return this.inpoverlijdenLandField;
            }
            set {
                this.inpoverlijdenLandField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("inp.verblijftIn", IsNullable=true)]
        public NPSTGObasis[] inpverblijftIn {
            get {
                return this.inpverblijftInField;
            }
            set {
                this.inpverblijftInField = value;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("inp.adresHerkomst", IsNullable=true)]
        public AdresHerkomste inpadresHerkomst {
            get {
                return this.inpadresHerkomstField;
            }
            set {
                this.inpadresHerkomstField = value;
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
        [System.Xml.Serialization.XmlElementAttribute("acd.code", IsNullable=true)]
        public AcademischeTitelCodee[] acdcode {
            get {
                return this.acdcodeField;
            }
            set {
                this.acdcodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("inp.burgerlijkeStaat", IsNullable=true)]
        public BurgerlijkeStaate inpburgerlijkeStaat {
            get {
                return this.inpburgerlijkeStaatField;
            }
            set {
                this.inpburgerlijkeStaatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("inp.gemeenteVanInschrijving", IsNullable=true)]
        public Gemeentecoderinge inpgemeenteVanInschrijving {
            get {
                return this.inpgemeenteVanInschrijvingField;
            }
            set {
                this.inpgemeenteVanInschrijvingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("inp.datumInschrijving", IsNullable=true)]
        public DatumMetIndicator inpdatumInschrijving {
            get {
                return this.inpdatumInschrijvingField;
            }
            set {
                this.inpdatumInschrijvingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vbt.aanduidingVerblijfstitel", IsNullable=true)]
        public Verblijfstitelcodee vbtaanduidingVerblijfstitel {
            get {
                return this.vbtaanduidingVerblijfstitelField;
            }
            set {
                this.vbtaanduidingVerblijfstitelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ing.datumVerkrijgingVerblijfstitel", IsNullable=true)]
        public DatumMetIndicator ingdatumVerkrijgingVerblijfstitel {
            get {
                return this.ingdatumVerkrijgingVerblijfstitelField;
            }
            set {
                this.ingdatumVerkrijgingVerblijfstitelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ing.datumVerliesVerblijfstitel", IsNullable=true)]
        public DatumMetIndicator ingdatumVerliesVerblijfstitel {
            get {
                return this.ingdatumVerliesVerblijfstitelField;
            }
            set {
                this.ingdatumVerliesVerblijfstitelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("inp.datumVestigingInNederland", IsNullable=true)]
        public DatumMetIndicator inpdatumVestigingInNederland {
            get {
                return this.inpdatumVestigingInNederlandField;
            }
            set {
                this.inpdatumVestigingInNederlandField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("inp.immigratieLand", IsNullable=true)]
        public Landcodee inpimmigratieLand {
            get {
                return this.inpimmigratieLandField;
            }
            set {
                this.inpimmigratieLandField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("inp.datumVertrekUitNederland", IsNullable=true)]
        public DatumMetIndicator inpdatumVertrekUitNederland {
            get {
                return this.inpdatumVertrekUitNederlandField;
            }
            set {
                this.inpdatumVertrekUitNederlandField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("inp.emigratieLand", IsNullable=true)]
        public Landcodee inpemigratieLand {
            get {
                return this.inpemigratieLandField;
            }
            set {
                this.inpemigratieLandField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("inp.signaleringReisdocument", IsNullable=true)]
        public SignaleringGBAe inpsignaleringReisdocument {
            get {
                return this.inpsignaleringReisdocumentField;
            }
            set {
                this.inpsignaleringReisdocumentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("inp.aanduidingBijzonderNederlanderschap", IsNullable=true)]
        public AanduidingBijzonderNederlanderschape inpaanduidingBijzonderNederlanderschap {
            get {
                return this.inpaanduidingBijzonderNederlanderschapField;
            }
            set {
                this.inpaanduidingBijzonderNederlanderschapField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("inp.buitenlandsReisdocument", IsNullable=true)]
        public SignaleringGBAe inpbuitenlandsReisdocument {
            get {
                return this.inpbuitenlandsReisdocumentField;
            }
            set {
                this.inpbuitenlandsReisdocumentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ing.aanduidingEuropeesKiesrecht", IsNullable=true)]
        public AanduidingEuropeesKiesrechte ingaanduidingEuropeesKiesrecht {
            get {
                return this.ingaanduidingEuropeesKiesrechtField;
            }
            set {
                this.ingaanduidingEuropeesKiesrechtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ing.aanduidingUitgeslotenKiesrecht", IsNullable=true)]
        public AanduidingUitgeslotenKiesrechte ingaanduidingUitgeslotenKiesrecht {
            get {
                return this.ingaanduidingUitgeslotenKiesrechtField;
            }
            set {
                this.ingaanduidingUitgeslotenKiesrechtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ing.indicatieGezagMinderjarige", IsNullable=true)]
        public IndicatieGezage ingindicatieGezagMinderjarige {
            get {
                return this.ingindicatieGezagMinderjarigeField;
            }
            set {
                this.ingindicatieGezagMinderjarigeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ing.indicatieCurateleRegister", IsNullable=true)]
        public IndicatieCuratelee ingindicatieCurateleRegister {
            get {
                return this.ingindicatieCurateleRegisterField;
            }
            set {
                this.ingindicatieCurateleRegisterField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("inp.datumOpschortingBijhouding", IsNullable=true)]
        public DatumMetIndicator inpdatumOpschortingBijhouding {
            get {
                return this.inpdatumOpschortingBijhoudingField;
            }
            set {
                this.inpdatumOpschortingBijhoudingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("inp.redenOpschortingBijhouding", IsNullable=true)]
        public RedenOpschortingBijhoudinge inpredenOpschortingBijhouding {
            get {
                return this.inpredenOpschortingBijhoudingField;
            }
            set {
                this.inpredenOpschortingBijhoudingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("inp.indicatieGeheim", IsNullable=true)]
        public IndicatieGeheime inpindicatieGeheim {
            get {
                return this.inpindicatieGeheimField;
            }
            set {
                this.inpindicatieGeheimField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ing.indicatieBlokkering", IsNullable=true)]
        public Indicatiee ingindicatieBlokkering {
            get {
                return this.ingindicatieBlokkeringField;
            }
            set {
                this.ingindicatieBlokkeringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("inOnderzoek", IsNullable=true)]
        public InOnderzoekNPSbasis[] inOnderzoek {
            get {
                return this.inOnderzoekField;
            }
            set {
                this.inOnderzoekField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aanduidingStrijdigheidNietigheid", IsNullable=true)]
        public AanduidingStrijdigheidNietigheid[] aanduidingStrijdigheidNietigheid {
            get {
                return this.aanduidingStrijdigheidNietigheidField;
            }
            set {
                this.aanduidingStrijdigheidNietigheidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("brondocument")]
        public Brondocument[] brondocument {
            get {
                return this.brondocumentField;
            }
            set {
                this.brondocumentField = value;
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
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement", IsNullable=false)]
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
        public NPSNININGbasis[] historieMaterieel {
            get {
                return this.historieMaterieelField;
            }
            set {
                this.historieMaterieelField = value;
            }
        }
        
        /// <remarks/>
        public NPSNININGbasis historieFormeel {
            get {
                return this.historieFormeelField;
            }
            set {
                this.historieFormeelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("inp.heeftAlsEchtgenootPartner", IsNullable=true)]
        public NPSNPSHUWbasis[] inpheeftAlsEchtgenootPartner {
            get {
                return this.inpheeftAlsEchtgenootPartnerField;
            }
            set {
                this.inpheeftAlsEchtgenootPartnerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("inp.heeftAlsKinderen", IsNullable=true)]
        public NPSNPSKNDbasis[] inpheeftAlsKinderen {
            get {
                return this.inpheeftAlsKinderenField;
            }
            set {
                this.inpheeftAlsKinderenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("inp.heeftAlsOuders", IsNullable=true)]
        public NPSNPSOUDbasis[] inpheeftAlsOuders {
            get {
                return this.inpheeftAlsOudersField;
            }
            set {
                this.inpheeftAlsOudersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("inp.heeftAlsNationaliteit", IsNullable=true)]
        public NPSNATbasis[] inpheeftAlsNationaliteit {
            get {
                return this.inpheeftAlsNationaliteitField;
            }
            set {
                this.inpheeftAlsNationaliteitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ing.isHouderVan", IsNullable=true)]
        public NPSRSDHDRbasis[] ingisHouderVan {
            get {
                return this.ingisHouderVanField;
            }
            set {
                this.ingisHouderVanField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ing.isBijgeschrevenOp", IsNullable=true)]
        public NPSRSDBIJbasis[] ingisBijgeschrevenOp {
            get {
                return this.ingisBijgeschrevenOpField;
            }
            set {
                this.ingisBijgeschrevenOpField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("rps.isEigenaarVan", IsNullable=true)]
        public NPSMACbasis[] rpsisEigenaarVan {
            get {
                return this.rpsisEigenaarVanField;
            }
            set {
                this.rpsisEigenaarVanField = value;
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
        [System.ComponentModel.DefaultValueAttribute(true)]
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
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
        public TyperingNPS Value {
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
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="A-nummer-e", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class Anummere {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private string valueField;
        
        /// <remarks/>
        public Anummere() {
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
        [System.ComponentModel.DefaultValueAttribute(true)]
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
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
        [System.Xml.Serialization.XmlTextAttribute(DataType="integer")]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
