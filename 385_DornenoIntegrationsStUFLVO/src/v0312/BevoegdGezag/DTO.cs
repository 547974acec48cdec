namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class GRONDWOverig {
        
        private XXXOmschrijving150e naamBeschermingsgebiedField;
        
        private XXXOmschrijving50e[] zoneBeschermingsgebiedActiviteitenPlaatsField;
        
        private XXXOmschrijving20e wetMilieubeheerField;
        
        private XXXOmschrijving100e[] activiteitenOfStoffenField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving150e NaamBeschermingsgebied {
            get {
                return this.naamBeschermingsgebiedField;
            }
            set {
                this.naamBeschermingsgebiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ZoneBeschermingsgebiedActiviteitenPlaats", IsNullable=true)]
        public XXXOmschrijving50e[] ZoneBeschermingsgebiedActiviteitenPlaats {
            get {
                return this.zoneBeschermingsgebiedActiviteitenPlaatsField;
            }
            set {
                this.zoneBeschermingsgebiedActiviteitenPlaatsField = value;
            }
        }
        
        public XXXOmschrijving20e WetMilieubeheer {
            get {
                return this.wetMilieubeheerField;
            }
            set {
                this.wetMilieubeheerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ActiviteitenOfStoffen", IsNullable=true)]
        public XXXOmschrijving100e[] ActiviteitenOfStoffen {
            get {
                return this.activiteitenOfStoffenField;
            }
            set {
                this.activiteitenOfStoffenField = value;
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
    public class GRONDWConstructies {
        
        private XXXOmschrijving150e aardConstructieField;
        
        private XXXOmschrijving150e doelConstructieField;
        
        private XXXOmschrijving150e stoffenConstructieField;
        
        private XXXOmschrijving50e maximaleInhoudTransportcapaciteitField;
        
        private XXXOmschrijving150e materialenConstructieField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving150e AardConstructie {
            get {
                return this.aardConstructieField;
            }
            set {
                this.aardConstructieField = value;
            }
        }
        
        public XXXOmschrijving150e DoelConstructie {
            get {
                return this.doelConstructieField;
            }
            set {
                this.doelConstructieField = value;
            }
        }
        
        public XXXOmschrijving150e StoffenConstructie {
            get {
                return this.stoffenConstructieField;
            }
            set {
                this.stoffenConstructieField = value;
            }
        }
        
        public XXXOmschrijving50e MaximaleInhoudTransportcapaciteit {
            get {
                return this.maximaleInhoudTransportcapaciteitField;
            }
            set {
                this.maximaleInhoudTransportcapaciteitField = value;
            }
        }
        
        public XXXOmschrijving150e MaterialenConstructie {
            get {
                return this.materialenConstructieField;
            }
            set {
                this.materialenConstructieField = value;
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
    public class GRONDWBegraafplaatsen {
        
        private XXXOmschrijving50e oppervlakteBegraafplaatsField;
        
        private XXXOmschrijving20e uitstrooiplaatsAssenField;
        
        private XXXOmschrijving50e oppervlakteVanDeUitstrooiplaatsField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving50e OppervlakteBegraafplaats {
            get {
                return this.oppervlakteBegraafplaatsField;
            }
            set {
                this.oppervlakteBegraafplaatsField = value;
            }
        }
        
        public XXXOmschrijving20e UitstrooiplaatsAssen {
            get {
                return this.uitstrooiplaatsAssenField;
            }
            set {
                this.uitstrooiplaatsAssenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving50e OppervlakteVanDeUitstrooiplaats {
            get {
                return this.oppervlakteVanDeUitstrooiplaatsField;
            }
            set {
                this.oppervlakteVanDeUitstrooiplaatsField = value;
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
    public class GRONDWBoorputten {
        
        private XXXOmschrijving20e bodemsaneringUitgevoerdField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving20e BodemsaneringUitgevoerd {
            get {
                return this.bodemsaneringUitgevoerdField;
            }
            set {
                this.bodemsaneringUitgevoerdField = value;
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
    public class GRONDWRoerenvandegrond {
        
        private XXXOmschrijving150e omschrijvingVoorgenomenWerkzaamhedenField;
        
        private XXXNonNegativeInteger6e maximaleDiepteGrondGeroerdField;
        
        private XXXOmschrijving150e stoffenWerkzaamhedenGebruiktField;
        
        private XXXOmschrijving20e doorIngreepAantastingPlaatsvindenField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving150e OmschrijvingVoorgenomenWerkzaamheden {
            get {
                return this.omschrijvingVoorgenomenWerkzaamhedenField;
            }
            set {
                this.omschrijvingVoorgenomenWerkzaamhedenField = value;
            }
        }
        
        public XXXNonNegativeInteger6e MaximaleDiepteGrondGeroerd {
            get {
                return this.maximaleDiepteGrondGeroerdField;
            }
            set {
                this.maximaleDiepteGrondGeroerdField = value;
            }
        }
        
        public XXXOmschrijving150e StoffenWerkzaamhedenGebruikt {
            get {
                return this.stoffenWerkzaamhedenGebruiktField;
            }
            set {
                this.stoffenWerkzaamhedenGebruiktField = value;
            }
        }
        
        public XXXOmschrijving20e DoorIngreepAantastingPlaatsvinden {
            get {
                return this.doorIngreepAantastingPlaatsvindenField;
            }
            set {
                this.doorIngreepAantastingPlaatsvindenField = value;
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
    public class GRONDWVerkeerenvervoer {
        
        private XXXOmschrijving750e omschrijvingVoorzieningenEnWerkzaamhedenField;
        
        private XXXOmschrijving150e materialenWordenGebruiktField;
        
        private XXXOmschrijving150e beschrijfAfvoerHemelwaterField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving750e OmschrijvingVoorzieningenEnWerkzaamheden {
            get {
                return this.omschrijvingVoorzieningenEnWerkzaamhedenField;
            }
            set {
                this.omschrijvingVoorzieningenEnWerkzaamhedenField = value;
            }
        }
        
        public XXXOmschrijving150e MaterialenWordenGebruikt {
            get {
                return this.materialenWordenGebruiktField;
            }
            set {
                this.materialenWordenGebruiktField = value;
            }
        }
        
        public XXXOmschrijving150e BeschrijfAfvoerHemelwater {
            get {
                return this.beschrijfAfvoerHemelwaterField;
            }
            set {
                this.beschrijfAfvoerHemelwaterField = value;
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
    public class GRONDWKamperenenrecreatie {
        
        private XXXOmschrijving150e voorgenomenGebruikVanHetTerreinField;
        
        private XXXOmschrijving150e voorgenomenActiviteitenVanHetTerreinField;
        
        private XXXOmschrijving150e voorzieningenOpHetTerreinAanwezigField;
        
        private XXXOmschrijving50e oppervlakteTerreinField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving150e VoorgenomenGebruikVanHetTerrein {
            get {
                return this.voorgenomenGebruikVanHetTerreinField;
            }
            set {
                this.voorgenomenGebruikVanHetTerreinField = value;
            }
        }
        
        public XXXOmschrijving150e VoorgenomenActiviteitenVanHetTerrein {
            get {
                return this.voorgenomenActiviteitenVanHetTerreinField;
            }
            set {
                this.voorgenomenActiviteitenVanHetTerreinField = value;
            }
        }
        
        public XXXOmschrijving150e VoorzieningenOpHetTerreinAanwezig {
            get {
                return this.voorzieningenOpHetTerreinAanwezigField;
            }
            set {
                this.voorzieningenOpHetTerreinAanwezigField = value;
            }
        }
        
        public XXXOmschrijving50e OppervlakteTerrein {
            get {
                return this.oppervlakteTerreinField;
            }
            set {
                this.oppervlakteTerreinField = value;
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
    public class GRONDWLozingindebodem {
        
        private XXXOmschrijving150e aardTeLozenStoffenField;
        
        private XXXOmschrijving150e herkomstTeLozenStoffenField;
        
        private XXXOmschrijving20e hoeVindtDeLozingPlaatsField;
        
        private XXXOmschrijving50e hoeVindtDeLozingPlaats_CategorieIBAInstallatieField;
        
        private XXXOmschrijving150e hoeVindtDeLozingPlaatsBeschrijfHoeDeLozingPlaatsvindtField;
        
        private XXXOmschrijving150e eindbestemmingBehandeldeAfvalwaterField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving150e AardTeLozenStoffen {
            get {
                return this.aardTeLozenStoffenField;
            }
            set {
                this.aardTeLozenStoffenField = value;
            }
        }
        
        public XXXOmschrijving150e HerkomstTeLozenStoffen {
            get {
                return this.herkomstTeLozenStoffenField;
            }
            set {
                this.herkomstTeLozenStoffenField = value;
            }
        }
        
        public XXXOmschrijving20e HoeVindtDeLozingPlaats {
            get {
                return this.hoeVindtDeLozingPlaatsField;
            }
            set {
                this.hoeVindtDeLozingPlaatsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving50e HoeVindtDeLozingPlaats_CategorieIBAInstallatie {
            get {
                return this.hoeVindtDeLozingPlaats_CategorieIBAInstallatieField;
            }
            set {
                this.hoeVindtDeLozingPlaats_CategorieIBAInstallatieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e HoeVindtDeLozingPlaatsBeschrijfHoeDeLozingPlaatsvindt {
            get {
                return this.hoeVindtDeLozingPlaatsBeschrijfHoeDeLozingPlaatsvindtField;
            }
            set {
                this.hoeVindtDeLozingPlaatsBeschrijfHoeDeLozingPlaatsvindtField = value;
            }
        }
        
        public XXXOmschrijving150e EindbestemmingBehandeldeAfvalwater {
            get {
                return this.eindbestemmingBehandeldeAfvalwaterField;
            }
            set {
                this.eindbestemmingBehandeldeAfvalwaterField = value;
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
    public class GRONDWAnderehandelingen {
        
        private XXXOmschrijving750e beschrijfHandelingenNadeligBeinvloedenField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving750e BeschrijfHandelingenNadeligBeinvloeden {
            get {
                return this.beschrijfHandelingenNadeligBeinvloedenField;
            }
            set {
                this.beschrijfHandelingenNadeligBeinvloedenField = value;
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
    public class GRONDWMaatregelen {
        
        private XXXOmschrijving750e beschrijfMaatregelenVerontreinigingVoorkomenField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving750e BeschrijfMaatregelenVerontreinigingVoorkomen {
            get {
                return this.beschrijfMaatregelenVerontreinigingVoorkomenField;
            }
            set {
                this.beschrijfMaatregelenVerontreinigingVoorkomenField = value;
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
    public class GRONDWOverzichtbaggerspecie {
        
        private XXXOmschrijving150e naamOfNummerPartijBaggerField;
        
        private XXXOmschrijving150e herkomstBaggerField;
        
        private XXXOmschrijving150e kwaliteitBaggerField;
        
        private XXXOmschrijving150e toepassingBaggerField;
        
        private XXXNonNegativeInteger6e toegepasteHoeveelheidBaggerspecieM3JaarField;
        
        private XXXNonNegativeInteger6e oppervlakteBaggerspecieField;
        
        private XXXNonNegativeInteger6e diepteBenedenMaaiveldmBaggerspecieField;
        
        private XXXNonNegativeInteger6e laagdikteBovenMaaiveldBaggerspecieField;
        
        private XXXOmschrijving20e opslagBaggerspecieBinnenGebiedField;
        
        private XXXOmschrijving150e wijzeVanBaggerOpslagField;
        
        private XXXOmschrijving50e opslagBaggerspecieBinnenGebied_OpslaghoeveelheidBaggerField;
        
        private XXXOmschrijving20e overslagBaggerspecieBinnenGebiedField;
        
        private XXXOmschrijving150e wijzeVanBaggerOverslagField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving150e NaamOfNummerPartijBagger {
            get {
                return this.naamOfNummerPartijBaggerField;
            }
            set {
                this.naamOfNummerPartijBaggerField = value;
            }
        }
        
        public XXXOmschrijving150e HerkomstBagger {
            get {
                return this.herkomstBaggerField;
            }
            set {
                this.herkomstBaggerField = value;
            }
        }
        
        public XXXOmschrijving150e KwaliteitBagger {
            get {
                return this.kwaliteitBaggerField;
            }
            set {
                this.kwaliteitBaggerField = value;
            }
        }
        
        public XXXOmschrijving150e ToepassingBagger {
            get {
                return this.toepassingBaggerField;
            }
            set {
                this.toepassingBaggerField = value;
            }
        }
        
        public XXXNonNegativeInteger6e ToegepasteHoeveelheidBaggerspecieM3Jaar {
            get {
                return this.toegepasteHoeveelheidBaggerspecieM3JaarField;
            }
            set {
                this.toegepasteHoeveelheidBaggerspecieM3JaarField = value;
            }
        }
        
        public XXXNonNegativeInteger6e OppervlakteBaggerspecie {
            get {
                return this.oppervlakteBaggerspecieField;
            }
            set {
                this.oppervlakteBaggerspecieField = value;
            }
        }
        
        public XXXNonNegativeInteger6e DiepteBenedenMaaiveldmBaggerspecie {
            get {
                return this.diepteBenedenMaaiveldmBaggerspecieField;
            }
            set {
                this.diepteBenedenMaaiveldmBaggerspecieField = value;
            }
        }
        
        public XXXNonNegativeInteger6e LaagdikteBovenMaaiveldBaggerspecie {
            get {
                return this.laagdikteBovenMaaiveldBaggerspecieField;
            }
            set {
                this.laagdikteBovenMaaiveldBaggerspecieField = value;
            }
        }
        
        public XXXOmschrijving20e OpslagBaggerspecieBinnenGebied {
            get {
                return this.opslagBaggerspecieBinnenGebiedField;
            }
            set {
                this.opslagBaggerspecieBinnenGebiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e WijzeVanBaggerOpslag {
            get {
                return this.wijzeVanBaggerOpslagField;
            }
            set {
                this.wijzeVanBaggerOpslagField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving50e OpslagBaggerspecieBinnenGebied_OpslaghoeveelheidBagger {
            get {
                return this.opslagBaggerspecieBinnenGebied_OpslaghoeveelheidBaggerField;
            }
            set {
                this.opslagBaggerspecieBinnenGebied_OpslaghoeveelheidBaggerField = value;
            }
        }
        
        public XXXOmschrijving20e OverslagBaggerspecieBinnenGebied {
            get {
                return this.overslagBaggerspecieBinnenGebiedField;
            }
            set {
                this.overslagBaggerspecieBinnenGebiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e WijzeVanBaggerOverslag {
            get {
                return this.wijzeVanBaggerOverslagField;
            }
            set {
                this.wijzeVanBaggerOverslagField = value;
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
    public class GRONDWOverzichtboorputten {
        
        private XXXOmschrijving150e naamBoorputField;
        
        private XXXOmschrijving50e zoneBoringBoorputField;
        
        private XXXOmschrijving150e doelBoorputField;
        
        private XXXOmschrijving150e boorputDiepteBenedenMaaiveldmField;
        
        private XXXOmschrijving20e boorputAantastingSlecht_doorlatendeLagenField;
        
        private XXXOmschrijving150e diameterBoorputtenField;
        
        private XXXOmschrijving150e boorputAardConstructieField;
        
        private XXXOmschrijving50e boorputGebruikteMaterialenField;
        
        private XXXOmschrijving20e gebruikvloeistoffenBoorputField;
        
        private XXXOmschrijving50e gebruikteStoffenBoorputField;
        
        private XXXOmschrijving150e gebruikvloeistoffen_FunctieStoffenBoorputField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving150e NaamBoorput {
            get {
                return this.naamBoorputField;
            }
            set {
                this.naamBoorputField = value;
            }
        }
        
        public XXXOmschrijving50e ZoneBoringBoorput {
            get {
                return this.zoneBoringBoorputField;
            }
            set {
                this.zoneBoringBoorputField = value;
            }
        }
        
        public XXXOmschrijving150e DoelBoorput {
            get {
                return this.doelBoorputField;
            }
            set {
                this.doelBoorputField = value;
            }
        }
        
        public XXXOmschrijving150e BoorputDiepteBenedenMaaiveldm {
            get {
                return this.boorputDiepteBenedenMaaiveldmField;
            }
            set {
                this.boorputDiepteBenedenMaaiveldmField = value;
            }
        }
        
        public XXXOmschrijving20e BoorputAantastingSlecht_doorlatendeLagen {
            get {
                return this.boorputAantastingSlecht_doorlatendeLagenField;
            }
            set {
                this.boorputAantastingSlecht_doorlatendeLagenField = value;
            }
        }
        
        public XXXOmschrijving150e DiameterBoorputten {
            get {
                return this.diameterBoorputtenField;
            }
            set {
                this.diameterBoorputtenField = value;
            }
        }
        
        public XXXOmschrijving150e BoorputAardConstructie {
            get {
                return this.boorputAardConstructieField;
            }
            set {
                this.boorputAardConstructieField = value;
            }
        }
        
        public XXXOmschrijving50e BoorputGebruikteMaterialen {
            get {
                return this.boorputGebruikteMaterialenField;
            }
            set {
                this.boorputGebruikteMaterialenField = value;
            }
        }
        
        public XXXOmschrijving20e GebruikvloeistoffenBoorput {
            get {
                return this.gebruikvloeistoffenBoorputField;
            }
            set {
                this.gebruikvloeistoffenBoorputField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving50e GebruikteStoffenBoorput {
            get {
                return this.gebruikteStoffenBoorputField;
            }
            set {
                this.gebruikteStoffenBoorputField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e Gebruikvloeistoffen_FunctieStoffenBoorput {
            get {
                return this.gebruikvloeistoffen_FunctieStoffenBoorputField;
            }
            set {
                this.gebruikvloeistoffen_FunctieStoffenBoorputField = value;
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
