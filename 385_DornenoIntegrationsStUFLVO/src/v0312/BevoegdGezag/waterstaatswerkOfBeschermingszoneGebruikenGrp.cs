namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class WaterstaatswerkOfBeschermingszoneGebruikenGrp {
        
        private WOBGWaterstaatwerkofbeschermingszonegebruiken wOBGWaterstaatwerkofbeschermingszonegebruikenField;
        
        private WOBGActiviteitenindewaterbodemuitvoeren wOBGActiviteitenindewaterbodemuitvoerenField;
        
        private WOBGActiviteiteninopofnabijeenwaterkeringuitvoeren wOBGActiviteiteninopofnabijeenwaterkeringuitvoerenField;
        
        private WOBGBeplantingaanbrengenofverwijderen wOBGBeplantingaanbrengenofverwijderenField;
        
        private WOBGBeschoeiingoeververdedigingplaatsen wOBGBeschoeiingoeververdedigingplaatsenField;
        
        private WOBGBouwwerkennietzijndegebouwenoprichtenindeNoordzee wOBGBouwwerkennietzijndegebouwenoprichtenindeNoordzeeField;
        
        private WOBGBrugaanleggenwijzigenofverwijderen wOBGBrugaanleggenwijzigenofverwijderenField;
        
        private WOBGDammetofzonderduikeraanleggenwijzigenofverwijderen wOBGDammetofzonderduikeraanleggenwijzigenofverwijderenField;
        
        private WOBGKabelsofleidingenaanleggen wOBGKabelsofleidingenaanleggenField;
        
        private WOBGLigplaatsinnemen wOBGLigplaatsinnemenField;
        
        private WOBGNatuurontwikkelenofinrichten wOBGNatuurontwikkelenofinrichtenField;
        
        private WOBGOppervlaktewaterlichaamdempen wOBGOppervlaktewaterlichaamdempenField;
        
        private WOBGOppervlaktewaterlichaamgraven wOBGOppervlaktewaterlichaamgravenField;
        
        private WOBGOverigeactiviteiteninofnabijeenoppervlaktewaterlichaamuitvoeren wOBGOverigeactiviteiteninofnabijeenoppervlaktewaterlichaamuitvoerenField;
        
        private WOBGSteigerofvlonderbouwenwijzigenofverwijderen wOBGSteigerofvlonderbouwenwijzigenofverwijderenField;
        
        private WOBGVersneldeafvoerregenwaterdoorverhardoppervlak wOBGVersneldeafvoerregenwaterdoorverhardoppervlakField;
        
        private WOBGWaterpeilwijzigen wOBGWaterpeilwijzigenField;
        
        private WOBGBeplantinginofnabijeenoppervlaktewaterlichaamaanbrengen wOBGBeplantinginofnabijeenoppervlaktewaterlichaamaanbrengenField;
        
        private WOBGVerhardoppervlakwaaronderdakoppervlakaanbrengen wOBGVerhardoppervlakwaaronderdakoppervlakaanbrengenField;
        
        /// <remarks/>
        public WOBGWaterstaatwerkofbeschermingszonegebruiken WOBGWaterstaatwerkofbeschermingszonegebruiken {
            get {
                return this.wOBGWaterstaatwerkofbeschermingszonegebruikenField;
            }
            set {
                this.wOBGWaterstaatwerkofbeschermingszonegebruikenField = value;
            }
        }
        
        /// <remarks/>
        public WOBGActiviteitenindewaterbodemuitvoeren WOBGActiviteitenindewaterbodemuitvoeren {
            get {
                return this.wOBGActiviteitenindewaterbodemuitvoerenField;
            }
            set {
                this.wOBGActiviteitenindewaterbodemuitvoerenField = value;
            }
        }
        
        /// <remarks/>
        public WOBGActiviteiteninopofnabijeenwaterkeringuitvoeren WOBGActiviteiteninopofnabijeenwaterkeringuitvoeren {
            get {
                return this.wOBGActiviteiteninopofnabijeenwaterkeringuitvoerenField;
            }
            set {
                this.wOBGActiviteiteninopofnabijeenwaterkeringuitvoerenField = value;
            }
        }
        
        /// <remarks/>
        public WOBGBeplantingaanbrengenofverwijderen WOBGBeplantingaanbrengenofverwijderen {
            get {
                return this.wOBGBeplantingaanbrengenofverwijderenField;
            }
            set {
                this.wOBGBeplantingaanbrengenofverwijderenField = value;
            }
        }
        
        /// <remarks/>
        public WOBGBeschoeiingoeververdedigingplaatsen WOBGBeschoeiingoeververdedigingplaatsen {
            get {
                return this.wOBGBeschoeiingoeververdedigingplaatsenField;
            }
            set {
                this.wOBGBeschoeiingoeververdedigingplaatsenField = value;
            }
        }
        
        /// <remarks/>
        public WOBGBouwwerkennietzijndegebouwenoprichtenindeNoordzee WOBGBouwwerkennietzijndegebouwenoprichtenindeNoordzee {
            get {
                return this.wOBGBouwwerkennietzijndegebouwenoprichtenindeNoordzeeField;
            }
            set {
                this.wOBGBouwwerkennietzijndegebouwenoprichtenindeNoordzeeField = value;
            }
        }
        
        /// <remarks/>
        public WOBGBrugaanleggenwijzigenofverwijderen WOBGBrugaanleggenwijzigenofverwijderen {
            get {
                return this.wOBGBrugaanleggenwijzigenofverwijderenField;
            }
            set {
                this.wOBGBrugaanleggenwijzigenofverwijderenField = value;
            }
        }
        
        /// <remarks/>
        public WOBGDammetofzonderduikeraanleggenwijzigenofverwijderen WOBGDammetofzonderduikeraanleggenwijzigenofverwijderen {
            get {
                return this.wOBGDammetofzonderduikeraanleggenwijzigenofverwijderenField;
            }
            set {
                this.wOBGDammetofzonderduikeraanleggenwijzigenofverwijderenField = value;
            }
        }
        
        /// <remarks/>
        public WOBGKabelsofleidingenaanleggen WOBGKabelsofleidingenaanleggen {
            get {
                return this.wOBGKabelsofleidingenaanleggenField;
            }
            set {
                this.wOBGKabelsofleidingenaanleggenField = value;
            }
        }
        
        /// <remarks/>
        public WOBGLigplaatsinnemen WOBGLigplaatsinnemen {
            get {
                return this.wOBGLigplaatsinnemenField;
            }
            set {
                this.wOBGLigplaatsinnemenField = value;
            }
        }
        
        /// <remarks/>
        public WOBGNatuurontwikkelenofinrichten WOBGNatuurontwikkelenofinrichten {
            get {
                return this.wOBGNatuurontwikkelenofinrichtenField;
            }
            set {
                this.wOBGNatuurontwikkelenofinrichtenField = value;
            }
        }
        
        /// <remarks/>
        public WOBGOppervlaktewaterlichaamdempen WOBGOppervlaktewaterlichaamdempen {
            get {
                return this.wOBGOppervlaktewaterlichaamdempenField;
            }
            set {
                this.wOBGOppervlaktewaterlichaamdempenField = value;
            }
        }
        
        /// <remarks/>
        public WOBGOppervlaktewaterlichaamgraven WOBGOppervlaktewaterlichaamgraven {
            get {
                return this.wOBGOppervlaktewaterlichaamgravenField;
            }
            set {
                this.wOBGOppervlaktewaterlichaamgravenField = value;
            }
        }
        
        /// <remarks/>
        public WOBGOverigeactiviteiteninofnabijeenoppervlaktewaterlichaamuitvoeren WOBGOverigeactiviteiteninofnabijeenoppervlaktewaterlichaamuitvoeren {
            get {
                return this.wOBGOverigeactiviteiteninofnabijeenoppervlaktewaterlichaamuitvoerenField;
            }
            set {
                this.wOBGOverigeactiviteiteninofnabijeenoppervlaktewaterlichaamuitvoerenField = value;
            }
        }
        
        /// <remarks/>
        public WOBGSteigerofvlonderbouwenwijzigenofverwijderen WOBGSteigerofvlonderbouwenwijzigenofverwijderen {
            get {
                return this.wOBGSteigerofvlonderbouwenwijzigenofverwijderenField;
            }
            set {
                this.wOBGSteigerofvlonderbouwenwijzigenofverwijderenField = value;
            }
        }
        
        /// <remarks/>
        public WOBGVersneldeafvoerregenwaterdoorverhardoppervlak WOBGVersneldeafvoerregenwaterdoorverhardoppervlak {
            get {
                return this.wOBGVersneldeafvoerregenwaterdoorverhardoppervlakField;
            }
            set {
                this.wOBGVersneldeafvoerregenwaterdoorverhardoppervlakField = value;
            }
        }
        
        /// <remarks/>
        public WOBGWaterpeilwijzigen WOBGWaterpeilwijzigen {
            get {
                return this.wOBGWaterpeilwijzigenField;
            }
            set {
                this.wOBGWaterpeilwijzigenField = value;
            }
        }
        
        /// <remarks/>
        public WOBGBeplantinginofnabijeenoppervlaktewaterlichaamaanbrengen WOBGBeplantinginofnabijeenoppervlaktewaterlichaamaanbrengen {
            get {
                return this.wOBGBeplantinginofnabijeenoppervlaktewaterlichaamaanbrengenField;
            }
            set {
                this.wOBGBeplantinginofnabijeenoppervlaktewaterlichaamaanbrengenField = value;
            }
        }
        
        /// <remarks/>
        public WOBGVerhardoppervlakwaaronderdakoppervlakaanbrengen WOBGVerhardoppervlakwaaronderdakoppervlakaanbrengen {
            get {
                return this.wOBGVerhardoppervlakwaaronderdakoppervlakaanbrengenField;
            }
            set {
                this.wOBGVerhardoppervlakwaaronderdakoppervlakaanbrengenField = value;
            }
        }
    }
}
