namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class MILIEUGegevensverandering {
        
        private XXXOmschrijving750e watIsDeAardVanDeVeranderingField;
        
        private XXXOmschrijving20e veranderingVanInvloedField;
        
        private XXXOmschrijving750e welkeGegevenseranderingVanInvloedField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving750e WatIsDeAardVanDeVerandering {
            get {
                return this.watIsDeAardVanDeVeranderingField;
            }
            set {
                this.watIsDeAardVanDeVeranderingField = value;
            }
        }
        
        public XXXOmschrijving20e VeranderingVanInvloed {
            get {
                return this.veranderingVanInvloedField;
            }
            set {
                this.veranderingVanInvloedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e WelkeGegevenseranderingVanInvloed {
            get {
                return this.welkeGegevenseranderingVanInvloedField;
            }
            set {
                this.welkeGegevenseranderingVanInvloedField = value;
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
    public class MILIEUBeschermdnatuurmonument {
        
        private XXXOmschrijving20e inrichtingNabijBeschermdNatuurmonumentField;
        
        private XXXNonNegativeInteger10e beschermdNatuurmonumentAfstandField;
        
        private XXXOmschrijving150e beschermdNatuurmonumentNaamField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving20e InrichtingNabijBeschermdNatuurmonument {
            get {
                return this.inrichtingNabijBeschermdNatuurmonumentField;
            }
            set {
                this.inrichtingNabijBeschermdNatuurmonumentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger10e BeschermdNatuurmonumentAfstand {
            get {
                return this.beschermdNatuurmonumentAfstandField;
            }
            set {
                this.beschermdNatuurmonumentAfstandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e BeschermdNatuurmonumentNaam {
            get {
                return this.beschermdNatuurmonumentNaamField;
            }
            set {
                this.beschermdNatuurmonumentNaamField = value;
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
    public class MILIEUGebiedindeEcologischeHoofdstructuur {
        
        private XXXOmschrijving20e inrichtingNabijEcologischeHoofdstructuurField;
        
        private XXXNonNegativeInteger10e ecologischeHoofdstructuurAfstandField;
        
        private XXXOmschrijving150e eHSGebiedNaamField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving20e InrichtingNabijEcologischeHoofdstructuur {
            get {
                return this.inrichtingNabijEcologischeHoofdstructuurField;
            }
            set {
                this.inrichtingNabijEcologischeHoofdstructuurField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger10e EcologischeHoofdstructuurAfstand {
            get {
                return this.ecologischeHoofdstructuurAfstandField;
            }
            set {
                this.ecologischeHoofdstructuurAfstandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e EHSGebiedNaam {
            get {
                return this.eHSGebiedNaamField;
            }
            set {
                this.eHSGebiedNaamField = value;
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
    public class MILIEUInvloedbeschrijvingophetnatuurgebied {
        
        private XXXOmschrijving20e invloedbeschrijvingIndicatorField;
        
        private XXXOmschrijving20e compenserendeMaatregelenIndicatorField;
        
        private XXXOmschrijving750e maatregelbeschrijvingField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving20e InvloedbeschrijvingIndicator {
            get {
                return this.invloedbeschrijvingIndicatorField;
            }
            set {
                this.invloedbeschrijvingIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e CompenserendeMaatregelenIndicator {
            get {
                return this.compenserendeMaatregelenIndicatorField;
            }
            set {
                this.compenserendeMaatregelenIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e Maatregelbeschrijving {
            get {
                return this.maatregelbeschrijvingField;
            }
            set {
                this.maatregelbeschrijvingField = value;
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
    public class MILIEUFloraenfaunaindenabijheid {
        
        private XXXOmschrijving20e inrichtingNabijFloraEnFaunaGrensField;
        
        private XXXOmschrijving750e floraEnFaunaSoortenBeschrijvingField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving20e InrichtingNabijFloraEnFaunaGrens {
            get {
                return this.inrichtingNabijFloraEnFaunaGrensField;
            }
            set {
                this.inrichtingNabijFloraEnFaunaGrensField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e FloraEnFaunaSoortenBeschrijving {
            get {
                return this.floraEnFaunaSoortenBeschrijvingField;
            }
            set {
                this.floraEnFaunaSoortenBeschrijvingField = value;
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
    public class MILIEUHabitatrichtlijngebied {
        
        private XXXOmschrijving20e inrichtingNabijHabitatrichtlijngebiedField;
        
        private XXXNonNegativeInteger10e habitatrichtlijngebiedAfstandField;
        
        private XXXOmschrijving150e habitatrichtlijngebiedNaamField;
        
        private XXXOmschrijving750e habitatrichtlijnGevolgenBeschrijvingField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving20e InrichtingNabijHabitatrichtlijngebied {
            get {
                return this.inrichtingNabijHabitatrichtlijngebiedField;
            }
            set {
                this.inrichtingNabijHabitatrichtlijngebiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger10e HabitatrichtlijngebiedAfstand {
            get {
                return this.habitatrichtlijngebiedAfstandField;
            }
            set {
                this.habitatrichtlijngebiedAfstandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e HabitatrichtlijngebiedNaam {
            get {
                return this.habitatrichtlijngebiedNaamField;
            }
            set {
                this.habitatrichtlijngebiedNaamField = value;
            }
        }
        
        public XXXOmschrijving750e HabitatrichtlijnGevolgenBeschrijving {
            get {
                return this.habitatrichtlijnGevolgenBeschrijvingField;
            }
            set {
                this.habitatrichtlijnGevolgenBeschrijvingField = value;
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
    public class MILIEUVogelrichtlijngebied {
        
        private XXXOmschrijving20e inrichtingNabijVogelrichtlijngebiedField;
        
        private XXXNonNegativeInteger10e vogelrichtlijngebiedAfstandField;
        
        private XXXOmschrijving150e vogelrichtlijngebiedNaamField;
        
        private XXXOmschrijving750e vogelrichtlijngebiedGevolgenBeschrijvingField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving20e InrichtingNabijVogelrichtlijngebied {
            get {
                return this.inrichtingNabijVogelrichtlijngebiedField;
            }
            set {
                this.inrichtingNabijVogelrichtlijngebiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger10e VogelrichtlijngebiedAfstand {
            get {
                return this.vogelrichtlijngebiedAfstandField;
            }
            set {
                this.vogelrichtlijngebiedAfstandField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e VogelrichtlijngebiedNaam {
            get {
                return this.vogelrichtlijngebiedNaamField;
            }
            set {
                this.vogelrichtlijngebiedNaamField = value;
            }
        }
        
        public XXXOmschrijving750e VogelrichtlijngebiedGevolgenBeschrijving {
            get {
                return this.vogelrichtlijngebiedGevolgenBeschrijvingField;
            }
            set {
                this.vogelrichtlijngebiedGevolgenBeschrijvingField = value;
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
    public class MILIEUNatuurgebiedenindenabijheid {
        
        private XXXOmschrijving50e[] nabijeGebiedSoortField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        [System.Xml.Serialization.XmlElementAttribute("NabijeGebiedSoort")]
        public XXXOmschrijving50e[] NabijeGebiedSoort {
            get {
                return this.nabijeGebiedSoortField;
            }
            set {
                this.nabijeGebiedSoortField = value;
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
    public class MILIEUMerbeoordelingsplicht {
        
        private XXXOmschrijving20e vermeldBijlageBesluitField;
        
        private XXXOmschrijving20e vermeldBijlageBesluit_DrempelwaardenOverschredenField;
        
        private XXXOmschrijving150e vermeldBijlageBesluit_CategorieMilieueffectrapportageField;
        
        private XXXOmschrijving20e vermeldBijlageBesluit_OmvangField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving20e VermeldBijlageBesluit {
            get {
                return this.vermeldBijlageBesluitField;
            }
            set {
                this.vermeldBijlageBesluitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e VermeldBijlageBesluit_DrempelwaardenOverschreden {
            get {
                return this.vermeldBijlageBesluit_DrempelwaardenOverschredenField;
            }
            set {
                this.vermeldBijlageBesluit_DrempelwaardenOverschredenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e VermeldBijlageBesluit_CategorieMilieueffectrapportage {
            get {
                return this.vermeldBijlageBesluit_CategorieMilieueffectrapportageField;
            }
            set {
                this.vermeldBijlageBesluit_CategorieMilieueffectrapportageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e VermeldBijlageBesluit_Omvang {
            get {
                return this.vermeldBijlageBesluit_OmvangField;
            }
            set {
                this.vermeldBijlageBesluit_OmvangField = value;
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
    public class MILIEUMERbeoordelingsplichtMILIEUMerplicht {
        
        private XXXOmschrijving20e activiteitKolom1Field;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving20e ActiviteitKolom1 {
            get {
                return this.activiteitKolom1Field;
            }
            set {
                this.activiteitKolom1Field = value;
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
    public class MILIEUMilieuzorg {
        
        private XXXOmschrijving20e mZSAanwezigField;
        
        private XXXOmschrijving20e mZSGecertificeerdField;
        
        private XXXOmschrijving20e[] normCertificeringField;
        
        private Datume normCertificering_CertificeringsDatumNENField;
        
        private Datume normCertificering_CertificeringsDatumEMASField;
        
        private XXXOmschrijving750e mZSAanwezig_ElementenGeertificeerdField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving20e MZSAanwezig {
            get {
                return this.mZSAanwezigField;
            }
            set {
                this.mZSAanwezigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e MZSGecertificeerd {
            get {
                return this.mZSGecertificeerdField;
            }
            set {
                this.mZSGecertificeerdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("NormCertificering", IsNullable=true)]
        public XXXOmschrijving20e[] NormCertificering {
            get {
                return this.normCertificeringField;
            }
            set {
                this.normCertificeringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume NormCertificering_CertificeringsDatumNEN {
            get {
                return this.normCertificering_CertificeringsDatumNENField;
            }
            set {
                this.normCertificering_CertificeringsDatumNENField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume NormCertificering_CertificeringsDatumEMAS {
            get {
                return this.normCertificering_CertificeringsDatumEMASField;
            }
            set {
                this.normCertificering_CertificeringsDatumEMASField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e MZSAanwezig_ElementenGeertificeerd {
            get {
                return this.mZSAanwezig_ElementenGeertificeerdField;
            }
            set {
                this.mZSAanwezig_ElementenGeertificeerdField = value;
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
    public class MILIEUOmgevingvandeinrichting {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class MILIEUOngewonevoorvallen {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class MILIEUBedrijfstijden {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class MILIEUBestemming {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class MILIEUToekomstigeontwikkelingen {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class MILIEUWijzevaststellenmilieubelasting {
        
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
}
