namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    [System.Serializable()]
    public class MWOBGWaterpeilwijzigen {
        private XXXOmschrijving100e welkePeilWijzigingField;
        
        private OmvangWaardeWaterbeheergebied welkePeilWijziging_gewenstePeilverhogingField;
        
        private OmvangWaardeWaterbeheergebied welkePeilWijziging_gewenstePeilverlagingField;
        
        private Datume beginDatumGewenstePeilAfwijkingField;
        
        private Datume eindDatumGewenstePeilAfwijkingField;
        
        private XXXOmschrijving20e peilRegulerendeWerkenField;
        
        private AanvraagTijdWaardeDataType peilRegulerendeWerken_pompCapaciteitField;
        
        private XXXOmschrijving150e peilRegulerendeWerken_peilRegulerendeWerken_otherField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving100e welkePeilWijziging {
            get {
                return this.welkePeilWijzigingField;
            }
            set {
                this.welkePeilWijzigingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public OmvangWaardeWaterbeheergebied welkePeilWijziging_gewenstePeilverhoging {
            get {
                return this.welkePeilWijziging_gewenstePeilverhogingField;
            }
            set {
                this.welkePeilWijziging_gewenstePeilverhogingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public OmvangWaardeWaterbeheergebied welkePeilWijziging_gewenstePeilverlaging {
            get {
                return this.welkePeilWijziging_gewenstePeilverlagingField;
            }
            set {
                this.welkePeilWijziging_gewenstePeilverlagingField = value;
            }
        }
        
        /// <remarks/>
        public Datume beginDatumGewenstePeilAfwijking {
            get {
                return this.beginDatumGewenstePeilAfwijkingField;
            }
            set {
                this.beginDatumGewenstePeilAfwijkingField = value;
            }
        }
        
        /// <remarks/>
        public Datume eindDatumGewenstePeilAfwijking {
            get {
                return this.eindDatumGewenstePeilAfwijkingField;
            }
            set {
                this.eindDatumGewenstePeilAfwijkingField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e peilRegulerendeWerken {
            get {
                return this.peilRegulerendeWerkenField;
            }
            set {
                this.peilRegulerendeWerkenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagTijdWaardeDataType peilRegulerendeWerken_pompCapaciteit {
            get {
                return this.peilRegulerendeWerken_pompCapaciteitField;
            }
            set {
                this.peilRegulerendeWerken_pompCapaciteitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e peilRegulerendeWerken_peilRegulerendeWerken_other {
            get {
                return this.peilRegulerendeWerken_peilRegulerendeWerken_otherField;
            }
            set {
                this.peilRegulerendeWerken_peilRegulerendeWerken_otherField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    [System.Serializable()]
    public class OmvangWaardeWaterbeheergebied {
        private XXXOmschrijving50e eenheidField;
        
        private XXXOmschrijving20e waardeField;
        
        private XXXOmschrijving750e waardeTypeField;
        
        /// <remarks/>
        public XXXOmschrijving50e eenheid {
            get {
                return this.eenheidField;
            }
            set {
                this.eenheidField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e waarde {
            get {
                return this.waardeField;
            }
            set {
                this.waardeField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving750e waardeType {
            get {
                return this.waardeTypeField;
            }
            set {
                this.waardeTypeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    [System.Serializable()]
    public class StoffenInEenOppervlaktewaterlichaamBrengenGrp {
        
        private SIEOBAlgemeen sIEOBAlgemeenField;
        
        private SIEOBPreventieVeiligheidRiolering sIEOBPreventieVeiligheidRioleringField;
        
        private SIEOBBedrijfsomstandighedenenmeting sIEOBBedrijfsomstandighedenenmetingField;
        
        private SIEOBMaatregelenenonderzoeken sIEOBMaatregelenenonderzoekenField;
        
        private SIEOBOntwikkelen sIEOBOntwikkelenField;
        
        private SIEOBOverzichtafvalwaterstromen[] sIEOBOverzichtafvalwaterstromenField;
        
        private SIEOBOverzichtinstallaties[] sIEOBOverzichtinstallatiesField;
        
        private SIEOBOverzichtverontreinigendestoffeninhettelozenafvalwater[] sIEOBOverzichtverontreinigendestoffeninhettelozenafvalwaterField;
        
        private SIEOBOverzichtzuiveringtechnischevoorzieningen[] sIEOBOverzichtzuiveringtechnischevoorzieningenField;
        
        /// <remarks/>
        public SIEOBAlgemeen SIEOBAlgemeen {
            get {
                return this.sIEOBAlgemeenField;
            }
            set {
                this.sIEOBAlgemeenField = value;
            }
        }
        
        /// <remarks/>
        public SIEOBPreventieVeiligheidRiolering SIEOBPreventieVeiligheidRiolering {
            get {
                return this.sIEOBPreventieVeiligheidRioleringField;
            }
            set {
                this.sIEOBPreventieVeiligheidRioleringField = value;
            }
        }
        
        /// <remarks/>
        public SIEOBBedrijfsomstandighedenenmeting SIEOBBedrijfsomstandighedenenmeting {
            get {
                return this.sIEOBBedrijfsomstandighedenenmetingField;
            }
            set {
                this.sIEOBBedrijfsomstandighedenenmetingField = value;
            }
        }
        
        /// <remarks/>
        public SIEOBMaatregelenenonderzoeken SIEOBMaatregelenenonderzoeken {
            get {
                return this.sIEOBMaatregelenenonderzoekenField;
            }
            set {
                this.sIEOBMaatregelenenonderzoekenField = value;
            }
        }
        
        /// <remarks/>
        public SIEOBOntwikkelen SIEOBOntwikkelen {
            get {
                return this.sIEOBOntwikkelenField;
            }
            set {
                this.sIEOBOntwikkelenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SIEOBOverzichtafvalwaterstromen")]
        public SIEOBOverzichtafvalwaterstromen[] SIEOBOverzichtafvalwaterstromen {
            get {
                return this.sIEOBOverzichtafvalwaterstromenField;
            }
            set {
                this.sIEOBOverzichtafvalwaterstromenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SIEOBOverzichtinstallaties")]
        public SIEOBOverzichtinstallaties[] SIEOBOverzichtinstallaties {
            get {
                return this.sIEOBOverzichtinstallatiesField;
            }
            set {
                this.sIEOBOverzichtinstallatiesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SIEOBOverzichtverontreinigendestoffeninhettelozenafvalwater")]
        public SIEOBOverzichtverontreinigendestoffeninhettelozenafvalwater[] SIEOBOverzichtverontreinigendestoffeninhettelozenafvalwater {
            get {
                return this.sIEOBOverzichtverontreinigendestoffeninhettelozenafvalwaterField;
            }
            set {
                this.sIEOBOverzichtverontreinigendestoffeninhettelozenafvalwaterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SIEOBOverzichtzuiveringtechnischevoorzieningen")]
        public SIEOBOverzichtzuiveringtechnischevoorzieningen[] SIEOBOverzichtzuiveringtechnischevoorzieningen {
            get {
                return this.sIEOBOverzichtzuiveringtechnischevoorzieningenField;
            }
            set {
                this.sIEOBOverzichtzuiveringtechnischevoorzieningenField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    [System.Serializable()]
    public class SIEOBAlgemeen {
        
        private XXXOmschrijving20e bestaandeVergunningWijzigenField;
        
        private XXXOmschrijving150e bestaandeVergunningNummerOfKenmerkField;
        
        private Datume bestaandeVergunningWijzigen_bestaandeVergunningDatumField;
        
        private XXXOmschrijving150e bestaandeVergunningWijzigen_verleendDoorBevoegdGezagField;
        
        private Datume geplandeBeginDatumField;
        
        private XXXOmschrijving150e beginDatumToelichtingField;
        
        private Datume teVerwachtenEindDatumField;
        
        private XXXOmschrijving150e eindDatumToelichtingField;
        
        private XXXOmschrijving50e naamOppervlaktewaterlichaamField;
        
        private XXXOmschrijving750e aardActiviteitOfWerkzaamheidField;
        
        private XXXOmschrijving750e redenActiviteitOfWerkzaamheidField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving20e bestaandeVergunningWijzigen {
            get {
                return this.bestaandeVergunningWijzigenField;
            }
            set {
                this.bestaandeVergunningWijzigenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e bestaandeVergunningNummerOfKenmerk {
            get {
                return this.bestaandeVergunningNummerOfKenmerkField;
            }
            set {
                this.bestaandeVergunningNummerOfKenmerkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume bestaandeVergunningWijzigen_bestaandeVergunningDatum {
            get {
                return this.bestaandeVergunningWijzigen_bestaandeVergunningDatumField;
            }
            set {
                this.bestaandeVergunningWijzigen_bestaandeVergunningDatumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e bestaandeVergunningWijzigen_verleendDoorBevoegdGezag {
            get {
                return this.bestaandeVergunningWijzigen_verleendDoorBevoegdGezagField;
            }
            set {
                this.bestaandeVergunningWijzigen_verleendDoorBevoegdGezagField = value;
            }
        }
        
        /// <remarks/>
        public Datume geplandeBeginDatum {
            get {
                return this.geplandeBeginDatumField;
            }
            set {
                this.geplandeBeginDatumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e beginDatumToelichting {
            get {
                return this.beginDatumToelichtingField;
            }
            set {
                this.beginDatumToelichtingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume teVerwachtenEindDatum {
            get {
                return this.teVerwachtenEindDatumField;
            }
            set {
                this.teVerwachtenEindDatumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e eindDatumToelichting {
            get {
                return this.eindDatumToelichtingField;
            }
            set {
                this.eindDatumToelichtingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving50e naamOppervlaktewaterlichaam {
            get {
                return this.naamOppervlaktewaterlichaamField;
            }
            set {
                this.naamOppervlaktewaterlichaamField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving750e aardActiviteitOfWerkzaamheid {
            get {
                return this.aardActiviteitOfWerkzaamheidField;
            }
            set {
                this.aardActiviteitOfWerkzaamheidField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving750e redenActiviteitOfWerkzaamheid {
            get {
                return this.redenActiviteitOfWerkzaamheidField;
            }
            set {
                this.redenActiviteitOfWerkzaamheidField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    [System.Serializable()]
    public class SIEOBPreventieVeiligheidRiolering {
        
        private XXXOmschrijving20e richtlijnIPPCVanToepassingField;
        
        private XXXOmschrijving750e noticePF_IPPCPDFField;
        
        private XXXOmschrijving750e richtlijnIPPCVanToepassing_specifiekeCategorieInIPPCField;
        
        private XXXOmschrijving20e veiligheidsRapportBRZOField;
        
        private XXXOmschrijving20e risicoBeoordelingCIWField;
        
        private XXXOmschrijving20e bedrijfsNoodplanOpgesteldField;
        
        private XXXOmschrijving20e[] andereAansluitingenField;
        
        private XXXOmschrijving750e andereAansluitingen_naamAnderAangeslotenBedrijfField;
        
        private XXXNonNegativeInteger3e andereAansluitingen_aantalAangeslotenWoningenField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving20e richtlijnIPPCVanToepassing {
            get {
                return this.richtlijnIPPCVanToepassingField;
            }
            set {
                this.richtlijnIPPCVanToepassingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e noticePF_IPPCPDF {
            get {
                return this.noticePF_IPPCPDFField;
            }
            set {
                this.noticePF_IPPCPDFField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e richtlijnIPPCVanToepassing_specifiekeCategorieInIPPC {
            get {
                return this.richtlijnIPPCVanToepassing_specifiekeCategorieInIPPCField;
            }
            set {
                this.richtlijnIPPCVanToepassing_specifiekeCategorieInIPPCField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e veiligheidsRapportBRZO {
            get {
                return this.veiligheidsRapportBRZOField;
            }
            set {
                this.veiligheidsRapportBRZOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e risicoBeoordelingCIW {
            get {
                return this.risicoBeoordelingCIWField;
            }
            set {
                this.risicoBeoordelingCIWField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e bedrijfsNoodplanOpgesteld {
            get {
                return this.bedrijfsNoodplanOpgesteldField;
            }
            set {
                this.bedrijfsNoodplanOpgesteldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("andereAansluitingen")]
        public XXXOmschrijving20e[] andereAansluitingen {
            get {
                return this.andereAansluitingenField;
            }
            set {
                this.andereAansluitingenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e andereAansluitingen_naamAnderAangeslotenBedrijf {
            get {
                return this.andereAansluitingen_naamAnderAangeslotenBedrijfField;
            }
            set {
                this.andereAansluitingen_naamAnderAangeslotenBedrijfField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger3e andereAansluitingen_aantalAangeslotenWoningen {
            get {
                return this.andereAansluitingen_aantalAangeslotenWoningenField;
            }
            set {
                this.andereAansluitingen_aantalAangeslotenWoningenField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    [System.Serializable()]
    public class SIEOBBedrijfsomstandighedenenmeting {
        
        private XXXOmschrijving20e bedrijfsOmstandighedenAanwezigField;
        
        private XXXOmschrijving750e vaststellenLozingField;
        
        private XXXOmschrijving750e rapporterenLozingField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving20e bedrijfsOmstandighedenAanwezig {
            get {
                return this.bedrijfsOmstandighedenAanwezigField;
            }
            set {
                this.bedrijfsOmstandighedenAanwezigField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving750e vaststellenLozing {
            get {
                return this.vaststellenLozingField;
            }
            set {
                this.vaststellenLozingField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving750e rapporterenLozing {
            get {
                return this.rapporterenLozingField;
            }
            set {
                this.rapporterenLozingField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    [System.Serializable()]
    public class SIEOBMaatregelenenonderzoeken {
        
        private XXXOmschrijving20e preventieOnderzoekOfMaatregelField;
        
        private XXXOmschrijving20e hergebruikAfvalwaterstromenOfStoffenField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving20e preventieOnderzoekOfMaatregel {
            get {
                return this.preventieOnderzoekOfMaatregelField;
            }
            set {
                this.preventieOnderzoekOfMaatregelField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e hergebruikAfvalwaterstromenOfStoffen {
            get {
                return this.hergebruikAfvalwaterstromenOfStoffenField;
            }
            set {
                this.hergebruikAfvalwaterstromenOfStoffenField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    [System.Serializable()]
    public class SIEOBOntwikkelen {
        
        private XXXOmschrijving20e ontwikkelingenTeVerwachtenField;
        
        private XXXOmschrijving750e ontwikkelingenOmschrijvingField;
        
        private XXXOmschrijving750e stopzettingMaatregelVoorzieningField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving20e ontwikkelingenTeVerwachten {
            get {
                return this.ontwikkelingenTeVerwachtenField;
            }
            set {
                this.ontwikkelingenTeVerwachtenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e ontwikkelingenOmschrijving {
            get {
                return this.ontwikkelingenOmschrijvingField;
            }
            set {
                this.ontwikkelingenOmschrijvingField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving750e stopzettingMaatregelVoorziening {
            get {
                return this.stopzettingMaatregelVoorzieningField;
            }
            set {
                this.stopzettingMaatregelVoorzieningField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    [System.Serializable()]
    public class SIEOBOverzichtafvalwaterstromen {
        
        private XXXOmschrijving150e soortAfvalwaterStroomField;

        private XXXOmschrijving20e[] herkomstIngenomenWaterField;

        private XXXOmschrijving150e herkomstIngenomenWater_otherField;

        private XXXOmschrijving50e[] lozingAfvalwaterOpField;

        private XXXOmschrijving150e naamField;

        private XXXOmschrijving50e lozingsPuntLetterOfNaamField;

        private XXXOmschrijving20e continuiteitLozingField;

        private AanvraagTijdWaardeDataType debietLozingField;

        private XXXOmschrijving20e bepalingsWijzeVolumestroomField;

        private XXXOmschrijving150e bepalingsWijzeVolumestroom_otherField;

        private AanvraagWaardeDataType temperatuurVolumestroomField;

        private AanvraagWaardeDataType zuurgraadVolumestroomField;

        private ExtraElementenExtraElement[] extraElementenField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e soortAfvalwaterStroom {
            get {
                return this.soortAfvalwaterStroomField;
            }
            set {
                this.soortAfvalwaterStroomField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("herkomstIngenomenWater", IsNullable=true)]
        public XXXOmschrijving20e[] herkomstIngenomenWater {
            get {
                return this.herkomstIngenomenWaterField;
            }
            set {
                this.herkomstIngenomenWaterField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e herkomstIngenomenWater_other {
            get {
                return this.herkomstIngenomenWater_otherField;
            }
            set {
                this.herkomstIngenomenWater_otherField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("lozingAfvalwaterOp", IsNullable=true)]
        public XXXOmschrijving50e[] lozingAfvalwaterOp {
            get {
                return this.lozingAfvalwaterOpField;
            }
            set {
                this.lozingAfvalwaterOpField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e naam {
            get {
                return this.naamField;
            }
            set {
                this.naamField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving50e lozingsPuntLetterOfNaam {
            get {
                return this.lozingsPuntLetterOfNaamField;
            }
            set {
                this.lozingsPuntLetterOfNaamField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e continuiteitLozing {
            get {
                return this.continuiteitLozingField;
            }
            set {
                this.continuiteitLozingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagTijdWaardeDataType debietLozing {
            get {
                return this.debietLozingField;
            }
            set {
                this.debietLozingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e bepalingsWijzeVolumestroom {
            get {
                return this.bepalingsWijzeVolumestroomField;
            }
            set {
                this.bepalingsWijzeVolumestroomField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e bepalingsWijzeVolumestroom_other {
            get {
                return this.bepalingsWijzeVolumestroom_otherField;
            }
            set {
                this.bepalingsWijzeVolumestroom_otherField = value;
            }
        }
        
        /// <remarks/>
        public AanvraagWaardeDataType temperatuurVolumestroom {
            get {
                return this.temperatuurVolumestroomField;
            }
            set {
                this.temperatuurVolumestroomField = value;
            }
        }
        
        /// <remarks/>
        public AanvraagWaardeDataType zuurgraadVolumestroom {
            get {
                return this.zuurgraadVolumestroomField;
            }
            set {
                this.zuurgraadVolumestroomField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    [System.Serializable()]
    public class SIEOBOverzichtinstallaties {
        
        private XXXOmschrijving150e installatieField;

        private XXXOmschrijving150e scenarioField;

        private XXXOmschrijving20e faalkansField;

        private AanvraagWaardeDataType volumeContaminatiField;

        private XXXOmschrijving150e maatregelField;

        private ExtraElementenExtraElement[] extraElementenField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e installatie {
            get {
                return this.installatieField;
            }
            set {
                this.installatieField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e scenario {
            get {
                return this.scenarioField;
            }
            set {
                this.scenarioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e faalkans {
            get {
                return this.faalkansField;
            }
            set {
                this.faalkansField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagWaardeDataType volumeContaminati {
            get {
                return this.volumeContaminatiField;
            }
            set {
                this.volumeContaminatiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e maatregel {
            get {
                return this.maatregelField;
            }
            set {
                this.maatregelField = value;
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
    }
}
