using System;
using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.LVO.v0311.BevoegdGezag {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class MeldingLozingenbesluitOpenTeeltEnVeehouderijGrp {
        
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
        
        /// <remarks/>
        public MLOTEVAlgemeen MLOTEVAlgemeen {
            get {
                return this.mLOTEVAlgemeenField;
            }
            set {
                this.mLOTEVAlgemeenField = value;
            }
        }
        
        /// <remarks/>
        public MLOTEVAfvalwaterstromen MLOTEVAfvalwaterstromen {
            get {
                return this.mLOTEVAfvalwaterstromenField;
            }
            set {
                this.mLOTEVAfvalwaterstromenField = value;
            }
        }
        
        /// <remarks/>
        public MLOTEVHuishoudelijkafvalwatervanuithetbedrijf MLOTEVHuishoudelijkafvalwatervanuithetbedrijf {
            get {
                return this.mLOTEVHuishoudelijkafvalwatervanuithetbedrijfField;
            }
            set {
                this.mLOTEVHuishoudelijkafvalwatervanuithetbedrijfField = value;
            }
        }
        
        /// <remarks/>
        public MLOTEVWasenspoelwatervoertuigen MLOTEVWasenspoelwatervoertuigen {
            get {
                return this.mLOTEVWasenspoelwatervoertuigenField;
            }
            set {
                this.mLOTEVWasenspoelwatervoertuigenField = value;
            }
        }
        
        /// <remarks/>
        public MLOTEVSpoelwatervanlandbouwgewassen MLOTEVSpoelwatervanlandbouwgewassen {
            get {
                return this.mLOTEVSpoelwatervanlandbouwgewassenField;
            }
            set {
                this.mLOTEVSpoelwatervanlandbouwgewassenField = value;
            }
        }
        
        /// <remarks/>
        public MLOTEVAfvalwaterSpoelwaterontijzerengrondwater MLOTEVAfvalwaterSpoelwaterontijzerengrondwater {
            get {
                return this.mLOTEVAfvalwaterSpoelwaterontijzerengrondwaterField;
            }
            set {
                this.mLOTEVAfvalwaterSpoelwaterontijzerengrondwaterField = value;
            }
        }
        
        /// <remarks/>
        public MLOTEVWasenspoelwateragrarischeactiviteiten MLOTEVWasenspoelwateragrarischeactiviteiten {
            get {
                return this.mLOTEVWasenspoelwateragrarischeactiviteitenField;
            }
            set {
                this.mLOTEVWasenspoelwateragrarischeactiviteitenField = value;
            }
        }
        
        /// <remarks/>
        public MLOTEVHemelwater MLOTEVHemelwater {
            get {
                return this.mLOTEVHemelwaterField;
            }
            set {
                this.mLOTEVHemelwaterField = value;
            }
        }
        
        /// <remarks/>
        public MLOTEVGebruikgewasbeschermingenmeststoffen MLOTEVGebruikgewasbeschermingenmeststoffen {
            get {
                return this.mLOTEVGebruikgewasbeschermingenmeststoffenField;
            }
            set {
                this.mLOTEVGebruikgewasbeschermingenmeststoffenField = value;
            }
        }
        
        /// <remarks/>
        public MLOTEVOverigegegevens MLOTEVOverigegegevens {
            get {
                return this.mLOTEVOverigegegevensField;
            }
            set {
                this.mLOTEVOverigegegevensField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class MLOTEVAlgemeen {
        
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
        
        /// <remarks/>
        public XXXOmschrijving20e vergunningAgrarischeActiviteit {
            get {
                return this.vergunningAgrarischeActiviteitField;
            }
            set {
                this.vergunningAgrarischeActiviteitField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e eerdereMeldingWijzigen {
            get {
                return this.eerdereMeldingWijzigenField;
            }
            set {
                this.eerdereMeldingWijzigenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume eerdereMeldingDatum {
            get {
                return this.eerdereMeldingDatumField;
            }
            set {
                this.eerdereMeldingDatumField = value;
            }
        }
        
        /// <remarks/>
        public Datume geplandeBeginDatum {
            get {
                return this.geplandeBeginDatumField;
            }
            set {
                this.geplandeBeginDatumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e beginDatumToelichting {
            get {
                return this.beginDatumToelichtingField;
            }
            set {
                this.beginDatumToelichtingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume teVerwachtenEindDatum {
            get {
                return this.teVerwachtenEindDatumField;
            }
            set {
                this.teVerwachtenEindDatumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e eindDatumToelichting {
            get {
                return this.eindDatumToelichtingField;
            }
            set {
                this.eindDatumToelichtingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vergunningAgrarischeActiviteit_soortAgrarischeActiviteit", IsNullable=true)]
        public XXXOmschrijving50e[] vergunningAgrarischeActiviteit_soortAgrarischeActiviteit {
            get {
                return this.vergunningAgrarischeActiviteit_soortAgrarischeActiviteitField;
            }
            set {
                this.vergunningAgrarischeActiviteit_soortAgrarischeActiviteitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving750e overigeSectorAgrarischeActiviteit {
            get {
                return this.overigeSectorAgrarischeActiviteitField;
            }
            set {
                this.overigeSectorAgrarischeActiviteitField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class MLOTEVAfvalwaterstromen {
        
        private XXXOmschrijving100e[] afvalwaterstroomAgrActOppwField;

        private XXXOmschrijving150e afvalwaterstroomAgrActOppw_otherField;

        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("afvalwaterstroomAgrActOppw")]
        public XXXOmschrijving100e[] afvalwaterstroomAgrActOppw {
            get {
                return this.afvalwaterstroomAgrActOppwField;
            }
            set {
                this.afvalwaterstroomAgrActOppwField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e afvalwaterstroomAgrActOppw_other {
            get {
                return this.afvalwaterstroomAgrActOppw_otherField;
            }
            set {
                this.afvalwaterstroomAgrActOppw_otherField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class MLOTEVHuishoudelijkafvalwatervanuithetbedrijf {
        
        private XXXOmschrijving20e hoeveelhHhAfvalwaterBekendField;

        private AanvraagTijdWaardeDataType waterGebruikVoorHhVoorzField;

        private AanvraagWaardeDataType hoeveelhHhAfvalwaterBekend_aantalDagenGebruikHhVoorzField;

        private AanvraagWaardeDataType hoeveelhHhAfvalwaterBekend_aantalPersonenGebruikHhVoorzField;

        private AanvraagWaardeDataType afstandOntstaanEnRioleringField;

        private XXXOmschrijving50e[] soortZuiveringsVzHhAgrarischField;

        private AanvraagWaardeDataType soortZuiveringsVzHhAgrarisch_inhoudSepticTankField;

        private XXXOmschrijving150e soortZuiveringsVzHhAgrarisch_soortZuiveringsVzHhAgrarischField;

        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving20e hoeveelhHhAfvalwaterBekend {
            get {
                return this.hoeveelhHhAfvalwaterBekendField;
            }
            set {
                this.hoeveelhHhAfvalwaterBekendField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagTijdWaardeDataType waterGebruikVoorHhVoorz {
            get {
                return this.waterGebruikVoorHhVoorzField;
            }
            set {
                this.waterGebruikVoorHhVoorzField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagWaardeDataType hoeveelhHhAfvalwaterBekend_aantalDagenGebruikHhVoorz {
            get {
                return this.hoeveelhHhAfvalwaterBekend_aantalDagenGebruikHhVoorzField;
            }
            set {
                this.hoeveelhHhAfvalwaterBekend_aantalDagenGebruikHhVoorzField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagWaardeDataType hoeveelhHhAfvalwaterBekend_aantalPersonenGebruikHhVoorz {
            get {
                return this.hoeveelhHhAfvalwaterBekend_aantalPersonenGebruikHhVoorzField;
            }
            set {
                this.hoeveelhHhAfvalwaterBekend_aantalPersonenGebruikHhVoorzField = value;
            }
        }
        
        /// <remarks/>
        public AanvraagWaardeDataType AfstandOntstaanEnRiolering {
            get {
                return this.afstandOntstaanEnRioleringField;
            }
            set {
                this.afstandOntstaanEnRioleringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("soortZuiveringsVzHhAgrarisch")]
        public XXXOmschrijving50e[] soortZuiveringsVzHhAgrarisch {
            get {
                return this.soortZuiveringsVzHhAgrarischField;
            }
            set {
                this.soortZuiveringsVzHhAgrarischField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagWaardeDataType soortZuiveringsVzHhAgrarisch_inhoudSepticTank {
            get {
                return this.soortZuiveringsVzHhAgrarisch_inhoudSepticTankField;
            }
            set {
                this.soortZuiveringsVzHhAgrarisch_inhoudSepticTankField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e soortZuiveringsVzHhAgrarisch_soortZuiveringsVzHhAgrarisch {
            get {
                return this.soortZuiveringsVzHhAgrarisch_soortZuiveringsVzHhAgrarischField;
            }
            set {
                this.soortZuiveringsVzHhAgrarisch_soortZuiveringsVzHhAgrarischField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class MLOTEVWasenspoelwatervoertuigen {
        
        private AanvraagWaardeDataType afstandTotRioleringField;

        private XXXOmschrijving50e[] soortZuiveringsVzNietHhAgrarisch2Field;

        private AanvraagWaardeDataType soortZuiveringsVzNietHhAgrarischinhoudBezinkputField;

        private XXXOmschrijving150e vzNietHhAgrarischsoortZuiveringsVzNietHhAgrarisch2Field;

        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public AanvraagWaardeDataType afstandTotRiolering {
            get {
                return this.afstandTotRioleringField;
            }
            set {
                this.afstandTotRioleringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("soortZuiveringsVzNietHhAgrarisch2")]
        public XXXOmschrijving50e[] soortZuiveringsVzNietHhAgrarisch2 {
            get {
                return this.soortZuiveringsVzNietHhAgrarisch2Field;
            }
            set {
                this.soortZuiveringsVzNietHhAgrarisch2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagWaardeDataType soortZuiveringsVzNietHhAgrarischinhoudBezinkput {
            get {
                return this.soortZuiveringsVzNietHhAgrarischinhoudBezinkputField;
            }
            set {
                this.soortZuiveringsVzNietHhAgrarischinhoudBezinkputField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e VzNietHhAgrarischsoortZuiveringsVzNietHhAgrarisch2 {
            get {
                return this.vzNietHhAgrarischsoortZuiveringsVzNietHhAgrarisch2Field;
            }
            set {
                this.vzNietHhAgrarischsoortZuiveringsVzNietHhAgrarisch2Field = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class MLOTEVSpoelwatervanlandbouwgewassen {
        
        private AanvraagWaardeDataType afstandTotRioleringField;

        private XXXOmschrijving50e[] soortZuiveringsVzNietHhAgrarisch3Field;

        private AanvraagWaardeDataType soortZuiveringsVzNietHhAgrarischinhoudBezinkputField;

        private XXXOmschrijving150e vzNietHhAgrarischsoortZuiveringsVzNietHhAgrarisch3Field;

        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public AanvraagWaardeDataType afstandTotRiolering {
            get {
                return this.afstandTotRioleringField;
            }
            set {
                this.afstandTotRioleringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("soortZuiveringsVzNietHhAgrarisch3")]
        public XXXOmschrijving50e[] soortZuiveringsVzNietHhAgrarisch3 {
            get {
                return this.soortZuiveringsVzNietHhAgrarisch3Field;
            }
            set {
                this.soortZuiveringsVzNietHhAgrarisch3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagWaardeDataType soortZuiveringsVzNietHhAgrarischinhoudBezinkput {
            get {
                return this.soortZuiveringsVzNietHhAgrarischinhoudBezinkputField;
            }
            set {
                this.soortZuiveringsVzNietHhAgrarischinhoudBezinkputField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e VzNietHhAgrarischsoortZuiveringsVzNietHhAgrarisch3 {
            get {
                return this.vzNietHhAgrarischsoortZuiveringsVzNietHhAgrarisch3Field;
            }
            set {
                this.vzNietHhAgrarischsoortZuiveringsVzNietHhAgrarisch3Field = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class MLOTEVAfvalwaterSpoelwaterontijzerengrondwater {
        
        private AanvraagWaardeDataType afstandTotRioleringField;

        private XXXOmschrijving50e[] soortZuiveringsVzNietHhAgrarisch4Field;

        private AanvraagWaardeDataType soortZuiveringsVzNietHhAgrarischinhoudBezinkputField;

        private XXXOmschrijving150e vzNietHhAgrarischsoortZuiveringsVzNietHhAgrarisch4Field;

        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public AanvraagWaardeDataType afstandTotRiolering {
            get {
                return this.afstandTotRioleringField;
            }
            set {
                this.afstandTotRioleringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("soortZuiveringsVzNietHhAgrarisch4")]
        public XXXOmschrijving50e[] soortZuiveringsVzNietHhAgrarisch4 {
            get {
                return this.soortZuiveringsVzNietHhAgrarisch4Field;
            }
            set {
                this.soortZuiveringsVzNietHhAgrarisch4Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagWaardeDataType soortZuiveringsVzNietHhAgrarischinhoudBezinkput {
            get {
                return this.soortZuiveringsVzNietHhAgrarischinhoudBezinkputField;
            }
            set {
                this.soortZuiveringsVzNietHhAgrarischinhoudBezinkputField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e VzNietHhAgrarischsoortZuiveringsVzNietHhAgrarisch4 {
            get {
                return this.vzNietHhAgrarischsoortZuiveringsVzNietHhAgrarisch4Field;
            }
            set {
                this.vzNietHhAgrarischsoortZuiveringsVzNietHhAgrarisch4Field = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class MLOTEVWasenspoelwateragrarischeactiviteiten {
        
        private AanvraagWaardeDataType afstandTotRioleringField;

        private XXXOmschrijving50e[] soortZuiveringsVzNietHhAgrarischField;

        private AanvraagWaardeDataType soortZuiveringsVzNietHhAgrarisch_inhoudBezinkputField;

        private XXXOmschrijving150e vzNietHhAgrarisch_soortZuiveringsVzNietHhAgrarischField;

        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public AanvraagWaardeDataType afstandTotRiolering {
            get {
                return this.afstandTotRioleringField;
            }
            set {
                this.afstandTotRioleringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("soortZuiveringsVzNietHhAgrarisch")]
        public XXXOmschrijving50e[] soortZuiveringsVzNietHhAgrarisch {
            get {
                return this.soortZuiveringsVzNietHhAgrarischField;
            }
            set {
                this.soortZuiveringsVzNietHhAgrarischField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagWaardeDataType soortZuiveringsVzNietHhAgrarisch_inhoudBezinkput {
            get {
                return this.soortZuiveringsVzNietHhAgrarisch_inhoudBezinkputField;
            }
            set {
                this.soortZuiveringsVzNietHhAgrarisch_inhoudBezinkputField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e VzNietHhAgrarisch_soortZuiveringsVzNietHhAgrarisch {
            get {
                return this.vzNietHhAgrarisch_soortZuiveringsVzNietHhAgrarischField;
            }
            set {
                this.vzNietHhAgrarisch_soortZuiveringsVzNietHhAgrarischField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class MLOTEVHemelwater {
        
        private XXXOmschrijving20e opslagBuitenOpVerhardTerreinField;

        private XXXOmschrijving20e[] voorkomenContactOpVerhardTerreinField;

        private XXXOmschrijving150e voorkomenContactOpVerhardTerrein_otherField;

        private XXXOmschrijving20e opslagBuitenOpOnverhardTerreinField;

        private XXXOmschrijving100e[] voorkomenContactOpOnverhardTerreinField;

        private XXXOmschrijving150e voorkomenContactOpOnverhardTerrein_otherField;

        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving20e opslagBuitenOpVerhardTerrein {
            get {
                return this.opslagBuitenOpVerhardTerreinField;
            }
            set {
                this.opslagBuitenOpVerhardTerreinField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("voorkomenContactOpVerhardTerrein", IsNullable=true)]
        public XXXOmschrijving20e[] voorkomenContactOpVerhardTerrein {
            get {
                return this.voorkomenContactOpVerhardTerreinField;
            }
            set {
                this.voorkomenContactOpVerhardTerreinField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e voorkomenContactOpVerhardTerrein_other {
            get {
                return this.voorkomenContactOpVerhardTerrein_otherField;
            }
            set {
                this.voorkomenContactOpVerhardTerrein_otherField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e opslagBuitenOpOnverhardTerrein {
            get {
                return this.opslagBuitenOpOnverhardTerreinField;
            }
            set {
                this.opslagBuitenOpOnverhardTerreinField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("voorkomenContactOpOnverhardTerrein", IsNullable=true)]
        public XXXOmschrijving100e[] voorkomenContactOpOnverhardTerrein {
            get {
                return this.voorkomenContactOpOnverhardTerreinField;
            }
            set {
                this.voorkomenContactOpOnverhardTerreinField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e voorkomenContactOpOnverhardTerrein_other {
            get {
                return this.voorkomenContactOpOnverhardTerrein_otherField;
            }
            set {
                this.voorkomenContactOpOnverhardTerrein_otherField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class MLOTEVGebruikgewasbeschermingenmeststoffen {
        
        private XXXOmschrijving20e gebruikGBMDirectGrenzendOppwField;

        private XXXOmschrijving20e greppelsDrogeSlotenField;

        private XXXOmschrijving20e gebruikGBMDirectGrenzendOppw_gebruikGBMOpTaludField;

        private XXXOmschrijving20e bemestingDirectGrenzendOppwField;

        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving20e gebruikGBMDirectGrenzendOppw {
            get {
                return this.gebruikGBMDirectGrenzendOppwField;
            }
            set {
                this.gebruikGBMDirectGrenzendOppwField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e greppelsDrogeSloten {
            get {
                return this.greppelsDrogeSlotenField;
            }
            set {
                this.greppelsDrogeSlotenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e gebruikGBMDirectGrenzendOppw_gebruikGBMOpTalud {
            get {
                return this.gebruikGBMDirectGrenzendOppw_gebruikGBMOpTaludField;
            }
            set {
                this.gebruikGBMDirectGrenzendOppw_gebruikGBMOpTaludField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e bemestingDirectGrenzendOppw {
            get {
                return this.bemestingDirectGrenzendOppwField;
            }
            set {
                this.bemestingDirectGrenzendOppwField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public class MLOTEVOverigegegevens {
        
        private XXXOmschrijving20e keurmerkSkalTeeltField;

        private XXXOmschrijving20e gebruikVeldspuitAppLangsOppwField;

        private XXXOmschrijving150e driftarmeDoppenKantdoppenField;

        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving20e keurmerkSkalTeelt {
            get {
                return this.keurmerkSkalTeeltField;
            }
            set {
                this.keurmerkSkalTeeltField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e gebruikVeldspuitAppLangsOppw {
            get {
                return this.gebruikVeldspuitAppLangsOppwField;
            }
            set {
                this.gebruikVeldspuitAppLangsOppwField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e driftarmeDoppenKantdoppen {
            get {
                return this.driftarmeDoppenKantdoppenField;
            }
            set {
                this.driftarmeDoppenKantdoppenField = value;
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
