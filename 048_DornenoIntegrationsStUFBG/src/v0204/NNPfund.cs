namespace Dorneno.Integrations.StUF.BG.v0204 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NNPantwoord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NNPvraag))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NNPkennisgeving))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="NNP-fund", Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public class NNPfund {
        
        private NNPfundSofinummer sofinummerField;
        
        private NNPfundAanvullingSoFinummer aanvullingSoFinummerField;
        
        private NNPfundHandelsnaam handelsnaamField;
        
        private NNPfundStatutaireNaamVennootschapsnaam statutaireNaamVennootschapsnaamField;
        
        private NNPfundZaaknaam zaaknaamField;
        
        private NNPfundDatumOprichtingNietNatuurlijkPersoon datumOprichtingNietNatuurlijkPersoonField;
        
        private DatumMetIndicator datumEindeNietNatuurlijkPersoonField;
        
        private DatumMetIndicator datumOntbindingNietNatuurlijkPersoonField;
        
        private NNPfundSoortNietNatuurlijkPersoon soortNietNatuurlijkPersoonField;
        
        private NNPfundHandelsRegisternummer handelsRegisternummerField;
        
        private NNPfundHoofdActiviteit hoofdActiviteitField;
        
        private NNPfundNevenActiviteit nevenActiviteitField;
        
        private NNPfundIndicatieFaillisement indicatieFaillisementField;
        
        private NNPfundIndicatieHoofdVestiging indicatieHoofdVestigingField;
        
        private NNPfundIndicatieSurseanceVanBetaling indicatieSurseanceVanBetalingField;
        
        private NNPfundRechtsvorm rechtsvormField;
        
        private NNPfundSubjectnrAKR[] subjectnrAKRField;
        
        private NNPfundAantalWerkzameMannenFullTime aantalWerkzameMannenFullTimeField;
        
        private NNPfundAantalWerkzameMannenPartTime aantalWerkzameMannenPartTimeField;
        
        private NNPfundAantalWerkzameVrouwenFullTime aantalWerkzameVrouwenFullTimeField;
        
        private NNPfundAantalWerkzameVrouwenPartTime aantalWerkzameVrouwenPartTimeField;
        
        private NNPfundBankgiroRekeningnummer[] bankgiroRekeningnummerField;
        
        private NNPfundEmailAdres[] emailAdresField;
        
        private NNPfundFaxnummer[] faxnummerField;
        
        private NNPfundTelefoonnummer[] telefoonnummerField;
        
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
        
        public NNPfund() {
            this.soortEntiteitField = "F";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sofi-nummer", Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public NNPfundSofinummer sofinummer {
            get {
                return this.sofinummerField;
            }
            set {
                this.sofinummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("aanvullingSoFi-nummer", Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public NNPfundAanvullingSoFinummer aanvullingSoFinummer {
            get {
                return this.aanvullingSoFinummerField;
            }
            set {
                this.aanvullingSoFinummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public NNPfundHandelsnaam handelsnaam {
            get {
                return this.handelsnaamField;
            }
            set {
                this.handelsnaamField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public NNPfundStatutaireNaamVennootschapsnaam statutaireNaamVennootschapsnaam {
            get {
                return this.statutaireNaamVennootschapsnaamField;
            }
            set {
                this.statutaireNaamVennootschapsnaamField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public NNPfundZaaknaam zaaknaam {
            get {
                return this.zaaknaamField;
            }
            set {
                this.zaaknaamField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public NNPfundDatumOprichtingNietNatuurlijkPersoon datumOprichtingNietNatuurlijkPersoon {
            get {
                return this.datumOprichtingNietNatuurlijkPersoonField;
            }
            set {
                this.datumOprichtingNietNatuurlijkPersoonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public DatumMetIndicator datumEindeNietNatuurlijkPersoon {
            get {
                return this.datumEindeNietNatuurlijkPersoonField;
            }
            set {
                this.datumEindeNietNatuurlijkPersoonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public DatumMetIndicator datumOntbindingNietNatuurlijkPersoon {
            get {
                return this.datumOntbindingNietNatuurlijkPersoonField;
            }
            set {
                this.datumOntbindingNietNatuurlijkPersoonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public NNPfundSoortNietNatuurlijkPersoon soortNietNatuurlijkPersoon {
            get {
                return this.soortNietNatuurlijkPersoonField;
            }
            set {
                this.soortNietNatuurlijkPersoonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public NNPfundHandelsRegisternummer handelsRegisternummer {
            get {
                return this.handelsRegisternummerField;
            }
            set {
                this.handelsRegisternummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public NNPfundHoofdActiviteit hoofdActiviteit {
            get {
                return this.hoofdActiviteitField;
            }
            set {
                this.hoofdActiviteitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public NNPfundNevenActiviteit nevenActiviteit {
            get {
                return this.nevenActiviteitField;
            }
            set {
                this.nevenActiviteitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public NNPfundIndicatieFaillisement indicatieFaillisement {
            get {
                return this.indicatieFaillisementField;
            }
            set {
                this.indicatieFaillisementField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public NNPfundIndicatieHoofdVestiging indicatieHoofdVestiging {
            get {
                return this.indicatieHoofdVestigingField;
            }
            set {
                this.indicatieHoofdVestigingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public NNPfundIndicatieSurseanceVanBetaling indicatieSurseanceVanBetaling {
            get {
                return this.indicatieSurseanceVanBetalingField;
            }
            set {
                this.indicatieSurseanceVanBetalingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public NNPfundRechtsvorm rechtsvorm {
            get {
                return this.rechtsvormField;
            }
            set {
                this.rechtsvormField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("subjectnrAKR", Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public NNPfundSubjectnrAKR[] subjectnrAKR {
            get {
                return this.subjectnrAKRField;
            }
            set {
                this.subjectnrAKRField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public NNPfundAantalWerkzameMannenFullTime aantalWerkzameMannenFullTime {
            get {
                return this.aantalWerkzameMannenFullTimeField;
            }
            set {
                this.aantalWerkzameMannenFullTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public NNPfundAantalWerkzameMannenPartTime aantalWerkzameMannenPartTime {
            get {
                return this.aantalWerkzameMannenPartTimeField;
            }
            set {
                this.aantalWerkzameMannenPartTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public NNPfundAantalWerkzameVrouwenFullTime aantalWerkzameVrouwenFullTime {
            get {
                return this.aantalWerkzameVrouwenFullTimeField;
            }
            set {
                this.aantalWerkzameVrouwenFullTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public NNPfundAantalWerkzameVrouwenPartTime aantalWerkzameVrouwenPartTime {
            get {
                return this.aantalWerkzameVrouwenPartTimeField;
            }
            set {
                this.aantalWerkzameVrouwenPartTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bankgiroRekeningnummer", Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public NNPfundBankgiroRekeningnummer[] bankgiroRekeningnummer {
            get {
                return this.bankgiroRekeningnummerField;
            }
            set {
                this.bankgiroRekeningnummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("e-mailAdres", Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public NNPfundEmailAdres[] emailAdres {
            get {
                return this.emailAdresField;
            }
            set {
                this.emailAdresField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("faxnummer", Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public NNPfundFaxnummer[] faxnummer {
            get {
                return this.faxnummerField;
            }
            set {
                this.faxnummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("telefoonnummer", Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public NNPfundTelefoonnummer[] telefoonnummer {
            get {
                return this.telefoonnummerField;
            }
            set {
                this.telefoonnummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public TijdvakGeldigheid tijdvakGeldigheid {
            get {
                return this.tijdvakGeldigheidField;
            }
            set {
                this.tijdvakGeldigheidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public ExtraElementen extraElementen {
            get {
                return this.extraElementenField;
            }
            set {
                this.extraElementenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string soortEntiteit {
            get {
                return this.soortEntiteitField;
            }
            set {
                this.soortEntiteitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
        public string sleutelVerzendend {
            get {
                return this.sleutelVerzendendField;
            }
            set {
                this.sleutelVerzendendField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
        public string sleutelOntvangend {
            get {
                return this.sleutelOntvangendField;
            }
            set {
                this.sleutelOntvangendField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
        public string sleutelGegevensbeheer {
            get {
                return this.sleutelGegevensbeheerField;
            }
            set {
                this.sleutelGegevensbeheerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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
    }
}
