namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class MWGAanbrengenbeschoeiing {
        
        private XXXOmschrijving50e[] typeAanvraagBeschoeiingField;
        
        private XXXOmschrijving150e typeAanvraagBeschoeiing_otherField;
        
        private XXXOmschrijving20e[] materiaalBeschoeiingField;
        
        private XXXOmschrijving150e materiaalBeschoeiinghoutsoortField;
        
        private XXXOmschrijving150e materiaalBeschoeiing_materiaalBeschoeiing_otherField;
        
        private OmvangWaardeKunstwerk[] afmetingBeschoeiingField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("typeAanvraagBeschoeiing")]
        public XXXOmschrijving50e[] typeAanvraagBeschoeiing {
            get {
                return this.typeAanvraagBeschoeiingField;
            }
            set {
                this.typeAanvraagBeschoeiingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e typeAanvraagBeschoeiing_other {
            get {
                return this.typeAanvraagBeschoeiing_otherField;
            }
            set {
                this.typeAanvraagBeschoeiing_otherField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("materiaalBeschoeiing")]
        public XXXOmschrijving20e[] materiaalBeschoeiing {
            get {
                return this.materiaalBeschoeiingField;
            }
            set {
                this.materiaalBeschoeiingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e materiaalBeschoeiinghoutsoort {
            get {
                return this.materiaalBeschoeiinghoutsoortField;
            }
            set {
                this.materiaalBeschoeiinghoutsoortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e materiaalBeschoeiing_materiaalBeschoeiing_other {
            get {
                return this.materiaalBeschoeiing_materiaalBeschoeiing_otherField;
            }
            set {
                this.materiaalBeschoeiing_materiaalBeschoeiing_otherField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("afmetingBeschoeiing")]
        public OmvangWaardeKunstwerk[] afmetingBeschoeiing {
            get {
                return this.afmetingBeschoeiingField;
            }
            set {
                this.afmetingBeschoeiingField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class MWGAanbrengeninofuitstroomvoorziening {
        
        private XXXOmschrijving150e aanbrengenInOfUitstroomvoorzieningField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving150e aanbrengenInOfUitstroomvoorziening {
            get {
                return this.aanbrengenInOfUitstroomvoorzieningField;
            }
            set {
                this.aanbrengenInOfUitstroomvoorzieningField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class MWGUitvoerenboringenofsonderingen {
        
        private XXXOmschrijving20e doorkruisendeBoringSonderingField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving20e doorkruisendeBoringSondering {
            get {
                return this.doorkruisendeBoringSonderingField;
            }
            set {
                this.doorkruisendeBoringSonderingField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class MWGAanleggenvankabelsofleidingen {
        
        private XXXOmschrijving100e typeAanlegLocatieField;
        
        private XXXOmschrijving20e doorkruisendeBoringField;
        
        private XXXOmschrijving100e[] soortEnTypeKabelLeidingField;
        
        private AanvraagWaardeDataType soortEnTypeKabelLeidingleidingDrukField;
        
        private XXXOmschrijving20e soortEnTypeKabelLeidingsoortDrukLeidingField;
        
        private XXXOmschrijving20e gasleidingDrukSpecificatieField;
        
        private XXXOmschrijving150e soortDrukLeiding_soortDrukLeiding_otherField;
        
        private XXXOmschrijving150e soortEnTypeKabelLeiding_soortEnTypeKabelLeiding_otherField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving100e typeAanlegLocatie {
            get {
                return this.typeAanlegLocatieField;
            }
            set {
                this.typeAanlegLocatieField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e doorkruisendeBoring {
            get {
                return this.doorkruisendeBoringField;
            }
            set {
                this.doorkruisendeBoringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("soortEnTypeKabelLeiding")]
        public XXXOmschrijving100e[] soortEnTypeKabelLeiding {
            get {
                return this.soortEnTypeKabelLeidingField;
            }
            set {
                this.soortEnTypeKabelLeidingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagWaardeDataType soortEnTypeKabelLeidingleidingDruk {
            get {
                return this.soortEnTypeKabelLeidingleidingDrukField;
            }
            set {
                this.soortEnTypeKabelLeidingleidingDrukField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e soortEnTypeKabelLeidingsoortDrukLeiding {
            get {
                return this.soortEnTypeKabelLeidingsoortDrukLeidingField;
            }
            set {
                this.soortEnTypeKabelLeidingsoortDrukLeidingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e gasleidingDrukSpecificatie {
            get {
                return this.gasleidingDrukSpecificatieField;
            }
            set {
                this.gasleidingDrukSpecificatieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e soortDrukLeiding_soortDrukLeiding_other {
            get {
                return this.soortDrukLeiding_soortDrukLeiding_otherField;
            }
            set {
                this.soortDrukLeiding_soortDrukLeiding_otherField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e soortEnTypeKabelLeiding_soortEnTypeKabelLeiding_other {
            get {
                return this.soortEnTypeKabelLeiding_soortEnTypeKabelLeiding_otherField;
            }
            set {
                this.soortEnTypeKabelLeiding_soortEnTypeKabelLeiding_otherField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class MWGSteigerofvlonder {
        
        private XXXOmschrijving50e[] typeAanvraagSteigerVlonderField;

        private OmvangWaardeKunstwerk[] huidigeAfmetingSteigerField;

        private OmvangWaardeKunstwerk[] huidigeAfmetingVlonderField;

        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("typeAanvraagSteigerVlonder")]
        public XXXOmschrijving50e[] typeAanvraagSteigerVlonder {
            get {
                return this.typeAanvraagSteigerVlonderField;
            }
            set {
                this.typeAanvraagSteigerVlonderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("huidigeAfmetingSteiger", IsNullable=true)]
        public OmvangWaardeKunstwerk[] huidigeAfmetingSteiger {
            get {
                return this.huidigeAfmetingSteigerField;
            }
            set {
                this.huidigeAfmetingSteigerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("huidigeAfmetingVlonder", IsNullable=true)]
        public OmvangWaardeKunstwerk[] huidigeAfmetingVlonder {
            get {
                return this.huidigeAfmetingVlonderField;
            }
            set {
                this.huidigeAfmetingVlonderField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class MeldingWaterstaatswerkOfBeschermingszoneGebruikenGrp {
        
        private MWOBGAlgemenegegevens mWOBGAlgemenegegevensField;
        
        private MWOBGActiviteitenindewaterbodemuitvoeren mWOBGActiviteitenindewaterbodemuitvoerenField;
        
        private MWOBGActiviteiteninopofnabijeenwaterkeringuitvoeren mWOBGActiviteiteninopofnabijeenwaterkeringuitvoerenField;
        
        private MWOBGBeplantingaanbrengenofverwijderen mWOBGBeplantingaanbrengenofverwijderenField;
        
        private MWOBGBeschoeiingoeververdedigingplaatsen mWOBGBeschoeiingoeververdedigingplaatsenField;
        
        private MWOBGBouwwerkennietzijndegebouwenoprichtenindeNoordzee mWOBGBouwwerkennietzijndegebouwenoprichtenindeNoordzeeField;
        
        private MWOBGBrugaanleggenwijzigenofverwijderen mWOBGBrugaanleggenwijzigenofverwijderenField;
        
        private MWOBGDammetofzonderduikeraanleggenwijzigenofverwijderen mWOBGDammetofzonderduikeraanleggenwijzigenofverwijderenField;
        
        private MWOBGKabelsofleidingenaanleggen mWOBGKabelsofleidingenaanleggenField;
        
        private MWOBGLigplaatsinnemen mWOBGLigplaatsinnemenField;
        
        private MWOBGNatuurontwikkelenofinrichten mWOBGNatuurontwikkelenofinrichtenField;
        
        private MWOBGOppervlaktewaterlichaamdempen mWOBGOppervlaktewaterlichaamdempenField;
        
        private MWOBGOppervlaktewaterlichaamgraven mWOBGOppervlaktewaterlichaamgravenField;
        
        private MWOBGOverigeactiviteiteninofnabijeenoppervlaktewaterlichaamuitvoeren mWOBGOverigeactiviteiteninofnabijeenoppervlaktewaterlichaamuitvoerenField;
        
        private MWOBGSteigerofvlonderbouwenwijzigenofverwijderen mWOBGSteigerofvlonderbouwenwijzigenofverwijderenField;
        
        private MWOBGVersneldeafvoerregenwaterdoorverhardoppervlak mWOBGVersneldeafvoerregenwaterdoorverhardoppervlakField;
        
        private MWOBGWaterpeilwijzigen mWOBGWaterpeilwijzigenField;
        
        /// <remarks/>
        public MWOBGAlgemenegegevens MWOBGAlgemenegegevens {
            get {
                return this.mWOBGAlgemenegegevensField;
            }
            set {
                this.mWOBGAlgemenegegevensField = value;
            }
        }
        
        /// <remarks/>
        public MWOBGActiviteitenindewaterbodemuitvoeren MWOBGActiviteitenindewaterbodemuitvoeren {
            get {
                return this.mWOBGActiviteitenindewaterbodemuitvoerenField;
            }
            set {
                this.mWOBGActiviteitenindewaterbodemuitvoerenField = value;
            }
        }
        
        /// <remarks/>
        public MWOBGActiviteiteninopofnabijeenwaterkeringuitvoeren MWOBGActiviteiteninopofnabijeenwaterkeringuitvoeren {
            get {
                return this.mWOBGActiviteiteninopofnabijeenwaterkeringuitvoerenField;
            }
            set {
                this.mWOBGActiviteiteninopofnabijeenwaterkeringuitvoerenField = value;
            }
        }
        
        /// <remarks/>
        public MWOBGBeplantingaanbrengenofverwijderen MWOBGBeplantingaanbrengenofverwijderen {
            get {
                return this.mWOBGBeplantingaanbrengenofverwijderenField;
            }
            set {
                this.mWOBGBeplantingaanbrengenofverwijderenField = value;
            }
        }
        
        /// <remarks/>
        public MWOBGBeschoeiingoeververdedigingplaatsen MWOBGBeschoeiingoeververdedigingplaatsen {
            get {
                return this.mWOBGBeschoeiingoeververdedigingplaatsenField;
            }
            set {
                this.mWOBGBeschoeiingoeververdedigingplaatsenField = value;
            }
        }
        
        /// <remarks/>
        public MWOBGBouwwerkennietzijndegebouwenoprichtenindeNoordzee MWOBGBouwwerkennietzijndegebouwenoprichtenindeNoordzee {
            get {
                return this.mWOBGBouwwerkennietzijndegebouwenoprichtenindeNoordzeeField;
            }
            set {
                this.mWOBGBouwwerkennietzijndegebouwenoprichtenindeNoordzeeField = value;
            }
        }
        
        /// <remarks/>
        public MWOBGBrugaanleggenwijzigenofverwijderen MWOBGBrugaanleggenwijzigenofverwijderen {
            get {
                return this.mWOBGBrugaanleggenwijzigenofverwijderenField;
            }
            set {
                this.mWOBGBrugaanleggenwijzigenofverwijderenField = value;
            }
        }
        
        /// <remarks/>
        public MWOBGDammetofzonderduikeraanleggenwijzigenofverwijderen MWOBGDammetofzonderduikeraanleggenwijzigenofverwijderen {
            get {
                return this.mWOBGDammetofzonderduikeraanleggenwijzigenofverwijderenField;
            }
            set {
                this.mWOBGDammetofzonderduikeraanleggenwijzigenofverwijderenField = value;
            }
        }
        
        /// <remarks/>
        public MWOBGKabelsofleidingenaanleggen MWOBGKabelsofleidingenaanleggen {
            get {
                return this.mWOBGKabelsofleidingenaanleggenField;
            }
            set {
                this.mWOBGKabelsofleidingenaanleggenField = value;
            }
        }
        
        /// <remarks/>
        public MWOBGLigplaatsinnemen MWOBGLigplaatsinnemen {
            get {
                return this.mWOBGLigplaatsinnemenField;
            }
            set {
                this.mWOBGLigplaatsinnemenField = value;
            }
        }
        
        /// <remarks/>
        public MWOBGNatuurontwikkelenofinrichten MWOBGNatuurontwikkelenofinrichten {
            get {
                return this.mWOBGNatuurontwikkelenofinrichtenField;
            }
            set {
                this.mWOBGNatuurontwikkelenofinrichtenField = value;
            }
        }
        
        /// <remarks/>
        public MWOBGOppervlaktewaterlichaamdempen MWOBGOppervlaktewaterlichaamdempen {
            get {
                return this.mWOBGOppervlaktewaterlichaamdempenField;
            }
            set {
                this.mWOBGOppervlaktewaterlichaamdempenField = value;
            }
        }
        
        /// <remarks/>
        public MWOBGOppervlaktewaterlichaamgraven MWOBGOppervlaktewaterlichaamgraven {
            get {
                return this.mWOBGOppervlaktewaterlichaamgravenField;
            }
            set {
                this.mWOBGOppervlaktewaterlichaamgravenField = value;
            }
        }
        
        /// <remarks/>
        public MWOBGOverigeactiviteiteninofnabijeenoppervlaktewaterlichaamuitvoeren MWOBGOverigeactiviteiteninofnabijeenoppervlaktewaterlichaamuitvoeren {
            get {
                return this.mWOBGOverigeactiviteiteninofnabijeenoppervlaktewaterlichaamuitvoerenField;
            }
            set {
                this.mWOBGOverigeactiviteiteninofnabijeenoppervlaktewaterlichaamuitvoerenField = value;
            }
        }
        
        /// <remarks/>
        public MWOBGSteigerofvlonderbouwenwijzigenofverwijderen MWOBGSteigerofvlonderbouwenwijzigenofverwijderen {
            get {
                return this.mWOBGSteigerofvlonderbouwenwijzigenofverwijderenField;
            }
            set {
                this.mWOBGSteigerofvlonderbouwenwijzigenofverwijderenField = value;
            }
        }
        
        /// <remarks/>
        public MWOBGVersneldeafvoerregenwaterdoorverhardoppervlak MWOBGVersneldeafvoerregenwaterdoorverhardoppervlak {
            get {
                return this.mWOBGVersneldeafvoerregenwaterdoorverhardoppervlakField;
            }
            set {
                this.mWOBGVersneldeafvoerregenwaterdoorverhardoppervlakField = value;
            }
        }
        
        /// <remarks/>
        public MWOBGWaterpeilwijzigen MWOBGWaterpeilwijzigen {
            get {
                return this.mWOBGWaterpeilwijzigenField;
            }
            set {
                this.mWOBGWaterpeilwijzigenField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class MWOBGAlgemenegegevens {
        
        private XXXOmschrijving20e eerdereMeldingWijzigenField;
        
        private Datume eerdereMeldingDatumField;
        
        private Datume geplandeBeginDatumField;
        
        private XXXOmschrijving150e beginDatumToelichtingField;
        
        private Datume teVerwachtenEindDatumField;
        
        private XXXOmschrijving150e eindDatumToelichtingField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class MWOBGActiviteitenindewaterbodemuitvoeren {
        
        private AanvraagWaardeDataType hoeveelheidTeVerwijderenField;
        
        private AanvraagWaardeDataType lengteTeBaggerenOppervlakField;
        
        private AanvraagWaardeDataType breedteTeBaggerenOppervlakField;
        
        private XXXOmschrijving50e[] typeBestemmingBaggerspecieField;
        
        private XXXOmschrijving150e typeBestemmingBaggerspecie_otherField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public AanvraagWaardeDataType hoeveelheidTeVerwijderen {
            get {
                return this.hoeveelheidTeVerwijderenField;
            }
            set {
                this.hoeveelheidTeVerwijderenField = value;
            }
        }
        
        /// <remarks/>
        public AanvraagWaardeDataType lengteTeBaggerenOppervlak {
            get {
                return this.lengteTeBaggerenOppervlakField;
            }
            set {
                this.lengteTeBaggerenOppervlakField = value;
            }
        }
        
        /// <remarks/>
        public AanvraagWaardeDataType breedteTeBaggerenOppervlak {
            get {
                return this.breedteTeBaggerenOppervlakField;
            }
            set {
                this.breedteTeBaggerenOppervlakField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("typeBestemmingBaggerspecie")]
        public XXXOmschrijving50e[] typeBestemmingBaggerspecie {
            get {
                return this.typeBestemmingBaggerspecieField;
            }
            set {
                this.typeBestemmingBaggerspecieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e typeBestemmingBaggerspecie_other {
            get {
                return this.typeBestemmingBaggerspecie_otherField;
            }
            set {
                this.typeBestemmingBaggerspecie_otherField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class MWOBGActiviteiteninopofnabijeenwaterkeringuitvoeren {
        
        private XXXOmschrijving100e[] typeActiviteitInOpNabijWaterkeringField;
        
        private XXXOmschrijving150e typeActiviteitInOpNabijWaterkeringbeweidingMetVeeSoortField;
        
        private XXXNonNegativeInteger6e typeActiviteitInOpNabijWaterkeringbeweidingDoorVeeAantalField;
        
        private Datume typeActiviteitInOpNabijstartdatumWedstrijdOfEvenementField;
        
        private Datume typeActiviteitInOpNabijeinddatumWedstrijdOfEvenementField;
        
        private XXXOmschrijving150e typeActiviteitInOpNabijaanbrengenBomenBeplantingField;
        
        private XXXOmschrijving150e typeActiviteitInOpNabijverwijderenBomenBeplantingField;
        
        private XXXOmschrijving20e typeActiviteitInOpNabijdoorkruisendeBoringSonderingField;
        
        private XXXOmschrijving150e typeActiviteit_typeActiviteitInOpNabijWaterkering_otherField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("typeActiviteitInOpNabijWaterkering")]
        public XXXOmschrijving100e[] typeActiviteitInOpNabijWaterkering {
            get {
                return this.typeActiviteitInOpNabijWaterkeringField;
            }
            set {
                this.typeActiviteitInOpNabijWaterkeringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e typeActiviteitInOpNabijWaterkeringbeweidingMetVeeSoort {
            get {
                return this.typeActiviteitInOpNabijWaterkeringbeweidingMetVeeSoortField;
            }
            set {
                this.typeActiviteitInOpNabijWaterkeringbeweidingMetVeeSoortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXNonNegativeInteger6e typeActiviteitInOpNabijWaterkeringbeweidingDoorVeeAantal {
            get {
                return this.typeActiviteitInOpNabijWaterkeringbeweidingDoorVeeAantalField;
            }
            set {
                this.typeActiviteitInOpNabijWaterkeringbeweidingDoorVeeAantalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume typeActiviteitInOpNabijstartdatumWedstrijdOfEvenement {
            get {
                return this.typeActiviteitInOpNabijstartdatumWedstrijdOfEvenementField;
            }
            set {
                this.typeActiviteitInOpNabijstartdatumWedstrijdOfEvenementField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume typeActiviteitInOpNabijeinddatumWedstrijdOfEvenement {
            get {
                return this.typeActiviteitInOpNabijeinddatumWedstrijdOfEvenementField;
            }
            set {
                this.typeActiviteitInOpNabijeinddatumWedstrijdOfEvenementField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e typeActiviteitInOpNabijaanbrengenBomenBeplanting {
            get {
                return this.typeActiviteitInOpNabijaanbrengenBomenBeplantingField;
            }
            set {
                this.typeActiviteitInOpNabijaanbrengenBomenBeplantingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e typeActiviteitInOpNabijverwijderenBomenBeplanting {
            get {
                return this.typeActiviteitInOpNabijverwijderenBomenBeplantingField;
            }
            set {
                this.typeActiviteitInOpNabijverwijderenBomenBeplantingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e typeActiviteitInOpNabijdoorkruisendeBoringSondering {
            get {
                return this.typeActiviteitInOpNabijdoorkruisendeBoringSonderingField;
            }
            set {
                this.typeActiviteitInOpNabijdoorkruisendeBoringSonderingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e typeActiviteit_typeActiviteitInOpNabijWaterkering_other {
            get {
                return this.typeActiviteit_typeActiviteitInOpNabijWaterkering_otherField;
            }
            set {
                this.typeActiviteit_typeActiviteitInOpNabijWaterkering_otherField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="XXXNonNegativeInteger6-e", Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class XXXNonNegativeInteger6e {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private string valueField;
        
        public XXXNonNegativeInteger6e() {
            this.exactField = true;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool exact {
            get {
                return this.exactField;
            }
            set {
                this.exactField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exactSpecified {
            get {
                return this.exactFieldSpecified;
            }
            set {
                this.exactFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType="nonNegativeInteger")]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
