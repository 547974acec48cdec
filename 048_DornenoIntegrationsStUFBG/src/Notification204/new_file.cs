namespace Dorneno.Integrations.StUF.BG.Notification204 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PRSPRSHUWrelRedenOntbinding {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private string valueField;
        
        public PRSPRSHUWrelRedenOntbinding() {
            this.exactField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PRSkennisgevingPRSPRSKND : PRSPRSKNDrel {
        
        private PRSkerngegevens pRSField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public PRSkerngegevens PRS {
            get {
                return this.pRSField;
            }
            set {
                this.pRSField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PRSPRSKND-rel", Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PRSPRSKNDrel {
        
        private DatumMetIndicator ingangsdatumField;
        
        private DatumMetIndicator einddatumField;
        
        private TijdvakRelatie tijdvakRelatieField;
        
        private TijdvakGeldigheid tijdvakGeldigheidField;
        
        private ArrayOfExtraElementenExtraElementExtraElement[] extraElementenField;
        
        private string soortEntiteitField;
        
        private string sleutelVerzendendField;
        
        private string sleutelOntvangendField;
        
        private string sleutelGegevensbeheerField;
        
        private Verwerkingssoort verwerkingssoortField;
        
        private bool verwerkingssoortFieldSpecified;
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DatumMetIndicator ingangsdatum {
            get {
                return this.ingangsdatumField;
            }
            set {
                this.ingangsdatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DatumMetIndicator einddatum {
            get {
                return this.einddatumField;
            }
            set {
                this.einddatumField = value;
            }
        }
        
        public TijdvakRelatie tijdvakRelatie {
            get {
                return this.tijdvakRelatieField;
            }
            set {
                this.tijdvakRelatieField = value;
            }
        }
        
        public TijdvakGeldigheid tijdvakGeldigheid {
            get {
                return this.tijdvakGeldigheidField;
            }
            set {
                this.tijdvakGeldigheidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement", Namespace="http://www.egem.nl/StUF/StUF0204")]
        public ArrayOfExtraElementenExtraElementExtraElement[] extraElementen {
            get {
                return this.extraElementenField;
            }
            set {
                this.extraElementenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string soortEntiteit {
            get {
                return this.soortEntiteitField;
            }
            set {
                this.soortEntiteitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
        public string sleutelVerzendend {
            get {
                return this.sleutelVerzendendField;
            }
            set {
                this.sleutelVerzendendField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
        public string sleutelOntvangend {
            get {
                return this.sleutelOntvangendField;
            }
            set {
                this.sleutelOntvangendField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
        public string sleutelGegevensbeheer {
            get {
                return this.sleutelGegevensbeheerField;
            }
            set {
                this.sleutelGegevensbeheerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PRSkennisgevingPRSPRSOUD : PRSPRSKNDrel {
        
        private PRSkerngegevens pRSField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public PRSkerngegevens PRS {
            get {
                return this.pRSField;
            }
            set {
                this.pRSField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PRSantwoord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PRSvraag))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PRSkennisgeving))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PRS-fund", Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PRSfund {
        
        private PRSfundAnummer anummerField;
        
        private PRSfundBsnnummer bsnnummerField;
        
        private PRSfundVoornamen voornamenField;
        
        private PRSfundVoorletters voorlettersField;
        
        private PRSfundVoorvoegselGeslachtsnaam voorvoegselGeslachtsnaamField;
        
        private PRSfundGeslachtsnaam geslachtsnaamField;
        
        private PRSfundGeboortedatum geboortedatumField;
        
        private PRSfundGeboorteplaats geboorteplaatsField;
        
        private PRSfundCodeGeboorteland codeGeboortelandField;
        
        private PRSfundGeslachtsaanduiding geslachtsaanduidingField;
        
        private DatumMetIndicator datumOverlijdenField;
        
        private PRSfundPlaatsOverlijden plaatsOverlijdenField;
        
        private PRSfundCodeLandOverlijden codeLandOverlijdenField;
        
        private PRSfundIndicatieGeheim indicatieGeheimField;
        
        private PRSfundAcademischeTitel[] academischeTitelField;
        
        private PRSfundAdellijkeTitelPredikaat adellijkeTitelPredikaatField;
        
        private PRSfundCodeGemeenteVanInschrijving codeGemeenteVanInschrijvingField;
        
        private DatumMetIndicator datumInschrijvingGemeenteField;
        
        private DatumMetIndicator datumOpschortingBijhoudingField;
        
        private PRSfundOmschrijvingRedenOpschortingBijhouding omschrijvingRedenOpschortingBijhoudingField;
        
        private PRSfundCodeLandEmigratie codeLandEmigratieField;
        
        private DatumMetIndicator datumVertrekUitNederlandField;
        
        private PRSfundCodeLandImmigratie codeLandImmigratieField;
        
        private DatumMetIndicator datumVestigingInNederlandField;
        
        private PRSfundIndicatieGezagMinderjarige indicatieGezagMinderjarigeField;
        
        private PRSfundIndicatieCuratelestelling indicatieCuratelestellingField;
        
        private PRSfundVerblijfstitel verblijfstitelField;
        
        private PRSfundDatumVerkrijgingVerblijfstitel datumVerkrijgingVerblijfstitelField;
        
        private PRSfundDatumVerliesVerblijfstitel datumVerliesVerblijfstitelField;
        
        private PRSfundAanduidingBijzonderNederlanderschap aanduidingBijzonderNederlanderschapField;
        
        private PRSfundBurgerlijkeStaat burgerlijkeStaatField;
        
        private PRSfundAanduidingNaamgebruik aanduidingNaamgebruikField;
        
        private PRSfundBankgiroRekeningnummer[] bankgiroRekeningnummerField;
        
        private PRSfundSubjectnrAKR[] subjectnrAKRField;
        
        private PRSfundEmailAdres[] emailAdresField;
        
        private PRSfundTelefoonnummer[] telefoonnummerField;
        
        private PRSfundFaxnummer[] faxnummerField;
        
        private TijdvakGeldigheid tijdvakGeldigheidField;
        
        private ArrayOfExtraElementenExtraElementExtraElement[] extraElementenField;
        
        private string soortEntiteitField;
        
        private string sleutelVerzendendField;
        
        private string sleutelOntvangendField;
        
        private string sleutelGegevensbeheerField;
        
        private Verwerkingssoort verwerkingssoortField;
        
        private bool verwerkingssoortFieldSpecified;
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute("a-nummer", IsNullable=false)]
        public PRSfundAnummer anummer {
            get {
                return this.anummerField;
            }
            set {
                this.anummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("bsn-nummer", IsNullable=true)]
        public PRSfundBsnnummer bsnnummer {
            get {
                return this.bsnnummerField;
            }
            set {
                this.bsnnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public PRSfundVoornamen voornamen {
            get {
                return this.voornamenField;
            }
            set {
                this.voornamenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public PRSfundVoorletters voorletters {
            get {
                return this.voorlettersField;
            }
            set {
                this.voorlettersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public PRSfundVoorvoegselGeslachtsnaam voorvoegselGeslachtsnaam {
            get {
                return this.voorvoegselGeslachtsnaamField;
            }
            set {
                this.voorvoegselGeslachtsnaamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public PRSfundGeslachtsnaam geslachtsnaam {
            get {
                return this.geslachtsnaamField;
            }
            set {
                this.geslachtsnaamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public PRSfundGeboortedatum geboortedatum {
            get {
                return this.geboortedatumField;
            }
            set {
                this.geboortedatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public PRSfundGeboorteplaats geboorteplaats {
            get {
                return this.geboorteplaatsField;
            }
            set {
                this.geboorteplaatsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public PRSfundCodeGeboorteland codeGeboorteland {
            get {
                return this.codeGeboortelandField;
            }
            set {
                this.codeGeboortelandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public PRSfundGeslachtsaanduiding geslachtsaanduiding {
            get {
                return this.geslachtsaanduidingField;
            }
            set {
                this.geslachtsaanduidingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public DatumMetIndicator datumOverlijden {
            get {
                return this.datumOverlijdenField;
            }
            set {
                this.datumOverlijdenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public PRSfundPlaatsOverlijden plaatsOverlijden {
            get {
                return this.plaatsOverlijdenField;
            }
            set {
                this.plaatsOverlijdenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public PRSfundCodeLandOverlijden codeLandOverlijden {
            get {
                return this.codeLandOverlijdenField;
            }
            set {
                this.codeLandOverlijdenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public PRSfundIndicatieGeheim indicatieGeheim {
            get {
                return this.indicatieGeheimField;
            }
            set {
                this.indicatieGeheimField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("academischeTitel", IsNullable=false)]
        public PRSfundAcademischeTitel[] academischeTitel {
            get {
                return this.academischeTitelField;
            }
            set {
                this.academischeTitelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public PRSfundAdellijkeTitelPredikaat adellijkeTitelPredikaat {
            get {
                return this.adellijkeTitelPredikaatField;
            }
            set {
                this.adellijkeTitelPredikaatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public PRSfundCodeGemeenteVanInschrijving codeGemeenteVanInschrijving {
            get {
                return this.codeGemeenteVanInschrijvingField;
            }
            set {
                this.codeGemeenteVanInschrijvingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public DatumMetIndicator datumInschrijvingGemeente {
            get {
                return this.datumInschrijvingGemeenteField;
            }
            set {
                this.datumInschrijvingGemeenteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public DatumMetIndicator datumOpschortingBijhouding {
            get {
                return this.datumOpschortingBijhoudingField;
            }
            set {
                this.datumOpschortingBijhoudingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public PRSfundOmschrijvingRedenOpschortingBijhouding omschrijvingRedenOpschortingBijhouding {
            get {
                return this.omschrijvingRedenOpschortingBijhoudingField;
            }
            set {
                this.omschrijvingRedenOpschortingBijhoudingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public PRSfundCodeLandEmigratie codeLandEmigratie {
            get {
                return this.codeLandEmigratieField;
            }
            set {
                this.codeLandEmigratieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public DatumMetIndicator datumVertrekUitNederland {
            get {
                return this.datumVertrekUitNederlandField;
            }
            set {
                this.datumVertrekUitNederlandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public PRSfundCodeLandImmigratie codeLandImmigratie {
            get {
                return this.codeLandImmigratieField;
            }
            set {
                this.codeLandImmigratieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public DatumMetIndicator datumVestigingInNederland {
            get {
                return this.datumVestigingInNederlandField;
            }
            set {
                this.datumVestigingInNederlandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public PRSfundIndicatieGezagMinderjarige indicatieGezagMinderjarige {
            get {
                return this.indicatieGezagMinderjarigeField;
            }
            set {
                this.indicatieGezagMinderjarigeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public PRSfundIndicatieCuratelestelling indicatieCuratelestelling {
            get {
                return this.indicatieCuratelestellingField;
            }
            set {
                this.indicatieCuratelestellingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public PRSfundVerblijfstitel verblijfstitel {
            get {
                return this.verblijfstitelField;
            }
            set {
                this.verblijfstitelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public PRSfundDatumVerkrijgingVerblijfstitel datumVerkrijgingVerblijfstitel {
            get {
                return this.datumVerkrijgingVerblijfstitelField;
            }
            set {
                this.datumVerkrijgingVerblijfstitelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public PRSfundDatumVerliesVerblijfstitel datumVerliesVerblijfstitel {
            get {
                return this.datumVerliesVerblijfstitelField;
            }
            set {
                this.datumVerliesVerblijfstitelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public PRSfundAanduidingBijzonderNederlanderschap aanduidingBijzonderNederlanderschap {
            get {
                return this.aanduidingBijzonderNederlanderschapField;
            }
            set {
                this.aanduidingBijzonderNederlanderschapField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public PRSfundBurgerlijkeStaat burgerlijkeStaat {
            get {
                return this.burgerlijkeStaatField;
            }
            set {
                this.burgerlijkeStaatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public PRSfundAanduidingNaamgebruik aanduidingNaamgebruik {
            get {
                return this.aanduidingNaamgebruikField;
            }
            set {
                this.aanduidingNaamgebruikField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("bankgiroRekeningnummer", IsNullable=false)]
        public PRSfundBankgiroRekeningnummer[] bankgiroRekeningnummer {
            get {
                return this.bankgiroRekeningnummerField;
            }
            set {
                this.bankgiroRekeningnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("subjectnrAKR", IsNullable=true)]
        public PRSfundSubjectnrAKR[] subjectnrAKR {
            get {
                return this.subjectnrAKRField;
            }
            set {
                this.subjectnrAKRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("e-mailAdres", IsNullable=true)]
        public PRSfundEmailAdres[] emailAdres {
            get {
                return this.emailAdresField;
            }
            set {
                this.emailAdresField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("telefoonnummer", IsNullable=true)]
        public PRSfundTelefoonnummer[] telefoonnummer {
            get {
                return this.telefoonnummerField;
            }
            set {
                this.telefoonnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("faxnummer", IsNullable=true)]
        public PRSfundFaxnummer[] faxnummer {
            get {
                return this.faxnummerField;
            }
            set {
                this.faxnummerField = value;
            }
        }
        
        public TijdvakGeldigheid tijdvakGeldigheid {
            get {
                return this.tijdvakGeldigheidField;
            }
            set {
                this.tijdvakGeldigheidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement", Namespace="http://www.egem.nl/StUF/StUF0204")]
        public ArrayOfExtraElementenExtraElementExtraElement[] extraElementen {
            get {
                return this.extraElementenField;
            }
            set {
                this.extraElementenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string soortEntiteit {
            get {
                return this.soortEntiteitField;
            }
            set {
                this.soortEntiteitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
        public string sleutelVerzendend {
            get {
                return this.sleutelVerzendendField;
            }
            set {
                this.sleutelVerzendendField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
        public string sleutelOntvangend {
            get {
                return this.sleutelOntvangendField;
            }
            set {
                this.sleutelOntvangendField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
        public string sleutelGegevensbeheer {
            get {
                return this.sleutelGegevensbeheerField;
            }
            set {
                this.sleutelGegevensbeheerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PRSfundAnummer {
        
        private bool kerngegevenField;
        
        private bool kerngegevenFieldSpecified;
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private string valueField;
        
        public PRSfundAnummer() {
            this.exactField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
        public string xsiNil {
            get {
                if ((this.noValueSpecified == true)) {
                    return "true";
                }
                else {
                    return null;
                }
            }
            set {
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool kerngegeven {
            get {
                return this.kerngegevenField;
            }
            set {
                this.kerngegevenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kerngegevenSpecified {
            get {
                return this.kerngegevenFieldSpecified;
            }
            set {
                this.kerngegevenFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PRSfundBsnnummer {
        
        private bool kerngegevenField;
        
        private bool kerngegevenFieldSpecified;
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private string valueField;
        
        public PRSfundBsnnummer() {
            this.exactField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool kerngegeven {
            get {
                return this.kerngegevenField;
            }
            set {
                this.kerngegevenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kerngegevenSpecified {
            get {
                return this.kerngegevenFieldSpecified;
            }
            set {
                this.kerngegevenFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PRSfundVoornamen {
        
        private string kerngegevenField;
        
        private string gegevengroepField;
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private string valueField;
        
        public PRSfundVoornamen() {
            this.exactField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
        public string xsiNil {
            get {
                if ((this.noValueSpecified == true)) {
                    return "true";
                }
                else {
                    return null;
                }
            }
            set {
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string kerngegeven {
            get {
                return this.kerngegevenField;
            }
            set {
                this.kerngegevenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string gegevengroep {
            get {
                return this.gegevengroepField;
            }
            set {
                this.gegevengroepField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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
