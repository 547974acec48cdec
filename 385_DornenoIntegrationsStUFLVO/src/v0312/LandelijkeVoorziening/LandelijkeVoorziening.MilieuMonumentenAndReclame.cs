namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MILIEUOmgevingvandeinrichting {
        
        private XXXOmschrijving20e waarLigtDeInrichtingField;
        
        private XXXOmschrijving50e beschrijfDeOmgevingField;
        
        private XXXOmschrijving50e dichtstbijzijndeGevoeligeObjectField;
        
        private XXXNonNegativeInteger6e afstandvandegrensField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving20e WaarLigtDeInrichting {
            get {
                return this.waarLigtDeInrichtingField;
            }
            set {
                this.waarLigtDeInrichtingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving50e BeschrijfDeOmgeving {
            get {
                return this.beschrijfDeOmgevingField;
            }
            set {
                this.beschrijfDeOmgevingField = value;
            }
        }
        
        public XXXOmschrijving50e DichtstbijzijndeGevoeligeObject {
            get {
                return this.dichtstbijzijndeGevoeligeObjectField;
            }
            set {
                this.dichtstbijzijndeGevoeligeObjectField = value;
            }
        }
        
        public XXXNonNegativeInteger6e Afstandvandegrens {
            get {
                return this.afstandvandegrensField;
            }
            set {
                this.afstandvandegrensField = value;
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
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MILIEUOngewonevoorvallen {
        
        private XXXOmschrijving20e kunnenOnvoorzieneGebeurtenissenOptredenField;
        
        private XXXOmschrijving750e beschrijfField;
        
        private XXXOmschrijving750e kunnenOnvoorzieneGebeurtenissenOptreden_VoorkomenField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving20e KunnenOnvoorzieneGebeurtenissenOptreden {
            get {
                return this.kunnenOnvoorzieneGebeurtenissenOptredenField;
            }
            set {
                this.kunnenOnvoorzieneGebeurtenissenOptredenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e Beschrijf {
            get {
                return this.beschrijfField;
            }
            set {
                this.beschrijfField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e KunnenOnvoorzieneGebeurtenissenOptreden_Voorkomen {
            get {
                return this.kunnenOnvoorzieneGebeurtenissenOptreden_VoorkomenField;
            }
            set {
                this.kunnenOnvoorzieneGebeurtenissenOptreden_VoorkomenField = value;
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
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MILIEUBedrijfstijden {
        
        private XXXOmschrijving750e openingstijdenField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving750e Openingstijden {
            get {
                return this.openingstijdenField;
            }
            set {
                this.openingstijdenField = value;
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
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MILIEUBestemming {
        
        private XXXOmschrijving20e overeenstemmingField;
        
        private XXXOmschrijving20e vrijstellingField;
        
        private ExtraElementenExtraElement[] extraElementenField;

        public XXXOmschrijving20e Overeenstemming {
            get {
                return this.overeenstemmingField;
            }
            set {
                this.overeenstemmingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e Vrijstelling {
            get {
                return this.vrijstellingField;
            }
            set {
                this.vrijstellingField = value;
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
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MILIEUToekomstigeontwikkelingen {
        
        private XXXOmschrijving20e toekomstverwachtingField;
        
        private XXXOmschrijving750e toeenconcreteomschrijvingField;
        
        private XXXOmschrijving20e verwachteOntwikkelingenField;
        
        private XXXOmschrijving750e omschrijfTeVerwachtenOntwikkekingenField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving20e toekomstverwachting {
            get {
                return this.toekomstverwachtingField;
            }
            set {
                this.toekomstverwachtingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e toeenconcreteomschrijving {
            get {
                return this.toeenconcreteomschrijvingField;
            }
            set {
                this.toeenconcreteomschrijvingField = value;
            }
        }
        
        public XXXOmschrijving20e VerwachteOntwikkelingen {
            get {
                return this.verwachteOntwikkelingenField;
            }
            set {
                this.verwachteOntwikkelingenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e OmschrijfTeVerwachtenOntwikkekingen {
            get {
                return this.omschrijfTeVerwachtenOntwikkekingenField;
            }
            set {
                this.omschrijfTeVerwachtenOntwikkekingenField = value;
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
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MILIEUWijzevaststellenmilieubelasting {
        
        private XXXOmschrijving750e beschrijfMilieubelastingField;
        
        private XXXOmschrijving750e beschrijfWijzeMilieubelastingField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving750e BeschrijfMilieubelasting {
            get {
                return this.beschrijfMilieubelastingField;
            }
            set {
                this.beschrijfMilieubelastingField = value;
            }
        }
        
        public XXXOmschrijving750e BeschrijfWijzeMilieubelasting {
            get {
                return this.beschrijfWijzeMilieubelastingField;
            }
            set {
                this.beschrijfWijzeMilieubelastingField = value;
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
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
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
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MONUMEMonumenten {
        
        private XXXOmschrijving750e[] soortMonumentField;
        
        private XXXOmschrijving750e[] soortMonumentSoortMonumentGebouwdArchField;
        
        private XXXOmschrijving30e[] soortMonument_ProvMonumentField;
        
        private XXXOmschrijving30e[] soortMonumentGemMonumentField;
        
        private XXXOmschrijving50e monumentnummerField;
        
        private XXXOmschrijving150e naamMonumentField;
        
        private XXXOmschrijving20e beschermdeMonumentSlopenField;
        
        private XXXOmschrijving150e beschermdeMonumentSlopenWaaromSlopenField;
        
        private XXXOmschrijving20e functiewijzigingVanHetMonumentField;
        
        private XXXOmschrijving150e toekomstigeBestemmingField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        [System.Xml.Serialization.XmlElementAttribute("SoortMonument")]
        public XXXOmschrijving750e[] SoortMonument {
            get {
                return this.soortMonumentField;
            }
            set {
                this.soortMonumentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SoortMonumentSoortMonumentGebouwdArch", IsNullable=true)]
        public XXXOmschrijving750e[] SoortMonumentSoortMonumentGebouwdArch {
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
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MONUMEIngreepmonument {
        
        private XXXOmschrijving100e[] monOnderdelenField;
        
        private XXXOmschrijving750e[] monOnderdelenDakenGotenField;
        
        private XXXOmschrijving750e[] monOnderdelen_KozijnenRamenDeurenField;
        
        private XXXOmschrijving750e[] monOnderdelenGevelsField;
        
        private XXXOmschrijving750e[] monOnderdelenCascoConstructieField;
        
        private XXXOmschrijving750e[] monOnderdelenBinnenwerkField;
        
        private XXXOmschrijving750e[] monOnderdelenBuitenwerkField;
        
        private XXXOmschrijving750e[] monOnderdelenOrgelField;
        
        private XXXOmschrijving30e[] monOnderdelenBijzondereOnderdelenAlgemeenField;
        
        private XXXOmschrijving750e[] bijzondereOnderdelenAlgemeenBliksemafleidingField;
        
        private XXXOmschrijving750e[] bijzondereOnderdelenAlgemeen_BrandtrappenField;
        
        private XXXOmschrijving750e[] bijzondereOnderdelenAlgemeenReclameBebordingField;
        
        private XXXOmschrijving750e[] bijzondereOnderdelenAlgemeenBijzondereInstallatiesField;
        
        private XXXOmschrijving30e[] monOnderdelenMolensGemalenSluizenField;
        
        private XXXOmschrijving30e[] monOnderdelenMolensGemalenSluizen_WzField;
        
        private XXXOmschrijving50e[] monOnderdelenDijkenDijklichamenField;
        
        private XXXOmschrijving750e[] monOnderdelenTuinenParkenField;
        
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
        public XXXOmschrijving750e[] MonOnderdelenDakenGoten {
            get {
                return this.monOnderdelenDakenGotenField;
            }
            set {
                this.monOnderdelenDakenGotenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MonOnderdelen_KozijnenRamenDeuren", IsNullable=true)]
        public XXXOmschrijving750e[] MonOnderdelen_KozijnenRamenDeuren {
            get {
                return this.monOnderdelen_KozijnenRamenDeurenField;
            }
            set {
                this.monOnderdelen_KozijnenRamenDeurenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MonOnderdelenGevels", IsNullable=true)]
        public XXXOmschrijving750e[] MonOnderdelenGevels {
            get {
                return this.monOnderdelenGevelsField;
            }
            set {
                this.monOnderdelenGevelsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MonOnderdelenCascoConstructie", IsNullable=true)]
        public XXXOmschrijving750e[] MonOnderdelenCascoConstructie {
            get {
                return this.monOnderdelenCascoConstructieField;
            }
            set {
                this.monOnderdelenCascoConstructieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MonOnderdelenBinnenwerk", IsNullable=true)]
        public XXXOmschrijving750e[] MonOnderdelenBinnenwerk {
            get {
                return this.monOnderdelenBinnenwerkField;
            }
            set {
                this.monOnderdelenBinnenwerkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MonOnderdelenBuitenwerk", IsNullable=true)]
        public XXXOmschrijving750e[] MonOnderdelenBuitenwerk {
            get {
                return this.monOnderdelenBuitenwerkField;
            }
            set {
                this.monOnderdelenBuitenwerkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MonOnderdelenOrgel", IsNullable=true)]
        public XXXOmschrijving750e[] MonOnderdelenOrgel {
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
        public XXXOmschrijving750e[] BijzondereOnderdelenAlgemeenBliksemafleiding {
            get {
                return this.bijzondereOnderdelenAlgemeenBliksemafleidingField;
            }
            set {
                this.bijzondereOnderdelenAlgemeenBliksemafleidingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BijzondereOnderdelenAlgemeen_Brandtrappen", IsNullable=true)]
        public XXXOmschrijving750e[] BijzondereOnderdelenAlgemeen_Brandtrappen {
            get {
                return this.bijzondereOnderdelenAlgemeen_BrandtrappenField;
            }
            set {
                this.bijzondereOnderdelenAlgemeen_BrandtrappenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BijzondereOnderdelenAlgemeenReclameBebording", IsNullable=true)]
        public XXXOmschrijving750e[] BijzondereOnderdelenAlgemeenReclameBebording {
            get {
                return this.bijzondereOnderdelenAlgemeenReclameBebordingField;
            }
            set {
                this.bijzondereOnderdelenAlgemeenReclameBebordingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BijzondereOnderdelenAlgemeenBijzondereInstallaties", IsNullable=true)]
        public XXXOmschrijving750e[] BijzondereOnderdelenAlgemeenBijzondereInstallaties {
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
        public XXXOmschrijving750e[] MonOnderdelenTuinenParken {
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
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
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
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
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
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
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
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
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
}
