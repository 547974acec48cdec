namespace Dorneno.Integrations.StUF.LVO.v0311.BevoegdGezag {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class MWGAanleggenvankabelsofleidingen {
        
        private XXXOmschrijving100e typeAanlegLocatieField;
        
        private XXXOmschrijving20e doorkruisendeBoringField;
        
        private XXXOmschrijving100e[] soortEnTypeKabelLeidingField;
        
        private AanvraagWaardeDataType soortEnTypeKabelLeidingleidingDrukField;
        
        private XXXOmschrijving20e soortEnTypeKabelLeidingsoortDrukLeidingField;
        
        private XXXOmschrijving20e gasleidingDrukSpecificatieField;
        
        private XXXOmschrijving150e soortDrukLeiding_soortDrukLeiding_otherField;
        
        private XXXOmschrijving150e soortEnTypeKabelLeiding_soortEnTypeKabelLeiding_otherField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving100e typeAanlegLocatie {
            get {
                return this.typeAanlegLocatieField;
            }
            set {
                this.typeAanlegLocatieField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e doorkruisendeBoring {
            get {
                return this.doorkruisendeBoringField;
            }
            set {
                this.doorkruisendeBoringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("soortEnTypeKabelLeiding")]
        public XXXOmschrijving100e[] soortEnTypeKabelLeiding {
            get {
                return this.soortEnTypeKabelLeidingField;
            }
            set {
                this.soortEnTypeKabelLeidingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagWaardeDataType soortEnTypeKabelLeidingleidingDruk {
            get {
                return this.soortEnTypeKabelLeidingleidingDrukField;
            }
            set {
                this.soortEnTypeKabelLeidingleidingDrukField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e soortEnTypeKabelLeidingsoortDrukLeiding {
            get {
                return this.soortEnTypeKabelLeidingsoortDrukLeidingField;
            }
            set {
                this.soortEnTypeKabelLeidingsoortDrukLeidingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e gasleidingDrukSpecificatie {
            get {
                return this.gasleidingDrukSpecificatieField;
            }
            set {
                this.gasleidingDrukSpecificatieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e soortDrukLeiding_soortDrukLeiding_other {
            get {
                return this.soortDrukLeiding_soortDrukLeiding_otherField;
            }
            set {
                this.soortDrukLeiding_soortDrukLeiding_otherField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e soortEnTypeKabelLeiding_soortEnTypeKabelLeiding_other {
            get {
                return this.soortEnTypeKabelLeiding_soortEnTypeKabelLeiding_otherField;
            }
            set {
                this.soortEnTypeKabelLeiding_soortEnTypeKabelLeiding_otherField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class MWGSteigerofvlonder {
        
        private XXXOmschrijving50e[] typeAanvraagSteigerVlonderField;
        
        private OmvangWaardeKunstwerk[] huidigeAfmetingSteigerField;

        private OmvangWaardeKunstwerk[] huidigeAfmetingVlonderField;

        private ExtraElementenExtraElement[] extraElementenField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("typeAanvraagSteigerVlonder")]
        public XXXOmschrijving50e[] typeAanvraagSteigerVlonder {
            get {
                return this.typeAanvraagSteigerVlonderField;
            }
            set {
                this.typeAanvraagSteigerVlonderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("huidigeAfmetingSteiger", IsNullable=true)]
        public OmvangWaardeKunstwerk[] huidigeAfmetingSteiger {
            get {
                return this.huidigeAfmetingSteigerField;
            }
            set {
                this.huidigeAfmetingSteigerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("huidigeAfmetingVlonder", IsNullable=true)]
        public OmvangWaardeKunstwerk[] huidigeAfmetingVlonder {
            get {
                return this.huidigeAfmetingVlonderField;
            }
            set {
                this.huidigeAfmetingVlonderField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class StoffenInEenOppervlaktewaterlichaamBrengenGrp {
        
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class SIEOBAlgemeen {
        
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class SIEOBPreventieVeiligheidRiolering {
        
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class SIEOBBedrijfsomstandighedenenmeting {
        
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class SIEOBMaatregelenenonderzoeken {
        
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class SIEOBOntwikkelen {
        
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class SIEOBOverzichtafvalwaterstromen {
        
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class SIEOBOverzichtinstallaties {
        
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
