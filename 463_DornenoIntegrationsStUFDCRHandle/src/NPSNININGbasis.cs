using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
namespace Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon {
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [XmlType(TypeName="NPSNINING-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [XmlInclude(typeof(NPSzknbasis))]
    public class NPSNININGbasis : object, INotifyPropertyChanged {
        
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
        
        private ArrayOfExtraElementenExtraElementExtraElement[] extraElementenField;
        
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
        
        private string sleutelSynchronisatieField;
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private OEHMDWVRAbasisScope scopeField;
        
        private bool scopeFieldSpecified;
        
        private Verwerkingssoort verwerkingssoortField;
        
        private bool verwerkingssoortFieldSpecified;
        
        [XmlElement("anp.identificatie", typeof(IdentificatieRPSBTLe), IsNullable=true, Order=0)]
        [XmlElement("authentiek", typeof(Authentiek), IsNullable=true, Order=0)]
        [XmlElement("inp.bsn", typeof(BSNe), IsNullable=true, Order=0)]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
                this.RaisePropertyChanged("Items");
            }
        }
        
        [XmlElement("sub.typering", IsNullable=true, Order=1)]
        public TyperingNPSe subtypering {
            get {
                return this.subtyperingField;
            }
            set {
                this.subtyperingField = value;
                this.RaisePropertyChanged("subtypering");
            }
        }
        
        [XmlElement("inp.a-nummer", IsNullable=true, Order=2)]
        public Anummere inpanummer {
            get {
                return this.inpanummerField;
            }
            set {
                this.inpanummerField = value;
                this.RaisePropertyChanged("inpanummer");
            }
        }
        
        [XmlElement(IsNullable=true, Order=3)]
        public Geslachtsnaame geslachtsnaam {
            get {
                return this.geslachtsnaamField;
            }
            set {
                this.geslachtsnaamField = value;
                this.RaisePropertyChanged("geslachtsnaam");
            }
        }
        
        [XmlElement(IsNullable=true, Order=4)]
        public VoorvoegselGeslachtsnaame voorvoegselGeslachtsnaam {
            get {
                return this.voorvoegselGeslachtsnaamField;
            }
            set {
                this.voorvoegselGeslachtsnaamField = value;
                this.RaisePropertyChanged("voorvoegselGeslachtsnaam");
            }
        }
        
        [XmlElement(IsNullable=true, Order=5)]
        public Voorletterse voorletters {
            get {
                return this.voorlettersField;
            }
            set {
                this.voorlettersField = value;
                this.RaisePropertyChanged("voorletters");
            }
        }
        
        [XmlElement(IsNullable=true, Order=6)]
        public Voornamene voornamen {
            get {
                return this.voornamenField;
            }
            set {
                this.voornamenField = value;
                this.RaisePropertyChanged("voornamen");
            }
        }
        
        [XmlElement(IsNullable=true, Order=7)]
        public AanduidingNaamgebruike aanduidingNaamgebruik {
            get {
                return this.aanduidingNaamgebruikField;
            }
            set {
                this.aanduidingNaamgebruikField = value;
                this.RaisePropertyChanged("aanduidingNaamgebruik");
            }
        }
        
        [XmlElement(IsNullable=true, Order=8)]
        public Geslachtsnaame geslachtsnaamPartner {
            get {
                return this.geslachtsnaamPartnerField;
            }
            set {
                this.geslachtsnaamPartnerField = value;
                this.RaisePropertyChanged("geslachtsnaamPartner");
            }
        }
        
        [XmlElement(IsNullable=true, Order=9)]
        public VoorvoegselGeslachtsnaame voorvoegselGeslachtsnaamPartner {
            get {
                return this.voorvoegselGeslachtsnaamPartnerField;
            }
            set {
                this.voorvoegselGeslachtsnaamPartnerField = value;
                this.RaisePropertyChanged("voorvoegselGeslachtsnaamPartner");
            }
        }
        
        [XmlElement(IsNullable=true, Order=10)]
        public Aanhefe aanhefAanschrijving {
            get {
                return this.aanhefAanschrijvingField;
            }
            set {
                this.aanhefAanschrijvingField = value;
                this.RaisePropertyChanged("aanhefAanschrijving");
            }
        }
        
        [XmlElement(IsNullable=true, Order=11)]
        public Voornamene voornamenAanschrijving {
            get {
                return this.voornamenAanschrijvingField;
            }
            set {
                this.voornamenAanschrijvingField = value;
                this.RaisePropertyChanged("voornamenAanschrijving");
            }
        }
        
        [XmlElement(IsNullable=true, Order=12)]
        public Geslachtsnaame geslachtsnaamAanschrijving {
            get {
                return this.geslachtsnaamAanschrijvingField;
            }
            set {
                this.geslachtsnaamAanschrijvingField = value;
                this.RaisePropertyChanged("geslachtsnaamAanschrijving");
            }
        }
        
        [XmlElement(IsNullable=true, Order=13)]
        public AdellijkeTitelPredikaate adellijkeTitelPredikaat {
            get {
                return this.adellijkeTitelPredikaatField;
            }
            set {
                this.adellijkeTitelPredikaatField = value;
                this.RaisePropertyChanged("adellijkeTitelPredikaat");
            }
        }
        
        [XmlElement(IsNullable=true, Order=14)]
        public Geslachtsaanduidinge geslachtsaanduiding {
            get {
                return this.geslachtsaanduidingField;
            }
            set {
                this.geslachtsaanduidingField = value;
                this.RaisePropertyChanged("geslachtsaanduiding");
            }
        }
        
        [XmlElement(IsNullable=true, Order=15)]
        public DatumMetIndicator geboortedatum {
            get {
                return this.geboortedatumField;
            }
            set {
                this.geboortedatumField = value;
                this.RaisePropertyChanged("geboortedatum");
            }
        }
        
        [XmlElement("inp.geboorteplaats", IsNullable=true, Order=16)]
        public Gemeentenaame inpgeboorteplaats {
            get {
                return this.inpgeboorteplaatsField;
            }
            set {
                this.inpgeboorteplaatsField = value;
                this.RaisePropertyChanged("inpgeboorteplaats");
            }
        }
        
        [XmlElement("inp.geboorteLand", IsNullable=true, Order=17)]
        public Landcodee inpgeboorteLand {
            get {
                return this.inpgeboorteLandField;
            }
            set {
                this.inpgeboorteLandField = value;
                this.RaisePropertyChanged("inpgeboorteLand");
            }
        }
        
        [XmlElement(IsNullable=true, Order=18)]
        public DatumMetIndicator overlijdensdatum {
            get {
                return this.overlijdensdatumField;
            }
            set {
                this.overlijdensdatumField = value;
                this.RaisePropertyChanged("overlijdensdatum");
            }
        }
        
        [XmlElement("inp.overlijdenplaats", IsNullable=true, Order=19)]
        public Gemeentenaame inpoverlijdenplaats {
            get {
                return this.inpoverlijdenplaatsField;
            }
            set {
                this.inpoverlijdenplaatsField = value;
                this.RaisePropertyChanged("inpoverlijdenplaats");
            }
        }
        
        [XmlElement("inp.overlijdenLand", IsNullable=true, Order=20)]
        public Landcodee inpoverlijdenLand {
            get {
                return this.inpoverlijdenLandField;
            }
            set {
                this.inpoverlijdenLandField = value;
                this.RaisePropertyChanged("inpoverlijdenLand");
            }
        }
        
        [XmlElement("inp.verblijftIn", IsNullable=true, Order=21)]
        public NPSTGObasis[] inpverblijftIn {
            get {
                return this.inpverblijftInField;
            }
            set {
                this.inpverblijftInField = value;
                this.RaisePropertyChanged("inpverblijftIn");
            }
        }
        
        [XmlElement("sub.verblijfBuitenland", typeof(VerblijfBuitenlandGrp), Order=22)]
        [XmlElement("verblijfsadres", typeof(VerblijfsadresGrpbasis), Order=22)]
        public object[] Items1 {
            get {
                return this.items1Field;
            }
            set {
                this.items1Field = value;
                this.RaisePropertyChanged("Items1");
            }
        }
        
        [XmlElement("inp.adresHerkomst", IsNullable=true, Order=23)]
        public AdresHerkomste inpadresHerkomst {
            get {
                return this.inpadresHerkomstField;
            }
            set {
                this.inpadresHerkomstField = value;
                this.RaisePropertyChanged("inpadresHerkomst");
            }
        }
        
        [XmlElement("sub.correspondentieAdres", Order=24)]
        public CorrespondentieAdresGrpbasis subcorrespondentieAdres {
            get {
                return this.subcorrespondentieAdresField;
            }
            set {
                this.subcorrespondentieAdresField = value;
                this.RaisePropertyChanged("subcorrespondentieAdres");
            }
        }
        
        [XmlElement("sub.telefoonnummer", IsNullable=true, Order=25)]
        public Telefoonnummere subtelefoonnummer {
            get {
                return this.subtelefoonnummerField;
            }
            set {
                this.subtelefoonnummerField = value;
                this.RaisePropertyChanged("subtelefoonnummer");
            }
        }
        
        [XmlElement("sub.faxnummer", IsNullable=true, Order=26)]
        public Telefoonnummere subfaxnummer {
            get {
                return this.subfaxnummerField;
            }
            set {
                this.subfaxnummerField = value;
                this.RaisePropertyChanged("subfaxnummer");
            }
        }
        
        [XmlElement("sub.emailadres", IsNullable=true, Order=27)]
        public Emailadrese subemailadres {
            get {
                return this.subemailadresField;
            }
            set {
                this.subemailadresField = value;
                this.RaisePropertyChanged("subemailadres");
            }
        }
        
        [XmlElement("sub.url", IsNullable=true, Order=28)]
        public Urle suburl {
            get {
                return this.suburlField;
            }
            set {
                this.suburlField = value;
                this.RaisePropertyChanged("suburl");
            }
        }
        
        [XmlElement("sub.rekeningnummerBankGiro", IsNullable=true, Order=29)]
        public RekeningnummerBankGiroe subrekeningnummerBankGiro {
            get {
                return this.subrekeningnummerBankGiroField;
            }
            set {
                this.subrekeningnummerBankGiroField = value;
                this.RaisePropertyChanged("subrekeningnummerBankGiro");
            }
        }
        
        [XmlElement("acd.code", IsNullable=true, Order=30)]
        public AcademischeTitelCodee[] acdcode {
            get {
                return this.acdcodeField;
            }
            set {
                this.acdcodeField = value;
                this.RaisePropertyChanged("acdcode");
            }
        }
        
        [XmlElement("inp.burgerlijkeStaat", IsNullable=true, Order=31)]
        public BurgerlijkeStaate inpburgerlijkeStaat {
            get {
                return this.inpburgerlijkeStaatField;
            }
            set {
                this.inpburgerlijkeStaatField = value;
                this.RaisePropertyChanged("inpburgerlijkeStaat");
            }
        }
        
        [XmlElement("inp.gemeenteVanInschrijving", IsNullable=true, Order=32)]
        public Gemeentecoderinge inpgemeenteVanInschrijving {
            get {
                return this.inpgemeenteVanInschrijvingField;
            }
            set {
                this.inpgemeenteVanInschrijvingField = value;
                this.RaisePropertyChanged("inpgemeenteVanInschrijving");
            }
        }
        
        [XmlElement("inp.datumInschrijving", IsNullable=true, Order=33)]
        public DatumMetIndicator inpdatumInschrijving {
            get {
                return this.inpdatumInschrijvingField;
            }
            set {
                this.inpdatumInschrijvingField = value;
                this.RaisePropertyChanged("inpdatumInschrijving");
            }
        }
        
        [XmlElement("vbt.aanduidingVerblijfstitel", IsNullable=true, Order=34)]
        public Verblijfstitelcodee vbtaanduidingVerblijfstitel {
            get {
                return this.vbtaanduidingVerblijfstitelField;
            }
            set {
                this.vbtaanduidingVerblijfstitelField = value;
                this.RaisePropertyChanged("vbtaanduidingVerblijfstitel");
            }
        }
        
        [XmlElement("ing.datumVerkrijgingVerblijfstitel", IsNullable=true, Order=35)]
        public DatumMetIndicator ingdatumVerkrijgingVerblijfstitel {
            get {
                return this.ingdatumVerkrijgingVerblijfstitelField;
            }
            set {
                this.ingdatumVerkrijgingVerblijfstitelField = value;
                this.RaisePropertyChanged("ingdatumVerkrijgingVerblijfstitel");
            }
        }
        
        [XmlElement("ing.datumVerliesVerblijfstitel", IsNullable=true, Order=36)]
        public DatumMetIndicator ingdatumVerliesVerblijfstitel {
            get {
                return this.ingdatumVerliesVerblijfstitelField;
            }
            set {
                this.ingdatumVerliesVerblijfstitelField = value;
                this.RaisePropertyChanged("ingdatumVerliesVerblijfstitel");
            }
        }
        
        [XmlElement("inp.datumVestigingInNederland", IsNullable=true, Order=37)]
        public DatumMetIndicator inpdatumVestigingInNederland {
            get {
                return this.inpdatumVestigingInNederlandField;
            }
            set {
                this.inpdatumVestigingInNederlandField = value;
                this.RaisePropertyChanged("inpdatumVestigingInNederland");
            }
        }
        
        [XmlElement("inp.immigratieLand", IsNullable=true, Order=38)]
        public Landcodee inpimmigratieLand {
            get {
                return this.inpimmigratieLandField;
            }
            set {
                this.inpimmigratieLandField = value;
                this.RaisePropertyChanged("inpimmigratieLand");
            }
        }
        
        [XmlElement("inp.datumVertrekUitNederland", IsNullable=true, Order=39)]
        public DatumMetIndicator inpdatumVertrekUitNederland {
            get {
                return this.inpdatumVertrekUitNederlandField;
            }
            set {
                this.inpdatumVertrekUitNederlandField = value;
                this.RaisePropertyChanged("inpdatumVertrekUitNederland");
            }
        }
        
        [XmlElement("inp.emigratieLand", IsNullable=true, Order=40)]
        public Landcodee inpemigratieLand {
            get {
                return this.inpemigratieLandField;
            }
            set {
                this.inpemigratieLandField = value;
                this.RaisePropertyChanged("inpemigratieLand");
            }
        }
        
        [XmlElement("inp.signaleringReisdocument", IsNullable=true, Order=41)]
        public SignaleringGBAe inpsignaleringReisdocument {
            get {
                return this.inpsignaleringReisdocumentField;
            }
            set {
                this.inpsignaleringReisdocumentField = value;
                this.RaisePropertyChanged("inpsignaleringReisdocument");
            }
        }
        
        [XmlElement("inp.aanduidingBijzonderNederlanderschap", IsNullable=true, Order=42)]
        public AanduidingBijzonderNederlanderschape inpaanduidingBijzonderNederlanderschap {
            get {
                return this.inpaanduidingBijzonderNederlanderschapField;
            }
            set {
                this.inpaanduidingBijzonderNederlanderschapField = value;
                this.RaisePropertyChanged("inpaanduidingBijzonderNederlanderschap");
            }
        }
        
        [XmlElement("inp.buitenlandsReisdocument", IsNullable=true, Order=43)]
        public SignaleringGBAe inpbuitenlandsReisdocument {
            get {
                return this.inpbuitenlandsReisdocumentField;
            }
            set {
                this.inpbuitenlandsReisdocumentField = value;
                this.RaisePropertyChanged("inpbuitenlandsReisdocument");
            }
        }
        
        [XmlElement("ing.aanduidingEuropeesKiesrecht", IsNullable=true, Order=44)]
        public AanduidingEuropeesKiesrechte ingaanduidingEuropeesKiesrecht {
            get {
                return this.ingaanduidingEuropeesKiesrechtField;
            }
            set {
                this.ingaanduidingEuropeesKiesrechtField = value;
                this.RaisePropertyChanged("ingaanduidingEuropeesKiesrecht");
            }
        }
        
        [XmlElement("ing.aanduidingUitgeslotenKiesrecht", IsNullable=true, Order=45)]
        public AanduidingUitgeslotenKiesrechte ingaanduidingUitgeslotenKiesrecht {
            get {
                return this.ingaanduidingUitgeslotenKiesrechtField;
            }
            set {
                this.ingaanduidingUitgeslotenKiesrechtField = value;
                this.RaisePropertyChanged("ingaanduidingUitgeslotenKiesrecht");
            }
        }
        
        [XmlElement("ing.indicatieGezagMinderjarige", IsNullable=true, Order=46)]
        public IndicatieGezage ingindicatieGezagMinderjarige {
            get {
                return this.ingindicatieGezagMinderjarigeField;
            }
            set {
                this.ingindicatieGezagMinderjarigeField = value;
                this.RaisePropertyChanged("ingindicatieGezagMinderjarige");
            }
        }
        
        [XmlElement("ing.indicatieCurateleRegister", IsNullable=true, Order=47)]
        public IndicatieCuratelee ingindicatieCurateleRegister {
            get {
                return this.ingindicatieCurateleRegisterField;
            }
            set {
                this.ingindicatieCurateleRegisterField = value;
                this.RaisePropertyChanged("ingindicatieCurateleRegister");
            }
        }
        
        [XmlElement("inp.datumOpschortingBijhouding", IsNullable=true, Order=48)]
        public DatumMetIndicator inpdatumOpschortingBijhouding {
            get {
                return this.inpdatumOpschortingBijhoudingField;
            }
            set {
                this.inpdatumOpschortingBijhoudingField = value;
                this.RaisePropertyChanged("inpdatumOpschortingBijhouding");
            }
        }
        
        [XmlElement("inp.redenOpschortingBijhouding", IsNullable=true, Order=49)]
        public RedenOpschortingBijhoudinge inpredenOpschortingBijhouding {
            get {
                return this.inpredenOpschortingBijhoudingField;
            }
            set {
                this.inpredenOpschortingBijhoudingField = value;
                this.RaisePropertyChanged("inpredenOpschortingBijhouding");
            }
        }
        
        [XmlElement("inp.indicatieGeheim", IsNullable=true, Order=50)]
        public IndicatieGeheime inpindicatieGeheim {
            get {
                return this.inpindicatieGeheimField;
            }
            set {
                this.inpindicatieGeheimField = value;
                this.RaisePropertyChanged("inpindicatieGeheim");
            }
        }
        
        [XmlElement("ing.indicatieBlokkering", IsNullable=true, Order=51)]
        public Indicatiee ingindicatieBlokkering {
            get {
                return this.ingindicatieBlokkeringField;
            }
            set {
                this.ingindicatieBlokkeringField = value;
                this.RaisePropertyChanged("ingindicatieBlokkering");
            }
        }
        
        [XmlElement("inOnderzoek", IsNullable=true, Order=52)]
        public InOnderzoekNPSbasis[] inOnderzoek {
            get {
                return this.inOnderzoekField;
            }
            set {
                this.inOnderzoekField = value;
                this.RaisePropertyChanged("inOnderzoek");
            }
        }
        
        [XmlElement("aanduidingStrijdigheidNietigheid", IsNullable=true, Order=53)]
        public AanduidingStrijdigheidNietigheid[] aanduidingStrijdigheidNietigheid {
            get {
                return this.aanduidingStrijdigheidNietigheidField;
            }
            set {
                this.aanduidingStrijdigheidNietigheidField = value;
                this.RaisePropertyChanged("aanduidingStrijdigheidNietigheid");
            }
        }
        
        [XmlElement("brondocument", Order=54)]
        public Brondocument[] brondocument {
            get {
                return this.brondocumentField;
            }
            set {
                this.brondocumentField = value;
                this.RaisePropertyChanged("brondocument");
            }
        }
        
        [XmlElement(Namespace="http://www.egem.nl/StUF/StUF0301", Order=55)]
        public TijdvakGeldigheid tijdvakGeldigheid {
            get {
                return this.tijdvakGeldigheidField;
            }
            set {
                this.tijdvakGeldigheidField = value;
                this.RaisePropertyChanged("tijdvakGeldigheid");
            }
        }
        
        [XmlElement(Namespace="http://www.egem.nl/StUF/StUF0301", IsNullable=true, Order=56)]
        public Tijdstipe tijdstipRegistratie {
            get {
                return this.tijdstipRegistratieField;
            }
            set {
                this.tijdstipRegistratieField = value;
                this.RaisePropertyChanged("tijdstipRegistratie");
            }
        }
        
        [XmlArray(Namespace="http://www.egem.nl/StUF/StUF0301", Order=57)]
        [XmlArrayItem("extraElement")]
        public ArrayOfExtraElementenExtraElementExtraElement[] extraElementen {
            get {
                return this.extraElementenField;
            }
            set {
                this.extraElementenField = value;
                this.RaisePropertyChanged("extraElementen");
            }
        }
        
        [XmlElement("historieMaterieel", Order=58)]
        public NPSNININGbasis[] historieMaterieel {
            get {
                return this.historieMaterieelField;
            }
            set {
                this.historieMaterieelField = value;
                this.RaisePropertyChanged("historieMaterieel");
            }
        }
        
        [XmlElement(Order=59)]
        public NPSNININGbasis historieFormeel {
            get {
                return this.historieFormeelField;
            }
            set {
                this.historieFormeelField = value;
                this.RaisePropertyChanged("historieFormeel");
            }
        }
        
        [XmlElement("inp.heeftAlsEchtgenootPartner", IsNullable=true, Order=60)]
        public NPSNPSHUWbasis[] inpheeftAlsEchtgenootPartner {
            get {
                return this.inpheeftAlsEchtgenootPartnerField;
            }
            set {
                this.inpheeftAlsEchtgenootPartnerField = value;
                this.RaisePropertyChanged("inpheeftAlsEchtgenootPartner");
            }
        }
        
        [XmlElement("inp.heeftAlsKinderen", IsNullable=true, Order=61)]
        public NPSNPSKNDbasis[] inpheeftAlsKinderen {
            get {
                return this.inpheeftAlsKinderenField;
            }
            set {
                this.inpheeftAlsKinderenField = value;
                this.RaisePropertyChanged("inpheeftAlsKinderen");
            }
        }
        
        [XmlElement("inp.heeftAlsOuders", IsNullable=true, Order=62)]
        public NPSNPSOUDbasis[] inpheeftAlsOuders {
            get {
                return this.inpheeftAlsOudersField;
            }
            set {
                this.inpheeftAlsOudersField = value;
                this.RaisePropertyChanged("inpheeftAlsOuders");
            }
        }
        
        [XmlElement("inp.heeftAlsNationaliteit", IsNullable=true, Order=63)]
        public NPSNATbasis[] inpheeftAlsNationaliteit {
            get {
                return this.inpheeftAlsNationaliteitField;
            }
            set {
                this.inpheeftAlsNationaliteitField = value;
                this.RaisePropertyChanged("inpheeftAlsNationaliteit");
            }
        }
        
        [XmlElement("ing.isHouderVan", IsNullable=true, Order=64)]
        public NPSRSDHDRbasis[] ingisHouderVan {
            get {
                return this.ingisHouderVanField;
            }
            set {
                this.ingisHouderVanField = value;
                this.RaisePropertyChanged("ingisHouderVan");
            }
        }
        
        [XmlElement("ing.isBijgeschrevenOp", IsNullable=true, Order=65)]
        public NPSRSDBIJbasis[] ingisBijgeschrevenOp {
            get {
                return this.ingisBijgeschrevenOpField;
            }
            set {
                this.ingisBijgeschrevenOpField = value;
                this.RaisePropertyChanged("ingisBijgeschrevenOp");
            }
        }
        
        [XmlElement("rps.isEigenaarVan", IsNullable=true, Order=66)]
        public NPSMACbasis[] rpsisEigenaarVan {
            get {
                return this.rpsisEigenaarVanField;
            }
            set {
                this.rpsisEigenaarVanField = value;
                this.RaisePropertyChanged("rpsisEigenaarVan");
            }
        }
        
        [XmlAttribute(Form=XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string entiteittype {
            get {
                return this.entiteittypeField;
            }
            set {
                this.entiteittypeField = value;
                this.RaisePropertyChanged("entiteittype");
            }
        }
        
        [XmlAttribute(Form=XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelVerzendend {
            get {
                return this.sleutelVerzendendField;
            }
            set {
                this.sleutelVerzendendField = value;
                this.RaisePropertyChanged("sleutelVerzendend");
            }
        }
        
        [XmlAttribute(Form=XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelOntvangend {
            get {
                return this.sleutelOntvangendField;
            }
            set {
                this.sleutelOntvangendField = value;
                this.RaisePropertyChanged("sleutelOntvangend");
            }
        }
        
        [XmlAttribute(Form=XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelGegevensbeheer {
            get {
                return this.sleutelGegevensbeheerField;
            }
            set {
                this.sleutelGegevensbeheerField = value;
                this.RaisePropertyChanged("sleutelGegevensbeheer");
            }
        }
        
        [XmlAttribute(Form=XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelSynchronisatie {
            get {
                return this.sleutelSynchronisatieField;
            }
            set {
                this.sleutelSynchronisatieField = value;
                this.RaisePropertyChanged("sleutelSynchronisatie");
            }
        }
        
        [XmlAttribute(Form=XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
                this.RaisePropertyChanged("noValue");
            }
        }
        
        [XmlIgnore()]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
                this.RaisePropertyChanged("noValueSpecified");
            }
        }
        
        [XmlAttribute(Form=XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public OEHMDWVRAbasisScope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
                this.RaisePropertyChanged("scope");
            }
        }
        
        [XmlIgnore()]
        public bool scopeSpecified {
            get {
                return this.scopeFieldSpecified;
            }
            set {
                this.scopeFieldSpecified = value;
                this.RaisePropertyChanged("scopeSpecified");
            }
        }
        
        [XmlAttribute(Form=XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Verwerkingssoort verwerkingssoort {
            get {
                return this.verwerkingssoortField;
            }
            set {
                this.verwerkingssoortField = value;
                this.RaisePropertyChanged("verwerkingssoort");
            }
        }
        
        [XmlIgnore()]
        public bool verwerkingssoortSpecified {
            get {
                return this.verwerkingssoortFieldSpecified;
            }
            set {
                this.verwerkingssoortFieldSpecified = value;
                this.RaisePropertyChanged("verwerkingssoortSpecified");
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
