namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class BOMActiviteiten {
        
        private XXXOmschrijving500e[] activiteitenKeuzeField;
        
        private XXXOmschrijving20e activiteitenKeuzeMilieueffectRaportageField;
        
        private XXXOmschrijving20e milieueffectRapportOpstellenField;
        
        private XXXOmschrijving500e[] activiteitenKeuzeActiviteitenInstallatieVoedingField;
        
        private XXXOmschrijving500e[] activiteitenKeuzeActiviteitenHandelingenMortelField;
        
        private XXXOmschrijving500e[] activiteitenKeuzeDierenaantallenField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        [System.Xml.Serialization.XmlElementAttribute("ActiviteitenKeuze")]
        public XXXOmschrijving500e[] ActiviteitenKeuze {
            get {
                return this.activiteitenKeuzeField;
            }
            set {
                this.activiteitenKeuzeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e ActiviteitenKeuzeMilieueffectRaportage {
            get {
                return this.activiteitenKeuzeMilieueffectRaportageField;
            }
            set {
                this.activiteitenKeuzeMilieueffectRaportageField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e MilieueffectRapportOpstellen {
            get {
                return this.milieueffectRapportOpstellenField;
            }
            set {
                this.milieueffectRapportOpstellenField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ActiviteitenKeuzeActiviteitenInstallatieVoeding", IsNullable=true)]
        public XXXOmschrijving500e[] ActiviteitenKeuzeActiviteitenInstallatieVoeding {
            get {
                return this.activiteitenKeuzeActiviteitenInstallatieVoedingField;
            }
            set {
                this.activiteitenKeuzeActiviteitenInstallatieVoedingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ActiviteitenKeuzeActiviteitenHandelingenMortel", IsNullable=true)]
        public XXXOmschrijving500e[] ActiviteitenKeuzeActiviteitenHandelingenMortel {
            get {
                return this.activiteitenKeuzeActiviteitenHandelingenMortelField;
            }
            set {
                this.activiteitenKeuzeActiviteitenHandelingenMortelField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ActiviteitenKeuzeDierenaantallen", IsNullable=true)]
        public XXXOmschrijving500e[] ActiviteitenKeuzeDierenaantallen {
            get {
                return this.activiteitenKeuzeDierenaantallenField;
            }
            set {
                this.activiteitenKeuzeDierenaantallenField = value;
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
    public partial class BOMActiviteiten2 {
        
        private XXXOmschrijving20e drempelwaardeKeuzeField;
        
        private XXXOmschrijving20e milieueffectRapportOpstellenField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving20e DrempelwaardeKeuze {
            get {
                return this.drempelwaardeKeuzeField;
            }
            set {
                this.drempelwaardeKeuzeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e MilieueffectRapportOpstellen {
            get {
                return this.milieueffectRapportOpstellenField;
            }
            set {
                this.milieueffectRapportOpstellenField = value;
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
    public partial class BOMMeldingAIM {
        
        private XXXOmschrijving100e hoeMeldingIndienenField;
        
        private XXXOmschrijving750e toelichtingMeldingAIMField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving100e HoeMeldingIndienen {
            get {
                return this.hoeMeldingIndienenField;
            }
            set {
                this.hoeMeldingIndienenField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e ToelichtingMeldingAIM {
            get {
                return this.toelichtingMeldingAIMField;
            }
            set {
                this.toelichtingMeldingAIMField = value;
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
    public partial class BouwenGrp {
        
        private BOUWENZorgwoningen bOUWENZorgwoningenField;
        
        private BOUWENDevergunning bOUWENDevergunningField;
        
        private BOUWENWaargaatubouwen bOUWENWaargaatubouwenField;
        
        private BOUWENVeranderingafmetingen bOUWENVeranderingafmetingenField;
        
        private BOUWENSeizoensgebondenentijdelijk bOUWENSeizoensgebondenentijdelijkField;
        
        private BOUWENGebruik bOUWENGebruikField;
        
        private BOUWENHoeveelheidwoningeneenheden bOUWENHoeveelheidwoningeneenhedenField;
        
        private BOUWENGebruikOppervlakten bOUWENGebruikOppervlaktenField;
        
        private BOUWENUiterlijkbouwwerkenkosten bOUWENUiterlijkbouwwerkenkostenField;
        
        private BOUWENWonenenzorg bOUWENWonenenzorgField;
        
        public BOUWENZorgwoningen BOUWENZorgwoningen {
            get {
                return this.bOUWENZorgwoningenField;
            }
            set {
                this.bOUWENZorgwoningenField = value;
            }
        }

        public BOUWENDevergunning BOUWENDevergunning {
            get {
                return this.bOUWENDevergunningField;
            }
            set {
                this.bOUWENDevergunningField = value;
            }
        }

        public BOUWENWaargaatubouwen BOUWENWaargaatubouwen {
            get {
                return this.bOUWENWaargaatubouwenField;
            }
            set {
                this.bOUWENWaargaatubouwenField = value;
            }
        }

        public BOUWENVeranderingafmetingen BOUWENVeranderingafmetingen {
            get {
                return this.bOUWENVeranderingafmetingenField;
            }
            set {
                this.bOUWENVeranderingafmetingenField = value;
            }
        }

        public BOUWENSeizoensgebondenentijdelijk BOUWENSeizoensgebondenentijdelijk {
            get {
                return this.bOUWENSeizoensgebondenentijdelijkField;
            }
            set {
                this.bOUWENSeizoensgebondenentijdelijkField = value;
            }
        }

        public BOUWENGebruik BOUWENGebruik {
            get {
                return this.bOUWENGebruikField;
            }
            set {
                this.bOUWENGebruikField = value;
            }
        }

        public BOUWENHoeveelheidwoningeneenheden BOUWENHoeveelheidwoningeneenheden {
            get {
                return this.bOUWENHoeveelheidwoningeneenhedenField;
            }
            set {
                this.bOUWENHoeveelheidwoningeneenhedenField = value;
            }
        }

        public BOUWENGebruikOppervlakten BOUWENGebruikOppervlakten {
            get {
                return this.bOUWENGebruikOppervlaktenField;
            }
            set {
                this.bOUWENGebruikOppervlaktenField = value;
            }
        }

        public BOUWENUiterlijkbouwwerkenkosten BOUWENUiterlijkbouwwerkenkosten {
            get {
                return this.bOUWENUiterlijkbouwwerkenkostenField;
            }
            set {
                this.bOUWENUiterlijkbouwwerkenkostenField = value;
            }
        }

        public BOUWENWonenenzorg BOUWENWonenenzorg {
            get {
                return this.bOUWENWonenenzorgField;
            }
            set {
                this.bOUWENWonenenzorgField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class BOUWENZorgwoningen {
        
        private XXXOmschrijving20e sprakeVanZorgwoningField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving20e SprakeVanZorgwoning {
            get {
                return this.sprakeVanZorgwoningField;
            }
            set {
                this.sprakeVanZorgwoningField = value;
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
    public partial class BOUWENDevergunning {
        
        private XXXOmschrijving50e bouwvormField;
        
        private XXXOmschrijving750e toelichtingBouwwerkzaamhedenField;
        
        private XXXOmschrijving30e typeBouwvergunningField;
        
        private XXXOmschrijving20e faseringReguliereBouwvergunningField;
        
        private XXXOmschrijving20e eerdereBouwvergunningField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving50e Bouwvorm {
            get {
                return this.bouwvormField;
            }
            set {
                this.bouwvormField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e ToelichtingBouwwerkzaamheden {
            get {
                return this.toelichtingBouwwerkzaamhedenField;
            }
            set {
                this.toelichtingBouwwerkzaamhedenField = value;
            }
        }

        public XXXOmschrijving30e TypeBouwvergunning {
            get {
                return this.typeBouwvergunningField;
            }
            set {
                this.typeBouwvergunningField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e FaseringReguliereBouwvergunning {
            get {
                return this.faseringReguliereBouwvergunningField;
            }
            set {
                this.faseringReguliereBouwvergunningField = value;
            }
        }

        public XXXOmschrijving20e EerdereBouwvergunning {
            get {
                return this.eerdereBouwvergunningField;
            }
            set {
                this.eerdereBouwvergunningField = value;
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
    public partial class BOUWENWaargaatubouwen {
        
        private XXXOmschrijving50e keuzeObjectField;
        
        private XXXOmschrijving20e naamBijgebouwField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving50e KeuzeObject {
            get {
                return this.keuzeObjectField;
            }
            set {
                this.keuzeObjectField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e NaamBijgebouw {
            get {
                return this.naamBijgebouwField;
            }
            set {
                this.naamBijgebouwField = value;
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
    public partial class BOUWENVeranderingafmetingen {
        
        private XXXOmschrijving20e veranderingBrutoOppervlakteBouwwerkField;
        
        private XXXNonNegativeInteger6e brutoOppervlakteBouwwerkVoorField;
        
        private XXXNonNegativeInteger6e brutoOppervlakteBouwwerkNaField;
        
        private XXXOmschrijving20e veranderingBrutoInhoudBouwwerkField;
        
        private XXXNonNegativeInteger6e brutoInhoudBouwwerkVoorField;
        
        private XXXNonNegativeInteger6e brutoInhoudBouwwerkNaField;
        
        private XXXOmschrijving20e veranderingBebouwdeOppervlakteTerreinField;
        
        private XXXNonNegativeInteger6e bebouwdeOppervlakteTerreinVoorField;
        
        private XXXNonNegativeInteger6e bebouwdeOppervlakteTerreinNaField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving20e VeranderingBrutoOppervlakteBouwwerk {
            get {
                return this.veranderingBrutoOppervlakteBouwwerkField;
            }
            set {
                this.veranderingBrutoOppervlakteBouwwerkField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger6e BrutoOppervlakteBouwwerkVoor {
            get {
                return this.brutoOppervlakteBouwwerkVoorField;
            }
            set {
                this.brutoOppervlakteBouwwerkVoorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger6e BrutoOppervlakteBouwwerkNa {
            get {
                return this.brutoOppervlakteBouwwerkNaField;
            }
            set {
                this.brutoOppervlakteBouwwerkNaField = value;
            }
        }

        public XXXOmschrijving20e VeranderingBrutoInhoudBouwwerk {
            get {
                return this.veranderingBrutoInhoudBouwwerkField;
            }
            set {
                this.veranderingBrutoInhoudBouwwerkField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger6e BrutoInhoudBouwwerkVoor {
            get {
                return this.brutoInhoudBouwwerkVoorField;
            }
            set {
                this.brutoInhoudBouwwerkVoorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger6e BrutoInhoudBouwwerkNa {
            get {
                return this.brutoInhoudBouwwerkNaField;
            }
            set {
                this.brutoInhoudBouwwerkNaField = value;
            }
        }

        public XXXOmschrijving20e VeranderingBebouwdeOppervlakteTerrein {
            get {
                return this.veranderingBebouwdeOppervlakteTerreinField;
            }
            set {
                this.veranderingBebouwdeOppervlakteTerreinField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger6e BebouwdeOppervlakteTerreinVoor {
            get {
                return this.bebouwdeOppervlakteTerreinVoorField;
            }
            set {
                this.bebouwdeOppervlakteTerreinVoorField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger6e BebouwdeOppervlakteTerreinNa {
            get {
                return this.bebouwdeOppervlakteTerreinNaField;
            }
            set {
                this.bebouwdeOppervlakteTerreinNaField = value;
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
    public partial class BOUWENSeizoensgebondenentijdelijk {
        
        private XXXOmschrijving20e seizoensgebondenBouwwerkField;
        
        private XXXOmschrijving20e beginSeizoenBouwField;
        
        private XXXOmschrijving20e eindSeizoenBouwField;
        
        private XXXOmschrijving20e tijdelijkBouwwerkField;
        
        private XXXNonNegativeInteger6e instandhoudTermijntijdelijkBouwField;
        
        private XXXNonNegativeInteger3e instandhoudTermijntijdelijkBouwJaarField;
        
        private XXXNonNegativeInteger3e hoeveelMaandenField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving20e SeizoensgebondenBouwwerk {
            get {
                return this.seizoensgebondenBouwwerkField;
            }
            set {
                this.seizoensgebondenBouwwerkField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e BeginSeizoenBouw {
            get {
                return this.beginSeizoenBouwField;
            }
            set {
                this.beginSeizoenBouwField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e EindSeizoenBouw {
            get {
                return this.eindSeizoenBouwField;
            }
            set {
                this.eindSeizoenBouwField = value;
            }
        }

        public XXXOmschrijving20e TijdelijkBouwwerk {
            get {
                return this.tijdelijkBouwwerkField;
            }
            set {
                this.tijdelijkBouwwerkField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger6e InstandhoudTermijntijdelijkBouw {
            get {
                return this.instandhoudTermijntijdelijkBouwField;
            }
            set {
                this.instandhoudTermijntijdelijkBouwField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger3e InstandhoudTermijntijdelijkBouwJaar {
            get {
                return this.instandhoudTermijntijdelijkBouwJaarField;
            }
            set {
                this.instandhoudTermijntijdelijkBouwJaarField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger3e HoeveelMaanden {
            get {
                return this.hoeveelMaandenField;
            }
            set {
                this.hoeveelMaandenField = value;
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
    public partial class BOUWENGebruik {
        
        private XXXOmschrijving30e[] huidigGebruikBouwwerkField;
        
        private XXXOmschrijving750e anderHuidigGebruikBouwwerkField;
        
        private XXXOmschrijving30e[] toekomstigGebruikBouwwerkField;
        
        private XXXNonNegativeInteger6e gebrOppWonenField;
        
        private XXXNonNegativeInteger6e vlOppVerblWonenField;
        
        private XXXOmschrijving750e anderToekomstigGebruikBouwwerkField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        [System.Xml.Serialization.XmlElementAttribute("HuidigGebruikBouwwerk")]
        public XXXOmschrijving30e[] HuidigGebruikBouwwerk {
            get {
                return this.huidigGebruikBouwwerkField;
            }
            set {
                this.huidigGebruikBouwwerkField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e AnderHuidigGebruikBouwwerk {
            get {
                return this.anderHuidigGebruikBouwwerkField;
            }
            set {
                this.anderHuidigGebruikBouwwerkField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ToekomstigGebruikBouwwerk")]
        public XXXOmschrijving30e[] ToekomstigGebruikBouwwerk {
            get {
                return this.toekomstigGebruikBouwwerkField;
            }
            set {
                this.toekomstigGebruikBouwwerkField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger6e GebrOppWonen {
            get {
                return this.gebrOppWonenField;
            }
            set {
                this.gebrOppWonenField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger6e VlOppVerblWonen {
            get {
                return this.vlOppVerblWonenField;
            }
            set {
                this.vlOppVerblWonenField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e AnderToekomstigGebruikBouwwerk {
            get {
                return this.anderToekomstigGebruikBouwwerkField;
            }
            set {
                this.anderToekomstigGebruikBouwwerkField = value;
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
    public partial class BOUWENHoeveelheidwoningeneenheden {
        
        private XXXNonNegativeInteger6e aantalHuurwoningenField;
        
        private XXXNonNegativeInteger6e aantalHuurwooneenhedenField;
        
        private XXXNonNegativeInteger6e aantalKoopwoningenField;
        
        private XXXNonNegativeInteger6e aantalKoopwooneenhedenField;
        
        private XXXOmschrijving20e bewonerBouwwerkField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXNonNegativeInteger6e AantalHuurwoningen {
            get {
                return this.aantalHuurwoningenField;
            }
            set {
                this.aantalHuurwoningenField = value;
            }
        }

        public XXXNonNegativeInteger6e AantalHuurwooneenheden {
            get {
                return this.aantalHuurwooneenhedenField;
            }
            set {
                this.aantalHuurwooneenhedenField = value;
            }
        }

        public XXXNonNegativeInteger6e AantalKoopwoningen {
            get {
                return this.aantalKoopwoningenField;
            }
            set {
                this.aantalKoopwoningenField = value;
            }
        }

        public XXXNonNegativeInteger6e AantalKoopwooneenheden {
            get {
                return this.aantalKoopwooneenhedenField;
            }
            set {
                this.aantalKoopwooneenhedenField = value;
            }
        }

        public XXXOmschrijving20e BewonerBouwwerk {
            get {
                return this.bewonerBouwwerkField;
            }
            set {
                this.bewonerBouwwerkField = value;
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
    public partial class BOUWENGebruikOppervlakten {
        
        private oppervlaktePerFunctieGrp[] oppervlakteField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        [System.Xml.Serialization.XmlElementAttribute("oppervlakte")]
        public oppervlaktePerFunctieGrp[] oppervlakte {
            get {
                return this.oppervlakteField;
            }
            set {
                this.oppervlakteField = value;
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
    public partial class oppervlaktePerFunctieGrp {
        
        private XXXOmschrijving30e gebruiksFunctieField;
        
        private XXXNonNegativeInteger6e aantalPersonenField;
        
        private XXXNonNegativeInteger6e gebruiksOppervlakteField;
        
        private XXXNonNegativeInteger6e vloeroppervlakteVerblijfsgebiedField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving30e gebruiksFunctie {
            get {
                return this.gebruiksFunctieField;
            }
            set {
                this.gebruiksFunctieField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger6e aantalPersonen {
            get {
                return this.aantalPersonenField;
            }
            set {
                this.aantalPersonenField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger6e gebruiksOppervlakte {
            get {
                return this.gebruiksOppervlakteField;
            }
            set {
                this.gebruiksOppervlakteField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger6e vloeroppervlakteVerblijfsgebied {
            get {
                return this.vloeroppervlakteVerblijfsgebiedField;
            }
            set {
                this.vloeroppervlakteVerblijfsgebiedField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class BOUWENUiterlijkbouwwerkenkosten {
        
        private BOUWEOnderdeelGrp[] onderdeelField;
        
        private XXXOmschrijving750e omschrijvingMateriaalKleurgebruikField;
        
        private XXXOmschrijving20e bouwplanMondToelichtenField;
        
        private XXXNonNegativeInteger10e geschattekostenField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        [System.Xml.Serialization.XmlElementAttribute("onderdeel")]
        public BOUWEOnderdeelGrp[] onderdeel {
            get {
                return this.onderdeelField;
            }
            set {
                this.onderdeelField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e OmschrijvingMateriaalKleurgebruik {
            get {
                return this.omschrijvingMateriaalKleurgebruikField;
            }
            set {
                this.omschrijvingMateriaalKleurgebruikField = value;
            }
        }

        public XXXOmschrijving20e BouwplanMondToelichten {
            get {
                return this.bouwplanMondToelichtenField;
            }
            set {
                this.bouwplanMondToelichtenField = value;
            }
        }

        public XXXNonNegativeInteger10e Geschattekosten {
            get {
                return this.geschattekostenField;
            }
            set {
                this.geschattekostenField = value;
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
