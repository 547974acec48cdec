namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class GGSOverig {
        
        private XXXOmschrijving150e naamGeslotenStortplaatsField;
        
        private XXXOmschrijving150e huidigeGebruikGeslotenStortplaatsField;
        
        private XXXOmschrijving750e beschrijfGeslotenStortplaatsField;
        
        private XXXOmschrijving750e beschrijfNazorgvoorzieningenField;
        
        private XXXOmschrijving20e zakelijkRechtOpGrondgebiedField;
        
        private XXXOmschrijving750e namenAdressenZakelijkRechtField;
        
        private XXXOmschrijving20e persoonlijkRechtOpGrondgebiedField;
        
        private XXXOmschrijving750e namenAdressenPersoonlijkRechtField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving150e NaamGeslotenStortplaats {
            get {
                return this.naamGeslotenStortplaatsField;
            }
            set {
                this.naamGeslotenStortplaatsField = value;
            }
        }
        
        public XXXOmschrijving150e HuidigeGebruikGeslotenStortplaats {
            get {
                return this.huidigeGebruikGeslotenStortplaatsField;
            }
            set {
                this.huidigeGebruikGeslotenStortplaatsField = value;
            }
        }
        
        public XXXOmschrijving750e BeschrijfGeslotenStortplaats {
            get {
                return this.beschrijfGeslotenStortplaatsField;
            }
            set {
                this.beschrijfGeslotenStortplaatsField = value;
            }
        }
        
        public XXXOmschrijving750e BeschrijfNazorgvoorzieningen {
            get {
                return this.beschrijfNazorgvoorzieningenField;
            }
            set {
                this.beschrijfNazorgvoorzieningenField = value;
            }
        }
        
        public XXXOmschrijving20e ZakelijkRechtOpGrondgebied {
            get {
                return this.zakelijkRechtOpGrondgebiedField;
            }
            set {
                this.zakelijkRechtOpGrondgebiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e NamenAdressenZakelijkRecht {
            get {
                return this.namenAdressenZakelijkRechtField;
            }
            set {
                this.namenAdressenZakelijkRechtField = value;
            }
        }
        
        public XXXOmschrijving20e PersoonlijkRechtOpGrondgebied {
            get {
                return this.persoonlijkRechtOpGrondgebiedField;
            }
            set {
                this.persoonlijkRechtOpGrondgebiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e NamenAdressenPersoonlijkRecht {
            get {
                return this.namenAdressenPersoonlijkRechtField;
            }
            set {
                this.namenAdressenPersoonlijkRechtField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class GrondwaterbeschermingsgebiedenGrp {
        
        private GRONDWOverig gRONDWOverigField;
        
        private GRONDWConstructies gRONDWConstructiesField;
        
        private GRONDWBegraafplaatsen gRONDWBegraafplaatsenField;
        
        private GRONDWBoorputten gRONDWBoorputtenField;
        
        private GRONDWRoerenvandegrond gRONDWRoerenvandegrondField;
        
        private GRONDWVerkeerenvervoer gRONDWVerkeerenvervoerField;
        
        private GRONDWKamperenenrecreatie gRONDWKamperenenrecreatieField;
        
        private GRONDWLozingindebodem gRONDWLozingindebodemField;
        
        private GRONDWAnderehandelingen gRONDWAnderehandelingenField;
        
        private GRONDWMaatregelen gRONDWMaatregelenField;
        
        private GRONDWOverzichtbaggerspecie[] gRONDWOverzichtbaggerspecieField;
        
        private GRONDWOverzichtboorputten[] gRONDWOverzichtboorputtenField;
        
        private GRONDWOverzichtbouwstoffen[] gRONDWOverzichtbouwstoffenField;
        
        private GRONDWOverzichtmeststoffen[] gRONDWOverzichtmeststoffenField;
        
        private GRONDWOverzichtschadelijkestoffen[] gRONDWOverzichtschadelijkestoffenField;
        
        public GRONDWOverig GRONDWOverig {
            get {
                return this.gRONDWOverigField;
            }
            set {
                this.gRONDWOverigField = value;
            }
        }
        
        public GRONDWConstructies GRONDWConstructies {
            get {
                return this.gRONDWConstructiesField;
            }
            set {
                this.gRONDWConstructiesField = value;
            }
        }
        
        public GRONDWBegraafplaatsen GRONDWBegraafplaatsen {
            get {
                return this.gRONDWBegraafplaatsenField;
            }
            set {
                this.gRONDWBegraafplaatsenField = value;
            }
        }
        
        public GRONDWBoorputten GRONDWBoorputten {
            get {
                return this.gRONDWBoorputtenField;
            }
            set {
                this.gRONDWBoorputtenField = value;
            }
        }
        
        public GRONDWRoerenvandegrond GRONDWRoerenvandegrond {
            get {
                return this.gRONDWRoerenvandegrondField;
            }
            set {
                this.gRONDWRoerenvandegrondField = value;
            }
        }
        
        public GRONDWVerkeerenvervoer GRONDWVerkeerenvervoer {
            get {
                return this.gRONDWVerkeerenvervoerField;
            }
            set {
                this.gRONDWVerkeerenvervoerField = value;
            }
        }
        
        public GRONDWKamperenenrecreatie GRONDWKamperenenrecreatie {
            get {
                return this.gRONDWKamperenenrecreatieField;
            }
            set {
                this.gRONDWKamperenenrecreatieField = value;
            }
        }
        
        public GRONDWLozingindebodem GRONDWLozingindebodem {
            get {
                return this.gRONDWLozingindebodemField;
            }
            set {
                this.gRONDWLozingindebodemField = value;
            }
        }
        
        public GRONDWAnderehandelingen GRONDWAnderehandelingen {
            get {
                return this.gRONDWAnderehandelingenField;
            }
            set {
                this.gRONDWAnderehandelingenField = value;
            }
        }
        
        public GRONDWMaatregelen GRONDWMaatregelen {
            get {
                return this.gRONDWMaatregelenField;
            }
            set {
                this.gRONDWMaatregelenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GRONDWOverzichtbaggerspecie")]
        public GRONDWOverzichtbaggerspecie[] GRONDWOverzichtbaggerspecie {
            get {
                return this.gRONDWOverzichtbaggerspecieField;
            }
            set {
                this.gRONDWOverzichtbaggerspecieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GRONDWOverzichtboorputten")]
        public GRONDWOverzichtboorputten[] GRONDWOverzichtboorputten {
            get {
                return this.gRONDWOverzichtboorputtenField;
            }
            set {
                this.gRONDWOverzichtboorputtenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GRONDWOverzichtbouwstoffen")]
        public GRONDWOverzichtbouwstoffen[] GRONDWOverzichtbouwstoffen {
            get {
                return this.gRONDWOverzichtbouwstoffenField;
            }
            set {
                this.gRONDWOverzichtbouwstoffenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GRONDWOverzichtmeststoffen")]
        public GRONDWOverzichtmeststoffen[] GRONDWOverzichtmeststoffen {
            get {
                return this.gRONDWOverzichtmeststoffenField;
            }
            set {
                this.gRONDWOverzichtmeststoffenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("GRONDWOverzichtschadelijkestoffen")]
        public GRONDWOverzichtschadelijkestoffen[] GRONDWOverzichtschadelijkestoffen {
            get {
                return this.gRONDWOverzichtschadelijkestoffenField;
            }
            set {
                this.gRONDWOverzichtschadelijkestoffenField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class GRONDWOverig {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class GRONDWConstructies {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class GRONDWBegraafplaatsen {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class GRONDWBoorputten {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class GRONDWRoerenvandegrond {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class GRONDWVerkeerenvervoer {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class GRONDWKamperenenrecreatie {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class GRONDWLozingindebodem {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class GRONDWAnderehandelingen {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class GRONDWMaatregelen {
        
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
}
