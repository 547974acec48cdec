namespace Dorneno.Integrations.StUF.BG.v0204
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PRSantwoord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PRSvraag))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PRSkennisgeving))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PRSgerelateerde))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PRS-fund", Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public partial class PRSfund
    {
        
        private Anummere anummerField;
        
        private Bsnnummere bsnnummerField;
        
        private Voornamene voornamenField;
        
        private Voorletterse voorlettersField;
        
        private VoorvoegselGeslachtsnaame voorvoegselGeslachtsnaamField;
        
        private Geslachtsnaame geslachtsnaamField;
        
        private Geboortedatume geboortedatumField;
        
        private Geboorteplaatse geboorteplaatsField;
        
        private CodeGeboortelande codeGeboortelandField;
        
        private Geslachtsaanduidinge geslachtsaanduidingField;
        
        private DatumMetIndicator datumOverlijdenField;
        
        private PRSfundPlaatsOverlijden plaatsOverlijdenField;
        
        private PRSfundCodeLandOverlijden codeLandOverlijdenField;
        
        private PRSfundIndicatieGeheim indicatieGeheimField;
        
        private PRSfundAcademischeTitel[] academischeTitelField;
        
        private AdellijkeTitelPredikaate adellijkeTitelPredikaatField;
        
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
        
        private ExtraElementen extraElementenField;
        
        private string soortEntiteitField;
        
        private string sleutelVerzendendField;
        
        private string sleutelOntvangendField;
        
        private string sleutelGegevensbeheerField;
        
        private Verwerkingssoort verwerkingssoortField;
        
        private bool verwerkingssoortFieldSpecified;
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        public PRSfund()
        {
            this.soortEntiteitField = "F";
        }

        [System.Xml.Serialization.XmlElementAttribute("a-nummer", Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public Anummere anummer
        {
            get
            {
                return this.anummerField;
            }
            set
            {
                this.anummerField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("bsn-nummer", Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public Bsnnummere bsnnummer
        {
            get
            {
                return this.bsnnummerField;
            }
            set
            {
                this.bsnnummerField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public Voornamene voornamen
        {
            get
            {
                return this.voornamenField;
            }
            set
            {
                this.voornamenField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public Voorletterse voorletters
        {
            get
            {
                return this.voorlettersField;
            }
            set
            {
                this.voorlettersField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public VoorvoegselGeslachtsnaame voorvoegselGeslachtsnaam
        {
            get
            {
                return this.voorvoegselGeslachtsnaamField;
            }
            set
            {
                this.voorvoegselGeslachtsnaamField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public Geslachtsnaame geslachtsnaam
        {
            get
            {
                return this.geslachtsnaamField;
            }
            set
            {
                this.geslachtsnaamField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public Geboortedatume geboortedatum
        {
            get
            {
                return this.geboortedatumField;
            }
            set
            {
                this.geboortedatumField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public Geboorteplaatse geboorteplaats
        {
            get
            {
                return this.geboorteplaatsField;
            }
            set
            {
                this.geboorteplaatsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public CodeGeboortelande codeGeboorteland
        {
            get
            {
                return this.codeGeboortelandField;
            }
            set
            {
                this.codeGeboortelandField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public Geslachtsaanduidinge geslachtsaanduiding
        {
            get
            {
                return this.geslachtsaanduidingField;
            }
            set
            {
                this.geslachtsaanduidingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public DatumMetIndicator datumOverlijden
        {
            get
            {
                return this.datumOverlijdenField;
            }
            set
            {
                this.datumOverlijdenField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public PRSfundPlaatsOverlijden plaatsOverlijden
        {
            get
            {
                return this.plaatsOverlijdenField;
            }
            set
            {
                this.plaatsOverlijdenField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public PRSfundCodeLandOverlijden codeLandOverlijden
        {
            get
            {
                return this.codeLandOverlijdenField;
            }
            set
            {
                this.codeLandOverlijdenField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public PRSfundIndicatieGeheim indicatieGeheim
        {
            get
            {
                return this.indicatieGeheimField;
            }
            set
            {
                this.indicatieGeheimField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("academischeTitel", Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public PRSfundAcademischeTitel[] academischeTitel
        {
            get
            {
                return this.academischeTitelField;
            }
            set
            {
                this.academischeTitelField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public AdellijkeTitelPredikaate adellijkeTitelPredikaat
        {
            get
            {
                return this.adellijkeTitelPredikaatField;
            }
            set
            {
                this.adellijkeTitelPredikaatField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public PRSfundCodeGemeenteVanInschrijving codeGemeenteVanInschrijving
        {
            get
            {
                return this.codeGemeenteVanInschrijvingField;
            }
            set
            {
                this.codeGemeenteVanInschrijvingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public DatumMetIndicator datumInschrijvingGemeente
        {
            get
            {
                return this.datumInschrijvingGemeenteField;
            }
            set
            {
                this.datumInschrijvingGemeenteField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public DatumMetIndicator datumOpschortingBijhouding
        {
            get
            {
                return this.datumOpschortingBijhoudingField;
            }
            set
            {
                this.datumOpschortingBijhoudingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public PRSfundOmschrijvingRedenOpschortingBijhouding omschrijvingRedenOpschortingBijhouding
        {
            get
            {
                return this.omschrijvingRedenOpschortingBijhoudingField;
            }
            set
            {
                this.omschrijvingRedenOpschortingBijhoudingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public PRSfundCodeLandEmigratie codeLandEmigratie
        {
            get
            {
                return this.codeLandEmigratieField;
            }
            set
            {
                this.codeLandEmigratieField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public DatumMetIndicator datumVertrekUitNederland
        {
            get
            {
                return this.datumVertrekUitNederlandField;
            }
            set
            {
                this.datumVertrekUitNederlandField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public PRSfundCodeLandImmigratie codeLandImmigratie
        {
            get
            {
                return this.codeLandImmigratieField;
            }
            set
            {
                this.codeLandImmigratieField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public DatumMetIndicator datumVestigingInNederland
        {
            get
            {
                return this.datumVestigingInNederlandField;
            }
            set
            {
                this.datumVestigingInNederlandField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public PRSfundIndicatieGezagMinderjarige indicatieGezagMinderjarige
        {
            get
            {
                return this.indicatieGezagMinderjarigeField;
            }
            set
            {
                this.indicatieGezagMinderjarigeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public PRSfundIndicatieCuratelestelling indicatieCuratelestelling
        {
            get
            {
                return this.indicatieCuratelestellingField;
            }
            set
            {
                this.indicatieCuratelestellingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public PRSfundVerblijfstitel verblijfstitel
        {
            get
            {
                return this.verblijfstitelField;
            }
            set
            {
                this.verblijfstitelField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public PRSfundDatumVerkrijgingVerblijfstitel datumVerkrijgingVerblijfstitel
        {
            get
            {
                return this.datumVerkrijgingVerblijfstitelField;
            }
            set
            {
                this.datumVerkrijgingVerblijfstitelField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public PRSfundDatumVerliesVerblijfstitel datumVerliesVerblijfstitel
        {
            get
            {
                return this.datumVerliesVerblijfstitelField;
            }
            set
            {
                this.datumVerliesVerblijfstitelField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public PRSfundAanduidingBijzonderNederlanderschap aanduidingBijzonderNederlanderschap
        {
            get
            {
                return this.aanduidingBijzonderNederlanderschapField;
            }
            set
            {
                this.aanduidingBijzonderNederlanderschapField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public PRSfundBurgerlijkeStaat burgerlijkeStaat
        {
            get
            {
                return this.burgerlijkeStaatField;
            }
            set
            {
                this.burgerlijkeStaatField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public PRSfundAanduidingNaamgebruik aanduidingNaamgebruik
        {
            get
            {
                return this.aanduidingNaamgebruikField;
            }
            set
            {
                this.aanduidingNaamgebruikField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("bankgiroRekeningnummer", Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public PRSfundBankgiroRekeningnummer[] bankgiroRekeningnummer
        {
            get
            {
                return this.bankgiroRekeningnummerField;
            }
            set
            {
                this.bankgiroRekeningnummerField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("subjectnrAKR", Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public PRSfundSubjectnrAKR[] subjectnrAKR
        {
            get
            {
                return this.subjectnrAKRField;
            }
            set
            {
                this.subjectnrAKRField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("e-mailAdres", Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public PRSfundEmailAdres[] emailAdres
        {
            get
            {
                return this.emailAdresField;
            }
            set
            {
                this.emailAdresField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("telefoonnummer", Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public PRSfundTelefoonnummer[] telefoonnummer
        {
            get
            {
                return this.telefoonnummerField;
            }
            set
            {
                this.telefoonnummerField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("faxnummer", Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public PRSfundFaxnummer[] faxnummer
        {
            get
            {
                return this.faxnummerField;
            }
            set
            {
                this.faxnummerField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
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

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public ExtraElementen extraElementen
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

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string soortEntiteit
        {
            get
            {
                return this.soortEntiteitField;
            }
            set
            {
                this.soortEntiteitField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="A-nummer-e", Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public partial class Anummere
    {
        
        private bool kerngegevenField;
        
        private bool kerngegevenFieldSpecified;
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private string valueField;
        
        public Anummere()
        {
            this.kerngegevenField = true;
            this.exactField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
        public string xsiNil
        {
            get
            {
                if ((this.noValueSpecified == true))
                {
                    return "true";
                }
                else
                {
                    return null;
                }
            }
            set
            {
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool kerngegeven
        {
            get
            {
                return this.kerngegevenField;
            }
            set
            {
                this.kerngegevenField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kerngegevenSpecified
        {
            get
            {
                return this.kerngegevenFieldSpecified;
            }
            set
            {
                this.kerngegevenFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool exact
        {
            get
            {
                return this.exactField;
            }
            set
            {
                this.exactField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exactSpecified
        {
            get
            {
                return this.exactFieldSpecified;
            }
            set
            {
                this.exactFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute(DataType="nonNegativeInteger")]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Bsn-nummer-e", Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public partial class Bsnnummere
    {
        
        private bool kerngegevenField;
        
        private bool kerngegevenFieldSpecified;
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private string valueField;
        
        public Bsnnummere()
        {
            this.kerngegevenField = true;
            this.exactField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
        public string xsiNil
        {
            get
            {
                if ((this.noValueSpecified == true))
                {
                    return "true";
                }
                else
                {
                    return null;
                }
            }
            set
            {
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool kerngegeven
        {
            get
            {
                return this.kerngegevenField;
            }
            set
            {
                this.kerngegevenField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kerngegevenSpecified
        {
            get
            {
                return this.kerngegevenFieldSpecified;
            }
            set
            {
                this.kerngegevenFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool exact
        {
            get
            {
                return this.exactField;
            }
            set
            {
                this.exactField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exactSpecified
        {
            get
            {
                return this.exactFieldSpecified;
            }
            set
            {
                this.exactFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute(DataType="nonNegativeInteger")]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Voornamen-e", Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public partial class Voornamene
    {
        
        private string kerngegevenField;
        
        private string gegevengroepField;
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private string valueField;
        
        public Voornamene()
        {
            this.kerngegevenField = "true";
            this.gegevengroepField = "PRS1";
            this.exactField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
        public string xsiNil
        {
            get
            {
                if ((this.noValueSpecified == true))
                {
                    return "true";
                }
                else
                {
                    return null;
                }
            }
            set
            {
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string kerngegeven
        {
            get
            {
                return this.kerngegevenField;
            }
            set
            {
                this.kerngegevenField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string gegevengroep
        {
            get
            {
                return this.gegevengroepField;
            }
            set
            {
                this.gegevengroepField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool exact
        {
            get
            {
                return this.exactField;
            }
            set
            {
                this.exactField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exactSpecified
        {
            get
            {
                return this.exactFieldSpecified;
            }
            set
            {
                this.exactFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Voorletters-e", Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public partial class Voorletterse
    {
        
        private bool kerngegevenField;
        
        private bool kerngegevenFieldSpecified;
        
        private string gegevengroepField;
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private string valueField;
        
        public Voorletterse()
        {
            this.kerngegevenField = true;
            this.gegevengroepField = "PRS1";
            this.exactField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
        public string xsiNil
        {
            get
            {
                if ((this.noValueSpecified == true))
                {
                    return "true";
                }
                else
                {
                    return null;
                }
            }
            set
            {
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool kerngegeven
        {
            get
            {
                return this.kerngegevenField;
            }
            set
            {
                this.kerngegevenField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kerngegevenSpecified
        {
            get
            {
                return this.kerngegevenFieldSpecified;
            }
            set
            {
                this.kerngegevenFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string gegevengroep
        {
            get
            {
                return this.gegevengroepField;
            }
            set
            {
                this.gegevengroepField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool exact
        {
            get
            {
                return this.exactField;
            }
            set
            {
                this.exactField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exactSpecified
        {
            get
            {
                return this.exactFieldSpecified;
            }
            set
            {
                this.exactFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }
}
