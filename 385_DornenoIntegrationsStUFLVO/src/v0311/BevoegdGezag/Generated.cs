namespace Dorneno.Integrations.StUF.LVO.v0311.BevoegdGezag {
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class HMGVBNvervolg {
        
        private XXXOmschrijving100e mogelijkEffectField;
        
        private XXXOmschrijving20e passendeBeoordelingField;
        
        private XXXOmschrijving20e mitrigerendeMaatregelenField;
        
        private XXXOmschrijving20e passendeBeoordeling_NieuweGegevensField;
        
        private XXXOmschrijving20e nieuweGegevens_SignificanteAantastingField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving100e MogelijkEffect {
            get {
                return this.mogelijkEffectField;
            }
            set {
                this.mogelijkEffectField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e PassendeBeoordeling {
            get {
                return this.passendeBeoordelingField;
            }
            set {
                this.passendeBeoordelingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e MitrigerendeMaatregelen {
            get {
                return this.mitrigerendeMaatregelenField;
            }
            set {
                this.mitrigerendeMaatregelenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e PassendeBeoordeling_NieuweGegevens {
            get {
                return this.passendeBeoordeling_NieuweGegevensField;
            }
            set {
                this.passendeBeoordeling_NieuweGegevensField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e NieuweGegevens_SignificanteAantasting {
            get {
                return this.nieuweGegevens_SignificanteAantastingField;
            }
            set {
                this.nieuweGegevens_SignificanteAantastingField = value;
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
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="HandelingenMetGevolgenVoorBeschermdePlant-EnDiersoortenGrp", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class HandelingenMetGevolgenVoorBeschermdePlantEnDiersoortenGrp {
        
        private HMGVBPOverig hMGVBPOverigField;
        
        /// <remarks/>
        public HMGVBPOverig HMGVBPOverig {
            get {
                return this.hMGVBPOverigField;
            }
            set {
                this.hMGVBPOverigField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class HMGVBPOverig {
        
        private XXXOmschrijving750e welkeDierenEnPlantenField;
        
        private XXXOmschrijving750e samenvattingVanDoelField;
        
        private XXXOmschrijving750e planningEnOnderbouwingField;
        
        private XXXOmschrijving20e aantastingLeefgebiedField;
        
        private XXXOmschrijving20e aantastingGunstigeStaatField;
        
        private XXXOmschrijving20e mitigerendeMaatregelenField;
        
        private XXXOmschrijving20e compenserendeMaatregelenField;
        
        private XXXOmschrijving20e vergunningFFField;
        
        private XXXOmschrijving150e[] vergunningFF_BelangVanProjectField;
        
        private XXXOmschrijving20e vergunningFF_AlternatievenField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving750e WelkeDierenEnPlanten {
            get {
                return this.welkeDierenEnPlantenField;
            }
            set {
                this.welkeDierenEnPlantenField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving750e SamenvattingVanDoel {
            get {
                return this.samenvattingVanDoelField;
            }
            set {
                this.samenvattingVanDoelField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving750e PlanningEnOnderbouwing {
            get {
                return this.planningEnOnderbouwingField;
            }
            set {
                this.planningEnOnderbouwingField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e AantastingLeefgebied {
            get {
                return this.aantastingLeefgebiedField;
            }
            set {
                this.aantastingLeefgebiedField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e AantastingGunstigeStaat {
            get {
                return this.aantastingGunstigeStaatField;
            }
            set {
                this.aantastingGunstigeStaatField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e MitigerendeMaatregelen {
            get {
                return this.mitigerendeMaatregelenField;
            }
            set {
                this.mitigerendeMaatregelenField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e CompenserendeMaatregelen {
            get {
                return this.compenserendeMaatregelenField;
            }
            set {
                this.compenserendeMaatregelenField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e VergunningFF {
            get {
                return this.vergunningFFField;
            }
            set {
                this.vergunningFFField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VergunningFF_BelangVanProject", IsNullable=true)]
        public XXXOmschrijving150e[] VergunningFF_BelangVanProject {
            get {
                return this.vergunningFF_BelangVanProjectField;
            }
            set {
                this.vergunningFF_BelangVanProjectField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e VergunningFF_Alternatieven {
            get {
                return this.vergunningFF_AlternatievenField;
            }
            set {
                this.vergunningFF_AlternatievenField = value;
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
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="In-OfUitritGrp", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class InOfUitritGrp {
        
        private IOUInofuitritProvincialeweg iOUInofuitritProvincialewegField;
        
        private IOUInofuitrit iOUInofuitritField;
        
        private IOUInofuitritdetails iOUInofuitritdetailsField;
        
        /// <remarks/>
        public IOUInofuitritProvincialeweg IOUInofuitritProvincialeweg {
            get {
                return this.iOUInofuitritProvincialewegField;
            }
            set {
                this.iOUInofuitritProvincialewegField = value;
            }
        }
        
        /// <remarks/>
        public IOUInofuitrit IOUInofuitrit {
            get {
                return this.iOUInofuitritField;
            }
            set {
                this.iOUInofuitritField = value;
            }
        }
        
        /// <remarks/>
        public IOUInofuitritdetails IOUInofuitritdetails {
            get {
                return this.iOUInofuitritdetailsField;
            }
            set {
                this.iOUInofuitritdetailsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class IOUInofuitritProvincialeweg {
        
        private XXXOmschrijving20e ofUitritProvincialeWegField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving20e OfUitritProvincialeWeg {
            get {
                return this.ofUitritProvincialeWegField;
            }
            set {
                this.ofUitritProvincialeWegField = value;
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
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class IOUInofuitrit {
        
        private XXXOmschrijving50e inUitritwerkzaamhedenField;
        
        private XXXOmschrijving750e toelichtingAndereInUitritWerkzaamheidField;
        
        private XXXOmschrijving750e toelichtingInUitritWerkzaamhedenField;
        
        private XXXOmschrijving20e inUitritwerkzaamhedenWelkErfUitritField;
        
        private XXXOmschrijving150e straatInUitritField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving50e InUitritwerkzaamheden {
            get {
                return this.inUitritwerkzaamhedenField;
            }
            set {
                this.inUitritwerkzaamhedenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e ToelichtingAndereInUitritWerkzaamheid {
            get {
                return this.toelichtingAndereInUitritWerkzaamheidField;
            }
            set {
                this.toelichtingAndereInUitritWerkzaamheidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e ToelichtingInUitritWerkzaamheden {
            get {
                return this.toelichtingInUitritWerkzaamhedenField;
            }
            set {
                this.toelichtingInUitritWerkzaamhedenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e InUitritwerkzaamhedenWelkErfUitrit {
            get {
                return this.inUitritwerkzaamhedenWelkErfUitritField;
            }
            set {
                this.inUitritwerkzaamhedenWelkErfUitritField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving150e StraatInUitrit {
            get {
                return this.straatInUitritField;
            }
            set {
                this.straatInUitritField = value;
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
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class IOUInofuitritdetails {
        
        private XXXOmschrijving750e afmetingUitritNField;
        
        private XXXOmschrijving750e afmetingUitritBField;
        
        private XXXOmschrijving750e nAfmetingUitritBField;
        
        private XXXOmschrijving750e materiaalUitritField;
        
        private XXXOmschrijving20e obstakelsUitritField;
        
        private XXXOmschrijving20e[] welkeObstakelsField;
        
        private XXXOmschrijving750e welkeObstakelsBeschrijvingObstakelField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving750e AfmetingUitritN {
            get {
                return this.afmetingUitritNField;
            }
            set {
                this.afmetingUitritNField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving750e AfmetingUitritB {
            get {
                return this.afmetingUitritBField;
            }
            set {
                this.afmetingUitritBField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving750e NAfmetingUitritB {
            get {
                return this.nAfmetingUitritBField;
            }
            set {
                this.nAfmetingUitritBField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving750e MateriaalUitrit {
            get {
                return this.materiaalUitritField;
            }
            set {
                this.materiaalUitritField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e ObstakelsUitrit {
            get {
                return this.obstakelsUitritField;
            }
            set {
                this.obstakelsUitritField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("WelkeObstakels", IsNullable=true)]
        public XXXOmschrijving20e[] WelkeObstakels {
            get {
                return this.welkeObstakelsField;
            }
            set {
                this.welkeObstakelsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e WelkeObstakelsBeschrijvingObstakel {
            get {
                return this.welkeObstakelsBeschrijvingObstakelField;
            }
            set {
                this.welkeObstakelsBeschrijvingObstakelField = value;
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
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class KappenGrp {
        
        private KAPPENAlgemeen kAPPENAlgemeenField;
        
        /// <remarks/>
        public KAPPENAlgemeen KAPPENAlgemeen {
            get {
                return this.kAPPENAlgemeenField;
            }
            set {
                this.kAPPENAlgemeenField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class KAPPENAlgemeen {
        
        private XXXOmschrijving20e kapwerkzaamhedenField;
        
        private XXXOmschrijving750e namelijkField;
        
        private XXXNonNegativeInteger6e aantalHoutopstandenField;
        
        private XXXOmschrijving750e soortHoutopstandField;
        
        private XXXOmschrijving750e locatieHoutopstandField;
        
        private XXXOmschrijving750e diameterStamField;
        
        private XXXOmschrijving750e herbeplantenField;
        
        private XXXOmschrijving750e toelichtingField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving20e Kapwerkzaamheden {
            get {
                return this.kapwerkzaamhedenField;
            }
            set {
                this.kapwerkzaamhedenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e Namelijk {
            get {
                return this.namelijkField;
            }
            set {
                this.namelijkField = value;
            }
        }
        
        /// <remarks/>
        public XXXNonNegativeInteger6e AantalHoutopstanden {
            get {
                return this.aantalHoutopstandenField;
            }
            set {
                this.aantalHoutopstandenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e SoortHoutopstand {
            get {
                return this.soortHoutopstandField;
            }
            set {
                this.soortHoutopstandField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e LocatieHoutopstand {
            get {
                return this.locatieHoutopstandField;
            }
            set {
                this.locatieHoutopstandField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e DiameterStam {
            get {
                return this.diameterStamField;
            }
            set {
                this.diameterStamField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e Herbeplanten {
            get {
                return this.herbeplantenField;
            }
            set {
                this.herbeplantenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e Toelichting {
            get {
                return this.toelichtingField;
            }
            set {
                this.toelichtingField = value;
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
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class MilieuGrp {
        
        private MILIEURubriek[] mILIEURubriekField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MILIEURubriek")]
        public MILIEURubriek[] MILIEURubriek {
            get {
                return this.mILIEURubriekField;
            }
            set {
                this.mILIEURubriekField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class MILIEURubriek {
        
        private XXXOmschrijving150e rubriekTitelField;
        
        private XXXOmschrijving50e rubriekTypeField;
        
        private XXXOmschrijving20e rubriekGroepField;
        
        private MILIEUDoelgroepenbeleidenbedrijfsmilieuplan mILIEUDoelgroepenbeleidenbedrijfsmilieuplanField;
        
        private MILIEUBestaandevergunningenenmeldingen mILIEUBestaandevergunningenenmeldingenField;
        
        private MILIEUExtramaatregelen mILIEUExtramaatregelenField;
        
        private MILIEUGegevensinrichting mILIEUGegevensinrichtingField;
        
        private MILIEUProefnemingen mILIEUProefnemingenField;
        
        private MILIEUGegevensverandering mILIEUGegevensveranderingField;
        
        private MILIEUBeschermdnatuurmonument mILIEUBeschermdnatuurmonumentField;
        
        private MILIEUGebiedindeEcologischeHoofdstructuur mILIEUGebiedindeEcologischeHoofdstructuurField;
        
        private MILIEUInvloedbeschrijvingophetnatuurgebied mILIEUInvloedbeschrijvingophetnatuurgebiedField;
        
        private MILIEUFloraenfaunaindenabijheid mILIEUFloraenfaunaindenabijheidField;
        
        private MILIEUHabitatrichtlijngebied mILIEUHabitatrichtlijngebiedField;
        
        private MILIEUVogelrichtlijngebied mILIEUVogelrichtlijngebiedField;
        
        private MILIEUNatuurgebiedenindenabijheid mILIEUNatuurgebiedenindenabijheidField;
        
        private MILIEUMerbeoordelingsplicht mILIEUMerbeoordelingsplichtField;
        
        private MILIEUMERbeoordelingsplichtMILIEUMerplicht mILIEUMERbeoordelingsplichtMILIEUMerplichtField;
        
        private MILIEUMilieuzorg mILIEUMilieuzorgField;
        
        private MILIEUOmgevingvandeinrichting mILIEUOmgevingvandeinrichtingField;
        
        private MILIEUOngewonevoorvallen mILIEUOngewonevoorvallenField;
        
        private MILIEUBedrijfstijden mILIEUBedrijfstijdenField;
        
        private MILIEUBestemming mILIEUBestemmingField;
        
        private MILIEUToekomstigeontwikkelingen mILIEUToekomstigeontwikkelingenField;
        
        private MILIEUWijzevaststellenmilieubelasting mILIEUWijzevaststellenmilieubelastingField;
        
        /// <remarks/>
        public XXXOmschrijving150e rubriekTitel {
            get {
                return this.rubriekTitelField;
            }
            set {
                this.rubriekTitelField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving50e rubriekType {
            get {
                return this.rubriekTypeField;
            }
            set {
                this.rubriekTypeField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e rubriekGroep {
            get {
                return this.rubriekGroepField;
            }
            set {
                this.rubriekGroepField = value;
            }
        }
        
        /// <remarks/>
        public MILIEUDoelgroepenbeleidenbedrijfsmilieuplan MILIEUDoelgroepenbeleidenbedrijfsmilieuplan {
            get {
                return this.mILIEUDoelgroepenbeleidenbedrijfsmilieuplanField;
            }
            set {
                this.mILIEUDoelgroepenbeleidenbedrijfsmilieuplanField = value;
            }
        }
        
        /// <remarks/>
        public MILIEUBestaandevergunningenenmeldingen MILIEUBestaandevergunningenenmeldingen {
            get {
                return this.mILIEUBestaandevergunningenenmeldingenField;
            }
            set {
                this.mILIEUBestaandevergunningenenmeldingenField = value;
            }
        }
        
        /// <remarks/>
        public MILIEUExtramaatregelen MILIEUExtramaatregelen {
            get {
                return this.mILIEUExtramaatregelenField;
            }
            set {
                this.mILIEUExtramaatregelenField = value;
            }
        }
        
        /// <remarks/>
        public MILIEUGegevensinrichting MILIEUGegevensinrichting {
            get {
                return this.mILIEUGegevensinrichtingField;
            }
            set {
                this.mILIEUGegevensinrichtingField = value;
            }
        }
        
        /// <remarks/>
        public MILIEUProefnemingen MILIEUProefnemingen {
            get {
                return this.mILIEUProefnemingenField;
            }
            set {
                this.mILIEUProefnemingenField = value;
            }
        }
        
        /// <remarks/>
        public MILIEUGegevensverandering MILIEUGegevensverandering {
            get {
                return this.mILIEUGegevensveranderingField;
            }
            set {
                this.mILIEUGegevensveranderingField = value;
            }
        }
        
        /// <remarks/>
        public MILIEUBeschermdnatuurmonument MILIEUBeschermdnatuurmonument {
            get {
                return this.mILIEUBeschermdnatuurmonumentField;
            }
            set {
                this.mILIEUBeschermdnatuurmonumentField = value;
            }
        }
        
        /// <remarks/>
        public MILIEUGebiedindeEcologischeHoofdstructuur MILIEUGebiedindeEcologischeHoofdstructuur {
            get {
                return this.mILIEUGebiedindeEcologischeHoofdstructuurField;
            }
            set {
                this.mILIEUGebiedindeEcologischeHoofdstructuurField = value;
            }
        }
        
        /// <remarks/>
        public MILIEUInvloedbeschrijvingophetnatuurgebied MILIEUInvloedbeschrijvingophetnatuurgebied {
            get {
                return this.mILIEUInvloedbeschrijvingophetnatuurgebiedField;
            }
            set {
                this.mILIEUInvloedbeschrijvingophetnatuurgebiedField = value;
            }
        }
        
        /// <remarks/>
        public MILIEUFloraenfaunaindenabijheid MILIEUFloraenfaunaindenabijheid {
            get {
                return this.mILIEUFloraenfaunaindenabijheidField;
            }
            set {
                this.mILIEUFloraenfaunaindenabijheidField = value;
            }
        }
        
        /// <remarks/>
        public MILIEUHabitatrichtlijngebied MILIEUHabitatrichtlijngebied {
            get {
                return this.mILIEUHabitatrichtlijngebiedField;
            }
            set {
                this.mILIEUHabitatrichtlijngebiedField = value;
            }
        }
        
        /// <remarks/>
        public MILIEUVogelrichtlijngebied MILIEUVogelrichtlijngebied {
            get {
                return this.mILIEUVogelrichtlijngebiedField;
            }
            set {
                this.mILIEUVogelrichtlijngebiedField = value;
            }
        }
        
        /// <remarks/>
        public MILIEUNatuurgebiedenindenabijheid MILIEUNatuurgebiedenindenabijheid {
            get {
                return this.mILIEUNatuurgebiedenindenabijheidField;
            }
            set {
                this.mILIEUNatuurgebiedenindenabijheidField = value;
            }
        }
        
        /// <remarks/>
        public MILIEUMerbeoordelingsplicht MILIEUMerbeoordelingsplicht {
            get {
                return this.mILIEUMerbeoordelingsplichtField;
            }
            set {
                this.mILIEUMerbeoordelingsplichtField = value;
            }
        }
        
        /// <remarks/>
        public MILIEUMERbeoordelingsplichtMILIEUMerplicht MILIEUMERbeoordelingsplichtMILIEUMerplicht {
            get {
                return this.mILIEUMERbeoordelingsplichtMILIEUMerplichtField;
            }
            set {
                this.mILIEUMERbeoordelingsplichtMILIEUMerplichtField = value;
            }
        }
        
        /// <remarks/>
        public MILIEUMilieuzorg MILIEUMilieuzorg {
            get {
                return this.mILIEUMilieuzorgField;
            }
            set {
                this.mILIEUMilieuzorgField = value;
            }
        }
        
        /// <remarks/>
        public MILIEUOmgevingvandeinrichting MILIEUOmgevingvandeinrichting {
            get {
                return this.mILIEUOmgevingvandeinrichtingField;
            }
            set {
                this.mILIEUOmgevingvandeinrichtingField = value;
            }
        }
        
        /// <remarks/>
        public MILIEUOngewonevoorvallen MILIEUOngewonevoorvallen {
            get {
                return this.mILIEUOngewonevoorvallenField;
            }
            set {
                this.mILIEUOngewonevoorvallenField = value;
            }
        }
        
        /// <remarks/>
        public MILIEUBedrijfstijden MILIEUBedrijfstijden {
            get {
                return this.mILIEUBedrijfstijdenField;
            }
            set {
                this.mILIEUBedrijfstijdenField = value;
            }
        }
        
        /// <remarks/>
        public MILIEUBestemming MILIEUBestemming {
            get {
                return this.mILIEUBestemmingField;
            }
            set {
                this.mILIEUBestemmingField = value;
            }
        }
        
        /// <remarks/>
        public MILIEUToekomstigeontwikkelingen MILIEUToekomstigeontwikkelingen {
            get {
                return this.mILIEUToekomstigeontwikkelingenField;
            }
            set {
                this.mILIEUToekomstigeontwikkelingenField = value;
            }
        }
        
        /// <remarks/>
        public MILIEUWijzevaststellenmilieubelasting MILIEUWijzevaststellenmilieubelasting {
            get {
                return this.mILIEUWijzevaststellenmilieubelastingField;
            }
            set {
                this.mILIEUWijzevaststellenmilieubelastingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class MILIEUDoelgroepenbeleidenbedrijfsmilieuplan {
        
        private XXXOmschrijving150e brancheField;
        
        private XXXOmschrijving20e doelgroepenbeleidAanwezigField;
        
        private XXXOmschrijving20e intentieverklaringGetekendField;
        
        private Datume datumIntentieverklaringField;
        
        private XXXOmschrijving20e doelgroepenbeleidAanwezig_BMPopgesteldField;
        
        private XXXOmschrijving20e voorWelkePeriodeIsHetBMPOpgesteldField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving150e Branche {
            get {
                return this.brancheField;
            }
            set {
                this.brancheField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e DoelgroepenbeleidAanwezig {
            get {
                return this.doelgroepenbeleidAanwezigField;
            }
            set {
                this.doelgroepenbeleidAanwezigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e IntentieverklaringGetekend {
            get {
                return this.intentieverklaringGetekendField;
            }
            set {
                this.intentieverklaringGetekendField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume DatumIntentieverklaring {
            get {
                return this.datumIntentieverklaringField;
            }
            set {
                this.datumIntentieverklaringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e DoelgroepenbeleidAanwezig_BMPopgesteld {
            get {
                return this.doelgroepenbeleidAanwezig_BMPopgesteldField;
            }
            set {
                this.doelgroepenbeleidAanwezig_BMPopgesteldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e VoorWelkePeriodeIsHetBMPOpgesteld {
            get {
                return this.voorWelkePeriodeIsHetBMPOpgesteldField;
            }
            set {
                this.voorWelkePeriodeIsHetBMPOpgesteldField = value;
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
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class MILIEUBestaandevergunningenenmeldingen {
        
        private XXXOmschrijving20e isVoorDeInrichtingEerderEenVergunningVerleendField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving20e IsVoorDeInrichtingEerderEenVergunningVerleend {
            get {
                return this.isVoorDeInrichtingEerderEenVergunningVerleendField;
            }
            set {
                this.isVoorDeInrichtingEerderEenVergunningVerleendField = value;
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
