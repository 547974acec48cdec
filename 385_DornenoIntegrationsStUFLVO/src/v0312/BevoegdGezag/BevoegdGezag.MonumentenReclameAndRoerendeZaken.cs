namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class MonumentenGrp {
        
        private MONUMEMonumenten mONUMEMonumentenField;
        
        private MONUMEIngreepmonument mONUMEIngreepmonumentField;
        
        private MONUMEBeschermdstadsofdorpsgezicht mONUMEBeschermdstadsofdorpsgezichtField;
        
        public MONUMEMonumenten MONUMEMonumenten {
            get {
                return this.mONUMEMonumentenField;
            }
            set {
                this.mONUMEMonumentenField = value;
            }
        }
        
        public MONUMEIngreepmonument MONUMEIngreepmonument {
            get {
                return this.mONUMEIngreepmonumentField;
            }
            set {
                this.mONUMEIngreepmonumentField = value;
            }
        }
        
        public MONUMEBeschermdstadsofdorpsgezicht MONUMEBeschermdstadsofdorpsgezicht {
            get {
                return this.mONUMEBeschermdstadsofdorpsgezichtField;
            }
            set {
                this.mONUMEBeschermdstadsofdorpsgezichtField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class MONUMEMonumenten {
        
        private XXXOmschrijving50e[] soortMonumentField;
        
        private XXXOmschrijving30e[] soortMonumentSoortMonumentGebouwdArchField;
        
        private XXXOmschrijving30e[] soortMonument_ProvMonumentField;
        
        private XXXOmschrijving30e[] soortMonumentGemMonumentField;
        
        private XXXOmschrijving50e monumentnummerField;
        
        private XXXOmschrijving150e naamMonumentField;
        
        private XXXOmschrijving20e beschermdeMonumentSlopenField;
        
        private XXXOmschrijving150e beschermdeMonumentSlopenWaaromSlopenField;
        
        private XXXOmschrijving150e beschermdeMonumentSlopenSloopmethodeField;
        
        private XXXOmschrijving150e beschermdeMonumentSlopenMateriaalHoeveelheidField;
        
        private XXXOmschrijving20e functiewijzigingVanHetMonumentField;
        
        private XXXOmschrijving150e toekomstigeBestemmingField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        [System.Xml.Serialization.XmlElementAttribute("SoortMonument")]
        public XXXOmschrijving50e[] SoortMonument {
            get {
                return this.soortMonumentField;
            }
            set {
                this.soortMonumentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SoortMonumentSoortMonumentGebouwdArch", IsNullable=true)]
        public XXXOmschrijving30e[] SoortMonumentSoortMonumentGebouwdArch {
            get {
                return this.soortMonumentSoortMonumentGebouwdArchField;
            }
            set {
                this.soortMonumentSoortMonumentGebouwdArchField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SoortMonument_ProvMonument", IsNullable=true)]
        public XXXOmschrijving30e[] SoortMonument_ProvMonument {
            get {
                return this.soortMonument_ProvMonumentField;
            }
            set {
                this.soortMonument_ProvMonumentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SoortMonumentGemMonument", IsNullable=true)]
        public XXXOmschrijving30e[] SoortMonumentGemMonument {
            get {
                return this.soortMonumentGemMonumentField;
            }
            set {
                this.soortMonumentGemMonumentField = value;
            }
        }
        
        public XXXOmschrijving50e Monumentnummer {
            get {
                return this.monumentnummerField;
            }
            set {
                this.monumentnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e NaamMonument {
            get {
                return this.naamMonumentField;
            }
            set {
                this.naamMonumentField = value;
            }
        }
        
        public XXXOmschrijving20e BeschermdeMonumentSlopen {
            get {
                return this.beschermdeMonumentSlopenField;
            }
            set {
                this.beschermdeMonumentSlopenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e BeschermdeMonumentSlopenWaaromSlopen {
            get {
                return this.beschermdeMonumentSlopenWaaromSlopenField;
            }
            set {
                this.beschermdeMonumentSlopenWaaromSlopenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e BeschermdeMonumentSlopenSloopmethode {
            get {
                return this.beschermdeMonumentSlopenSloopmethodeField;
            }
            set {
                this.beschermdeMonumentSlopenSloopmethodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e BeschermdeMonumentSlopenMateriaalHoeveelheid {
            get {
                return this.beschermdeMonumentSlopenMateriaalHoeveelheidField;
            }
            set {
                this.beschermdeMonumentSlopenMateriaalHoeveelheidField = value;
            }
        }
        
        public XXXOmschrijving20e FunctiewijzigingVanHetMonument {
            get {
                return this.functiewijzigingVanHetMonumentField;
            }
            set {
                this.functiewijzigingVanHetMonumentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e ToekomstigeBestemming {
            get {
                return this.toekomstigeBestemmingField;
            }
            set {
                this.toekomstigeBestemmingField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class MONUMEIngreepmonument {
        
        private XXXOmschrijving100e[] monOnderdelenField;
        
        private XXXOmschrijving30e[] monOnderdelenDakenGotenField;
        
        private XXXOmschrijving30e[] monOnderdelen_KozijnenRamenDeurenField;
        
        private XXXOmschrijving30e[] monOnderdelenGevelsField;
        
        private XXXOmschrijving30e[] monOnderdelenCascoConstructieField;
        
        private XXXOmschrijving30e[] monOnderdelenBinnenwerkField;
        
        private XXXOmschrijving30e[] monOnderdelenBuitenwerkField;
        
        private XXXOmschrijving30e[] monOnderdelenOrgelField;
        
        private XXXOmschrijving30e[] monOnderdelenBijzondereOnderdelenAlgemeenField;
        
        private XXXOmschrijving30e[] bijzondereOnderdelenAlgemeenBliksemafleidingField;
        
        private XXXOmschrijving30e[] bijzondereOnderdelenAlgemeen_BrandtrappenField;
        
        private XXXOmschrijving30e[] bijzondereOnderdelenAlgemeenReclameBebordingField;
        
        private XXXOmschrijving30e[] bijzondereOnderdelenAlgemeenBijzondereInstallatiesField;
        
        private XXXOmschrijving30e[] monOnderdelenMolensGemalenSluizenField;
        
        private XXXOmschrijving30e[] monOnderdelenMolensGemalenSluizen_WzField;
        
        private XXXOmschrijving50e[] monOnderdelenDijkenDijklichamenField;
        
        private XXXOmschrijving30e[] monOnderdelenTuinenParkenField;
        
        private XXXOmschrijving150e monOnderdelen_1ArcheologischMonumentField;
        
        private XXXOmschrijving150e monOnderdelenAndersField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        [System.Xml.Serialization.XmlElementAttribute("MonOnderdelen")]
        public XXXOmschrijving100e[] MonOnderdelen {
            get {
                return this.monOnderdelenField;
            }
            set {
                this.monOnderdelenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MonOnderdelenDakenGoten", IsNullable=true)]
        public XXXOmschrijving30e[] MonOnderdelenDakenGoten {
            get {
                return this.monOnderdelenDakenGotenField;
            }
            set {
                this.monOnderdelenDakenGotenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MonOnderdelen_KozijnenRamenDeuren", IsNullable=true)]
        public XXXOmschrijving30e[] MonOnderdelen_KozijnenRamenDeuren {
            get {
                return this.monOnderdelen_KozijnenRamenDeurenField;
            }
            set {
                this.monOnderdelen_KozijnenRamenDeurenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MonOnderdelenGevels", IsNullable=true)]
        public XXXOmschrijving30e[] MonOnderdelenGevels {
            get {
                return this.monOnderdelenGevelsField;
            }
            set {
                this.monOnderdelenGevelsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MonOnderdelenCascoConstructie", IsNullable=true)]
        public XXXOmschrijving30e[] MonOnderdelenCascoConstructie {
            get {
                return this.monOnderdelenCascoConstructieField;
            }
            set {
                this.monOnderdelenCascoConstructieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MonOnderdelenBinnenwerk", IsNullable=true)]
        public XXXOmschrijving30e[] MonOnderdelenBinnenwerk {
            get {
                return this.monOnderdelenBinnenwerkField;
            }
            set {
                this.monOnderdelenBinnenwerkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MonOnderdelenBuitenwerk", IsNullable=true)]
        public XXXOmschrijving30e[] MonOnderdelenBuitenwerk {
            get {
                return this.monOnderdelenBuitenwerkField;
            }
            set {
                this.monOnderdelenBuitenwerkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MonOnderdelenOrgel", IsNullable=true)]
        public XXXOmschrijving30e[] MonOnderdelenOrgel {
            get {
                return this.monOnderdelenOrgelField;
            }
            set {
                this.monOnderdelenOrgelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MonOnderdelenBijzondereOnderdelenAlgemeen", IsNullable=true)]
        public XXXOmschrijving30e[] MonOnderdelenBijzondereOnderdelenAlgemeen {
            get {
                return this.monOnderdelenBijzondereOnderdelenAlgemeenField;
            }
            set {
                this.monOnderdelenBijzondereOnderdelenAlgemeenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BijzondereOnderdelenAlgemeenBliksemafleiding", IsNullable=true)]
        public XXXOmschrijving30e[] BijzondereOnderdelenAlgemeenBliksemafleiding {
            get {
                return this.bijzondereOnderdelenAlgemeenBliksemafleidingField;
            }
            set {
                this.bijzondereOnderdelenAlgemeenBliksemafleidingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BijzondereOnderdelenAlgemeen_Brandtrappen", IsNullable=true)]
        public XXXOmschrijving30e[] BijzondereOnderdelenAlgemeen_Brandtrappen {
            get {
                return this.bijzondereOnderdelenAlgemeen_BrandtrappenField;
            }
            set {
                this.bijzondereOnderdelenAlgemeen_BrandtrappenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BijzondereOnderdelenAlgemeenReclameBebording", IsNullable=true)]
        public XXXOmschrijving30e[] BijzondereOnderdelenAlgemeenReclameBebording {
            get {
                return this.bijzondereOnderdelenAlgemeenReclameBebordingField;
            }
            set {
                this.bijzondereOnderdelenAlgemeenReclameBebordingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BijzondereOnderdelenAlgemeenBijzondereInstallaties", IsNullable=true)]
        public XXXOmschrijving30e[] BijzondereOnderdelenAlgemeenBijzondereInstallaties {
            get {
                return this.bijzondereOnderdelenAlgemeenBijzondereInstallatiesField;
            }
            set {
                this.bijzondereOnderdelenAlgemeenBijzondereInstallatiesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MonOnderdelenMolensGemalenSluizen", IsNullable=true)]
        public XXXOmschrijving30e[] MonOnderdelenMolensGemalenSluizen {
            get {
                return this.monOnderdelenMolensGemalenSluizenField;
            }
            set {
                this.monOnderdelenMolensGemalenSluizenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MonOnderdelenMolensGemalenSluizen_Wz", IsNullable=true)]
        public XXXOmschrijving30e[] MonOnderdelenMolensGemalenSluizen_Wz {
            get {
                return this.monOnderdelenMolensGemalenSluizen_WzField;
            }
            set {
                this.monOnderdelenMolensGemalenSluizen_WzField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MonOnderdelenDijkenDijklichamen", IsNullable=true)]
        public XXXOmschrijving50e[] MonOnderdelenDijkenDijklichamen {
            get {
                return this.monOnderdelenDijkenDijklichamenField;
            }
            set {
                this.monOnderdelenDijkenDijklichamenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MonOnderdelenTuinenParken", IsNullable=true)]
        public XXXOmschrijving30e[] MonOnderdelenTuinenParken {
            get {
                return this.monOnderdelenTuinenParkenField;
            }
            set {
                this.monOnderdelenTuinenParkenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e MonOnderdelen_1ArcheologischMonument {
            get {
                return this.monOnderdelen_1ArcheologischMonumentField;
            }
            set {
                this.monOnderdelen_1ArcheologischMonumentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e MonOnderdelenAnders {
            get {
                return this.monOnderdelenAndersField;
            }
            set {
                this.monOnderdelenAndersField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class MONUMEBeschermdstadsofdorpsgezicht {
        
        private XXXOmschrijving20e mONSlopenField;
        
        private XXXOmschrijving20e mONVervangingTeSlopenBWField;
        
        private XXXOmschrijving750e mONSlopen_MONWatGaatGebeurenField;
        
        private XXXOmschrijving20e mONVervangingTeSlopenBW_OmgevingsvergunningAangevraagdField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e MONSlopen {
            get {
                return this.mONSlopenField;
            }
            set {
                this.mONSlopenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e MONVervangingTeSlopenBW {
            get {
                return this.mONVervangingTeSlopenBWField;
            }
            set {
                this.mONVervangingTeSlopenBWField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e MONSlopen_MONWatGaatGebeuren {
            get {
                return this.mONSlopen_MONWatGaatGebeurenField;
            }
            set {
                this.mONSlopen_MONWatGaatGebeurenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e MONVervangingTeSlopenBW_OmgevingsvergunningAangevraagd {
            get {
                return this.mONVervangingTeSlopenBW_OmgevingsvergunningAangevraagdField;
            }
            set {
                this.mONVervangingTeSlopenBW_OmgevingsvergunningAangevraagdField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class OBMBuitenInrichtingenGrp {
        
        private OBIActiviteiten oBIActiviteitenField;
        
        public OBIActiviteiten OBIActiviteiten {
            get {
                return this.oBIActiviteitenField;
            }
            set {
                this.oBIActiviteitenField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class OBIActiviteiten {
        
        private XXXOmschrijving500e[] welkeActiviteitenUitvoerenField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        [System.Xml.Serialization.XmlElementAttribute("WelkeActiviteitenUitvoeren")]
        public XXXOmschrijving500e[] WelkeActiviteitenUitvoeren {
            get {
                return this.welkeActiviteitenUitvoerenField;
            }
            set {
                this.welkeActiviteitenUitvoerenField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class ReclameGrp {
        
        private RECLAMOverig rECLAMOverigField;
        
        private RECLAMAlgemeen rECLAMAlgemeenField;
        
        private RECLAMSoortenpermanentie rECLAMSoortenpermanentieField;
        
        private RECLAMDetailsreclame rECLAMDetailsreclameField;
        
        public RECLAMOverig RECLAMOverig {
            get {
                return this.rECLAMOverigField;
            }
            set {
                this.rECLAMOverigField = value;
            }
        }
        
        public RECLAMAlgemeen RECLAMAlgemeen {
            get {
                return this.rECLAMAlgemeenField;
            }
            set {
                this.rECLAMAlgemeenField = value;
            }
        }
        
        public RECLAMSoortenpermanentie RECLAMSoortenpermanentie {
            get {
                return this.rECLAMSoortenpermanentieField;
            }
            set {
                this.rECLAMSoortenpermanentieField = value;
            }
        }
        
        public RECLAMDetailsreclame RECLAMDetailsreclame {
            get {
                return this.rECLAMDetailsreclameField;
            }
            set {
                this.rECLAMDetailsreclameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class RECLAMOverig {
        
        private XXXOmschrijving50e keuzeObjectField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving50e KeuzeObject {
            get {
                return this.keuzeObjectField;
            }
            set {
                this.keuzeObjectField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class RECLAMAlgemeen {
        
        private XXXOmschrijving50e reclameOnderdeelField;
        
        private XXXOmschrijving750e toelichtingAndereReclameField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving50e ReclameOnderdeel {
            get {
                return this.reclameOnderdeelField;
            }
            set {
                this.reclameOnderdeelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e ToelichtingAndereReclame {
            get {
                return this.toelichtingAndereReclameField;
            }
            set {
                this.toelichtingAndereReclameField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class RECLAMSoortenpermanentie {
        
        private XXXOmschrijving20e permanentieReclameField;
        
        private Datume beginDatumField;
        
        private Datume eindDatumField;
        
        private XXXOmschrijving750e toelichtingReclameField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving20e PermanentieReclame {
            get {
                return this.permanentieReclameField;
            }
            set {
                this.permanentieReclameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume BeginDatum {
            get {
                return this.beginDatumField;
            }
            set {
                this.beginDatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume EindDatum {
            get {
                return this.eindDatumField;
            }
            set {
                this.eindDatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e ToelichtingReclame {
            get {
                return this.toelichtingReclameField;
            }
            set {
                this.toelichtingReclameField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class RECLAMDetailsreclame {
        
        private XXXNonNegativeInteger6e aantalReclameObjectenField;
        
        private XXXOmschrijving750e afmetingReclameField;
        
        private XXXOmschrijving750e hoogteReclameField;
        
        private XXXOmschrijving750e materiaalEnVerlichtingField;
        
        private XXXOmschrijving750e tekstReclameField;
        
        private XXXOmschrijving30e reclameORZField;
        
        private XXXOmschrijving750e contactgegevensField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXNonNegativeInteger6e AantalReclameObjecten {
            get {
                return this.aantalReclameObjectenField;
            }
            set {
                this.aantalReclameObjectenField = value;
            }
        }
        
        public XXXOmschrijving750e AfmetingReclame {
            get {
                return this.afmetingReclameField;
            }
            set {
                this.afmetingReclameField = value;
            }
        }
        
        public XXXOmschrijving750e HoogteReclame {
            get {
                return this.hoogteReclameField;
            }
            set {
                this.hoogteReclameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e MateriaalEnVerlichting {
            get {
                return this.materiaalEnVerlichtingField;
            }
            set {
                this.materiaalEnVerlichtingField = value;
            }
        }
        
        public XXXOmschrijving750e TekstReclame {
            get {
                return this.tekstReclameField;
            }
            set {
                this.tekstReclameField = value;
            }
        }
        
        public XXXOmschrijving30e ReclameORZ {
            get {
                return this.reclameORZField;
            }
            set {
                this.reclameORZField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e Contactgegevens {
            get {
                return this.contactgegevensField;
            }
            set {
                this.contactgegevensField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class RoerendeZakenGrp {
        
        private RZAlgemeen rZAlgemeenField;
        
        public RZAlgemeen RZAlgemeen {
            get {
                return this.rZAlgemeenField;
            }
            set {
                this.rZAlgemeenField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class RZAlgemeen {
        
        private XXXOmschrijving150e roerendeZakenField;
        
        private XXXOmschrijving20e onbepaaldeTijdOpslaanField;
        
        private Datume datumBeindigingOpslagField;
        
        private XXXOmschrijving20e opslagDoorAnderePersoonInstantieField;
        
        private XXXOmschrijving150e nAWAnderePersoonInstantieField;
        
        private XXXOmschrijving150e omvangOpslagField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving150e RoerendeZaken {
            get {
                return this.roerendeZakenField;
            }
            set {
                this.roerendeZakenField = value;
            }
        }
        
        public XXXOmschrijving20e OnbepaaldeTijdOpslaan {
            get {
                return this.onbepaaldeTijdOpslaanField;
            }
            set {
                this.onbepaaldeTijdOpslaanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume DatumBeindigingOpslag {
            get {
                return this.datumBeindigingOpslagField;
            }
            set {
                this.datumBeindigingOpslagField = value;
            }
        }
        
        public XXXOmschrijving20e OpslagDoorAnderePersoonInstantie {
            get {
                return this.opslagDoorAnderePersoonInstantieField;
            }
            set {
                this.opslagDoorAnderePersoonInstantieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e NAWAnderePersoonInstantie {
            get {
                return this.nAWAnderePersoonInstantieField;
            }
            set {
                this.nAWAnderePersoonInstantieField = value;
            }
        }
        
        public XXXOmschrijving150e OmvangOpslag {
            get {
                return this.omvangOpslagField;
            }
            set {
                this.omvangOpslagField = value;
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
    }
}
