using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class MILIEURubriek {
        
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
        
        public XXXOmschrijving150e rubriekTitel {
            get {
                return this.rubriekTitelField;
            }
            set {
                this.rubriekTitelField = value;
            }
        }
        
        public XXXOmschrijving50e rubriekType {
            get {
                return this.rubriekTypeField;
            }
            set {
                this.rubriekTypeField = value;
            }
        }
        
        public XXXOmschrijving20e rubriekGroep {
            get {
                return this.rubriekGroepField;
            }
            set {
                this.rubriekGroepField = value;
            }
        }
        
        public MILIEUDoelgroepenbeleidenbedrijfsmilieuplan MILIEUDoelgroepenbeleidenbedrijfsmilieuplan {
            get {
                return this.mILIEUDoelgroepenbeleidenbedrijfsmilieuplanField;
            }
            set {
                this.mILIEUDoelgroepenbeleidenbedrijfsmilieuplanField = value;
            }
        }
        
        public MILIEUBestaandevergunningenenmeldingen MILIEUBestaandevergunningenenmeldingen {
            get {
                return this.mILIEUBestaandevergunningenenmeldingenField;
            }
            set {
                this.mILIEUBestaandevergunningenenmeldingenField = value;
            }
        }
        
        public MILIEUExtramaatregelen MILIEUExtramaatregelen {
            get {
                return this.mILIEUExtramaatregelenField;
            }
            set {
                this.mILIEUExtramaatregelenField = value;
            }
        }
        
        public MILIEUGegevensinrichting MILIEUGegevensinrichting {
            get {
                return this.mILIEUGegevensinrichtingField;
            }
            set {
                this.mILIEUGegevensinrichtingField = value;
            }
        }
        
        public MILIEUProefnemingen MILIEUProefnemingen {
            get {
                return this.mILIEUProefnemingenField;
            }
            set {
                this.mILIEUProefnemingenField = value;
            }
        }
        
        public MILIEUGegevensverandering MILIEUGegevensverandering {
            get {
                return this.mILIEUGegevensveranderingField;
            }
            set {
                this.mILIEUGegevensveranderingField = value;
            }
        }
        
        public MILIEUBeschermdnatuurmonument MILIEUBeschermdnatuurmonument {
            get {
                return this.mILIEUBeschermdnatuurmonumentField;
            }
            set {
                this.mILIEUBeschermdnatuurmonumentField = value;
            }
        }
        
        public MILIEUGebiedindeEcologischeHoofdstructuur MILIEUGebiedindeEcologischeHoofdstructuur {
            get {
                return this.mILIEUGebiedindeEcologischeHoofdstructuurField;
            }
            set {
                this.mILIEUGebiedindeEcologischeHoofdstructuurField = value;
            }
        }
        
        public MILIEUInvloedbeschrijvingophetnatuurgebied MILIEUInvloedbeschrijvingophetnatuurgebied {
            get {
                return this.mILIEUInvloedbeschrijvingophetnatuurgebiedField;
            }
            set {
                this.mILIEUInvloedbeschrijvingophetnatuurgebiedField = value;
            }
        }
        
        public MILIEUFloraenfaunaindenabijheid MILIEUFloraenfaunaindenabijheid {
            get {
                return this.mILIEUFloraenfaunaindenabijheidField;
            }
            set {
                this.mILIEUFloraenfaunaindenabijheidField = value;
            }
        }
        
        public MILIEUHabitatrichtlijngebied MILIEUHabitatrichtlijngebied {
            get {
                return this.mILIEUHabitatrichtlijngebiedField;
            }
            set {
                this.mILIEUHabitatrichtlijngebiedField = value;
            }
        }
        
        public MILIEUVogelrichtlijngebied MILIEUVogelrichtlijngebied {
            get {
                return this.mILIEUVogelrichtlijngebiedField;
            }
            set {
                this.mILIEUVogelrichtlijngebiedField = value;
            }
        }
        
        public MILIEUNatuurgebiedenindenabijheid MILIEUNatuurgebiedenindenabijheid {
            get {
                return this.mILIEUNatuurgebiedenindenabijheidField;
            }
            set {
                this.mILIEUNatuurgebiedenindenabijheidField = value;
            }
        }
        
        public MILIEUMerbeoordelingsplicht MILIEUMerbeoordelingsplicht {
            get {
                return this.mILIEUMerbeoordelingsplichtField;
            }
            set {
                this.mILIEUMerbeoordelingsplichtField = value;
            }
        }
        
        public MILIEUMERbeoordelingsplichtMILIEUMerplicht MILIEUMERbeoordelingsplichtMILIEUMerplicht {
            get {
                return this.mILIEUMERbeoordelingsplichtMILIEUMerplichtField;
            }
            set {
                this.mILIEUMERbeoordelingsplichtMILIEUMerplichtField = value;
            }
        }
        
        public MILIEUMilieuzorg MILIEUMilieuzorg {
            get {
                return this.mILIEUMilieuzorgField;
            }
            set {
                this.mILIEUMilieuzorgField = value;
            }
        }
        
        public MILIEUOmgevingvandeinrichting MILIEUOmgevingvandeinrichting {
            get {
                return this.mILIEUOmgevingvandeinrichtingField;
            }
            set {
                this.mILIEUOmgevingvandeinrichtingField = value;
            }
        }
        
        public MILIEUOngewonevoorvallen MILIEUOngewonevoorvallen {
            get {
                return this.mILIEUOngewonevoorvallenField;
            }
            set {
                this.mILIEUOngewonevoorvallenField = value;
            }
        }
        
        public MILIEUBedrijfstijden MILIEUBedrijfstijden {
            get {
                return this.mILIEUBedrijfstijdenField;
            }
            set {
                this.mILIEUBedrijfstijdenField = value;
            }
        }
        
        public MILIEUBestemming MILIEUBestemming {
            get {
                return this.mILIEUBestemmingField;
            }
            set {
                this.mILIEUBestemmingField = value;
            }
        }
        
        public MILIEUToekomstigeontwikkelingen MILIEUToekomstigeontwikkelingen {
            get {
                return this.mILIEUToekomstigeontwikkelingenField;
            }
            set {
                this.mILIEUToekomstigeontwikkelingenField = value;
            }
        }
        
        public MILIEUWijzevaststellenmilieubelasting MILIEUWijzevaststellenmilieubelasting {
            get {
                return this.mILIEUWijzevaststellenmilieubelastingField;
            }
            set {
                this.mILIEUWijzevaststellenmilieubelastingField = value;
            }
        }
    }
}
