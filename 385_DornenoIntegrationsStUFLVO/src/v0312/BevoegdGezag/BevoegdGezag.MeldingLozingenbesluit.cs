namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class MLODBOAlgemeen {
        
        private XXXOmschrijving20e wijzigingEerdereMeldingField;
        
        private Datume datumEerdereMeldingField;
        
        private XXXOmschrijving150e geplandeBegindatumActiviteitField;
        
        private XXXOmschrijving150e geplandeEinddatumActiviteitField;
        
        private XXXOmschrijving100e[] watWiltULozenField;
        
        private XXXOmschrijving750e watIsDeAardEnOmvangVanDeLozingField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving20e WijzigingEerdereMelding {
            get {
                return this.wijzigingEerdereMeldingField;
            }
            set {
                this.wijzigingEerdereMeldingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume DatumEerdereMelding {
            get {
                return this.datumEerdereMeldingField;
            }
            set {
                this.datumEerdereMeldingField = value;
            }
        }
        
        public XXXOmschrijving150e GeplandeBegindatumActiviteit {
            get {
                return this.geplandeBegindatumActiviteitField;
            }
            set {
                this.geplandeBegindatumActiviteitField = value;
            }
        }
        
        public XXXOmschrijving150e GeplandeEinddatumActiviteit {
            get {
                return this.geplandeEinddatumActiviteitField;
            }
            set {
                this.geplandeEinddatumActiviteitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("WatWiltULozen")]
        public XXXOmschrijving100e[] WatWiltULozen {
            get {
                return this.watWiltULozenField;
            }
            set {
                this.watWiltULozenField = value;
            }
        }
        
        public XXXOmschrijving750e WatIsDeAardEnOmvangVanDeLozing {
            get {
                return this.watIsDeAardEnOmvangVanDeLozingField;
            }
            set {
                this.watIsDeAardEnOmvangVanDeLozingField = value;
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
    public partial class MLODBOHuishoudelijkafvalwater {
        
        private XXXOmschrijving20e watIsHetAantalInwonerequivalentenDatWordtGeloosdField;
        
        private XXXOmschrijving20e[] welkeZuiveringsvoorzieningWiltUToepassenField;
        
        private XXXOmschrijving150e welkeZuiveringsvoorzieningWiltUToepassenAndersField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving20e WatIsHetAantalInwonerequivalentenDatWordtGeloosd {
            get {
                return this.watIsHetAantalInwonerequivalentenDatWordtGeloosdField;
            }
            set {
                this.watIsHetAantalInwonerequivalentenDatWordtGeloosdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("WelkeZuiveringsvoorzieningWiltUToepassen")]
        public XXXOmschrijving20e[] WelkeZuiveringsvoorzieningWiltUToepassen {
            get {
                return this.welkeZuiveringsvoorzieningWiltUToepassenField;
            }
            set {
                this.welkeZuiveringsvoorzieningWiltUToepassenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e WelkeZuiveringsvoorzieningWiltUToepassenAnders {
            get {
                return this.welkeZuiveringsvoorzieningWiltUToepassenAndersField;
            }
            set {
                this.welkeZuiveringsvoorzieningWiltUToepassenAndersField = value;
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
    public partial class MeldingLozingenbesluitOpenTeeltEnVeehouderijGrp {
        
        private MLOTEVAlgemeen mLOTEVAlgemeenField;
        
        private MLOTEVAfvalwaterstromen mLOTEVAfvalwaterstromenField;
        
        private MLOTEVHuishoudelijkafvalwatervanuithetbedrijf mLOTEVHuishoudelijkafvalwatervanuithetbedrijfField;
        
        private MLOTEVWasenspoelwatervoertuigen mLOTEVWasenspoelwatervoertuigenField;
        
        private MLOTEVSpoelwatervanlandbouwgewassen mLOTEVSpoelwatervanlandbouwgewassenField;
        
        private MLOTEVAfvalwaterSpoelwaterontijzerengrondwater mLOTEVAfvalwaterSpoelwaterontijzerengrondwaterField;
        
        private MLOTEVWasenspoelwateragrarischeactiviteiten mLOTEVWasenspoelwateragrarischeactiviteitenField;
        
        private MLOTEVHemelwater mLOTEVHemelwaterField;

        private MLOTEVGebruikgewasbeschermingenmeststoffen mLOTEVGebruikgewasbeschermingenmeststoffenField;
        
        private MLOTEVOverigegegevens mLOTEVOverigegegevensField;
        
        public MLOTEVAlgemeen MLOTEVAlgemeen {
            get {
                return this.mLOTEVAlgemeenField;
            }
            set {
                this.mLOTEVAlgemeenField = value;
            }
        }
        
        public MLOTEVAfvalwaterstromen MLOTEVAfvalwaterstromen {
            get {
                return this.mLOTEVAfvalwaterstromenField;
            }
            set {
                this.mLOTEVAfvalwaterstromenField = value;
            }
        }
        
        public MLOTEVHuishoudelijkafvalwatervanuithetbedrijf MLOTEVHuishoudelijkafvalwatervanuithetbedrijf {
            get {
                return this.mLOTEVHuishoudelijkafvalwatervanuithetbedrijfField;
            }
            set {
                this.mLOTEVHuishoudelijkafvalwatervanuithetbedrijfField = value;
            }
        }
        
        public MLOTEVWasenspoelwatervoertuigen MLOTEVWasenspoelwatervoertuigen {
            get {
                return this.mLOTEVWasenspoelwatervoertuigenField;
            }
            set {
                this.mLOTEVWasenspoelwatervoertuigenField = value;
            }
        }
        
        public MLOTEVSpoelwatervanlandbouwgewassen MLOTEVSpoelwatervanlandbouwgewassen {
            get {
                return this.mLOTEVSpoelwatervanlandbouwgewassenField;
            }
            set {
                this.mLOTEVSpoelwatervanlandbouwgewassenField = value;
            }
        }
        
        public MLOTEVAfvalwaterSpoelwaterontijzerengrondwater MLOTEVAfvalwaterSpoelwaterontijzerengrondwater {
            get {
                return this.mLOTEVAfvalwaterSpoelwaterontijzerengrondwaterField;
            }
            set {
                this.mLOTEVAfvalwaterSpoelwaterontijzerengrondwaterField = value;
            }
        }
        
        public MLOTEVWasenspoelwateragrarischeactiviteiten MLOTEVWasenspoelwateragrarischeactiviteiten {
            get {
                return this.mLOTEVWasenspoelwateragrarischeactiviteitenField;
            }
            set {
                this.mLOTEVWasenspoelwateragrarischeactiviteitenField = value;
            }
        }
        
        public MLOTEVHemelwater MLOTEVHemelwater {
            get {
                return this.mLOTEVHemelwaterField;
            }
            set {
                this.mLOTEVHemelwaterField = value;
            }
        }
        
        public MLOTEVGebruikgewasbeschermingenmeststoffen MLOTEVGebruikgewasbeschermingenmeststoffen {
            get {
                return this.mLOTEVGebruikgewasbeschermingenmeststoffenField;
            }
            set {
                this.mLOTEVGebruikgewasbeschermingenmeststoffenField = value;
            }
        }
        
        public MLOTEVOverigegegevens MLOTEVOverigegegevens {
            get {
                return this.mLOTEVOverigegegevensField;
            }
            set {
                this.mLOTEVOverigegegevensField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class MLOTEVAlgemeen {
        
        private XXXOmschrijving20e vergunningAgrarischeActiviteitField;
        
        private XXXOmschrijving20e eerdereMeldingWijzigenField;
        
        private Datume eerdereMeldingDatumField;
        
        private Datume geplandeBeginDatumField;
        
        private XXXOmschrijving150e beginDatumToelichtingField;
        
        private Datume teVerwachtenEindDatumField;
        
        private XXXOmschrijving150e eindDatumToelichtingField;
        
        private XXXOmschrijving50e[] vergunningAgrarischeActiviteit_soortAgrarischeActiviteitField;
        
        private XXXOmschrijving750e overigeSectorAgrarischeActiviteitField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving20e vergunningAgrarischeActiviteit {
            get {
                return this.vergunningAgrarischeActiviteitField;
            }
            set {
                this.vergunningAgrarischeActiviteitField = value;
            }
        }
        
        public XXXOmschrijving20e eerdereMeldingWijzigen {
            get {
                return this.eerdereMeldingWijzigenField;
            }
            set {
                this.eerdereMeldingWijzigenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume eerdereMeldingDatum {
            get {
                return this.eerdereMeldingDatumField;
            }
            set {
                this.eerdereMeldingDatumField = value;
            }
        }
        
        public Datume geplandeBeginDatum {
            get {
                return this.geplandeBeginDatumField;
            }
            set {
                this.geplandeBeginDatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e beginDatumToelichting {
            get {
                return this.beginDatumToelichtingField;
            }
            set {
                this.beginDatumToelichtingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume teVerwachtenEindDatum {
            get {
                return this.teVerwachtenEindDatumField;
            }
            set {
                this.teVerwachtenEindDatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e eindDatumToelichting {
            get {
                return this.eindDatumToelichtingField;
            }
            set {
                this.eindDatumToelichtingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("vergunningAgrarischeActiviteit_soortAgrarischeActiviteit", IsNullable=true)]
        public XXXOmschrijving50e[] vergunningAgrarischeActiviteit_soortAgrarischeActiviteit {
            get {
                return this.vergunningAgrarischeActiviteit_soortAgrarischeActiviteitField;
            }
            set {
                this.vergunningAgrarischeActiviteit_soortAgrarischeActiviteitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e overigeSectorAgrarischeActiviteit {
            get {
                return this.overigeSectorAgrarischeActiviteitField;
            }
            set {
                this.overigeSectorAgrarischeActiviteitField = value;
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
    public partial class MLOTEVAfvalwaterstromen {
        
        private XXXOmschrijving100e[] afvalwaterstroomAgrActOppwField;
        
        private XXXOmschrijving150e afvalwaterstroomAgrActOppw_otherField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        [System.Xml.Serialization.XmlElementAttribute("afvalwaterstroomAgrActOppw")]
        public XXXOmschrijving100e[] afvalwaterstroomAgrActOppw {
            get {
                return this.afvalwaterstroomAgrActOppwField;
            }
            set {
                this.afvalwaterstroomAgrActOppwField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e afvalwaterstroomAgrActOppw_other {
            get {
                return this.afvalwaterstroomAgrActOppw_otherField;
            }
            set {
                this.afvalwaterstroomAgrActOppw_otherField = value;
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
    public partial class MLOTEVHuishoudelijkafvalwatervanuithetbedrijf {
        
        private XXXOmschrijving20e hoeveelhHhAfvalwaterBekendField;
        
        private AanvraagTijdWaardeDataType waterGebruikVoorHhVoorzField;
        
        private AanvraagWaardeDataType hoeveelhHhAfvalwaterBekend_aantalDagenGebruikHhVoorzField;
        
        private AanvraagWaardeDataType hoeveelhHhAfvalwaterBekend_aantalPersonenGebruikHhVoorzField;
        
        private AanvraagWaardeDataType afstandOntstaanEnRioleringField;
        
        private XXXOmschrijving50e[] soortZuiveringsVzHhAgrarischField;
        
        private AanvraagWaardeDataType soortZuiveringsVzHhAgrarisch_inhoudSepticTankField;
        
        private XXXOmschrijving150e soortZuiveringsVzHhAgrarisch_soortZuiveringsVzHhAgrarischField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public XXXOmschrijving20e hoeveelhHhAfvalwaterBekend {
            get {
                return this.hoeveelhHhAfvalwaterBekendField;
            }
            set {
                this.hoeveelhHhAfvalwaterBekendField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagTijdWaardeDataType waterGebruikVoorHhVoorz {
            get {
                return this.waterGebruikVoorHhVoorzField;
            }
            set {
                this.waterGebruikVoorHhVoorzField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagWaardeDataType hoeveelhHhAfvalwaterBekend_aantalDagenGebruikHhVoorz {
            get {
                return this.hoeveelhHhAfvalwaterBekend_aantalDagenGebruikHhVoorzField;
            }
            set {
                this.hoeveelhHhAfvalwaterBekend_aantalDagenGebruikHhVoorzField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagWaardeDataType hoeveelhHhAfvalwaterBekend_aantalPersonenGebruikHhVoorz {
            get {
                return this.hoeveelhHhAfvalwaterBekend_aantalPersonenGebruikHhVoorzField;
            }
            set {
                this.hoeveelhHhAfvalwaterBekend_aantalPersonenGebruikHhVoorzField = value;
            }
        }
        
        public AanvraagWaardeDataType AfstandOntstaanEnRiolering {
            get {
                return this.afstandOntstaanEnRioleringField;
            }
            set {
                this.afstandOntstaanEnRioleringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("soortZuiveringsVzHhAgrarisch")]
        public XXXOmschrijving50e[] soortZuiveringsVzHhAgrarisch {
            get {
                return this.soortZuiveringsVzHhAgrarischField;
            }
            set {
                this.soortZuiveringsVzHhAgrarischField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagWaardeDataType soortZuiveringsVzHhAgrarisch_inhoudSepticTank {
            get {
                return this.soortZuiveringsVzHhAgrarisch_inhoudSepticTankField;
            }
            set {
                this.soortZuiveringsVzHhAgrarisch_inhoudSepticTankField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e soortZuiveringsVzHhAgrarisch_soortZuiveringsVzHhAgrarisch {
            get {
                return this.soortZuiveringsVzHhAgrarisch_soortZuiveringsVzHhAgrarischField;
            }
            set {
                this.soortZuiveringsVzHhAgrarisch_soortZuiveringsVzHhAgrarischField = value;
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
    public partial class MLOTEVWasenspoelwatervoertuigen {
        
        private AanvraagWaardeDataType afstandTotRioleringField;
        
        private XXXOmschrijving50e[] soortZuiveringsVzNietHhAgrarisch2Field;
        
        private AanvraagWaardeDataType soortZuiveringsVzNietHhAgrarischinhoudBezinkputField;
        
        private XXXOmschrijving150e vzNietHhAgrarischsoortZuiveringsVzNietHhAgrarisch2Field;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public AanvraagWaardeDataType afstandTotRiolering {
            get {
                return this.afstandTotRioleringField;
            }
            set {
                this.afstandTotRioleringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("soortZuiveringsVzNietHhAgrarisch2")]
        public XXXOmschrijving50e[] soortZuiveringsVzNietHhAgrarisch2 {
            get {
                return this.soortZuiveringsVzNietHhAgrarisch2Field;
            }
            set {
                this.soortZuiveringsVzNietHhAgrarisch2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagWaardeDataType soortZuiveringsVzNietHhAgrarischinhoudBezinkput {
            get {
                return this.soortZuiveringsVzNietHhAgrarischinhoudBezinkputField;
            }
            set {
                this.soortZuiveringsVzNietHhAgrarischinhoudBezinkputField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e VzNietHhAgrarischsoortZuiveringsVzNietHhAgrarisch2 {
            get {
                return this.vzNietHhAgrarischsoortZuiveringsVzNietHhAgrarisch2Field;
            }
            set {
                this.vzNietHhAgrarischsoortZuiveringsVzNietHhAgrarisch2Field = value;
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
    public partial class MLOTEVSpoelwatervanlandbouwgewassen {
        
        private AanvraagWaardeDataType afstandTotRioleringField;
        
        private XXXOmschrijving50e[] soortZuiveringsVzNietHhAgrarisch3Field;
        
        private AanvraagWaardeDataType soortZuiveringsVzNietHhAgrarischinhoudBezinkputField;
        
        private XXXOmschrijving150e vzNietHhAgrarischsoortZuiveringsVzNietHhAgrarisch3Field;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public AanvraagWaardeDataType afstandTotRiolering {
            get {
                return this.afstandTotRioleringField;
            }
            set {
                this.afstandTotRioleringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("soortZuiveringsVzNietHhAgrarisch3")]
        public XXXOmschrijving50e[] soortZuiveringsVzNietHhAgrarisch3 {
            get {
                return this.soortZuiveringsVzNietHhAgrarisch3Field;
            }
            set {
                this.soortZuiveringsVzNietHhAgrarisch3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagWaardeDataType soortZuiveringsVzNietHhAgrarischinhoudBezinkput {
            get {
                return this.soortZuiveringsVzNietHhAgrarischinhoudBezinkputField;
            }
            set {
                this.soortZuiveringsVzNietHhAgrarischinhoudBezinkputField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e VzNietHhAgrarischsoortZuiveringsVzNietHhAgrarisch3 {
            get {
                return this.vzNietHhAgrarischsoortZuiveringsVzNietHhAgrarisch3Field;
            }
            set {
                this.vzNietHhAgrarischsoortZuiveringsVzNietHhAgrarisch3Field = value;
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
    public partial class MLOTEVAfvalwaterSpoelwaterontijzerengrondwater {
        
        private AanvraagWaardeDataType afstandTotRioleringField;
        
        private XXXOmschrijving50e[] soortZuiveringsVzNietHhAgrarisch4Field;
        
        private AanvraagWaardeDataType soortZuiveringsVzNietHhAgrarischinhoudBezinkputField;
        
        private XXXOmschrijving150e vzNietHhAgrarischsoortZuiveringsVzNietHhAgrarisch4Field;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public AanvraagWaardeDataType afstandTotRiolering {
            get {
                return this.afstandTotRioleringField;
            }
            set {
                this.afstandTotRioleringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("soortZuiveringsVzNietHhAgrarisch4")]
        public XXXOmschrijving50e[] soortZuiveringsVzNietHhAgrarisch4 {
            get {
                return this.soortZuiveringsVzNietHhAgrarisch4Field;
            }
            set {
                this.soortZuiveringsVzNietHhAgrarisch4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagWaardeDataType soortZuiveringsVzNietHhAgrarischinhoudBezinkput {
            get {
                return this.soortZuiveringsVzNietHhAgrarischinhoudBezinkputField;
            }
            set {
                this.soortZuiveringsVzNietHhAgrarischinhoudBezinkputField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e VzNietHhAgrarischsoortZuiveringsVzNietHhAgrarisch4 {
            get {
                return this.vzNietHhAgrarischsoortZuiveringsVzNietHhAgrarisch4Field;
            }
            set {
                this.vzNietHhAgrarischsoortZuiveringsVzNietHhAgrarisch4Field = value;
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
    public partial class MLOTEVWasenspoelwateragrarischeactiviteiten {
        
        private AanvraagWaardeDataType afstandTotRioleringField;
        
        private XXXOmschrijving50e[] soortZuiveringsVzNietHhAgrarischField;
        
        private AanvraagWaardeDataType soortZuiveringsVzNietHhAgrarisch_inhoudBezinkputField;
        
        private XXXOmschrijving150e vzNietHhAgrarisch_soortZuiveringsVzNietHhAgrarischField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public AanvraagWaardeDataType afstandTotRiolering {
            get {
                return this.afstandTotRioleringField;
            }
            set {
                this.afstandTotRioleringField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("soortZuiveringsVzNietHhAgrarisch")]
        public XXXOmschrijving50e[] soortZuiveringsVzNietHhAgrarisch {
            get {
                return this.soortZuiveringsVzNietHhAgrarischField;
            }
            set {
                this.soortZuiveringsVzNietHhAgrarischField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagWaardeDataType soortZuiveringsVzNietHhAgrarisch_inhoudBezinkput {
            get {
                return this.soortZuiveringsVzNietHhAgrarisch_inhoudBezinkputField;
            }
            set {
                this.soortZuiveringsVzNietHhAgrarisch_inhoudBezinkputField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e VzNietHhAgrarisch_soortZuiveringsVzNietHhAgrarisch {
            get {
                return this.vzNietHhAgrarisch_soortZuiveringsVzNietHhAgrarischField;
            }
            set {
                this.vzNietHhAgrarisch_soortZuiveringsVzNietHhAgrarischField = value;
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
