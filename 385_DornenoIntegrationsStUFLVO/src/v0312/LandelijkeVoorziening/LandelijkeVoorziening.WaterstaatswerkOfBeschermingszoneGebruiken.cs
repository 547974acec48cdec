namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class WIDBBOOverzichtOnttrekkingsputten {
        
        private XXXOmschrijving20e putNummerField;
        
        private XXXOmschrijving20e nieuwOfBestaandField;
        
        private OmvangWaardeInrichtingsElement[] afmetingenFilterField;
        
        private OmvangWaardeInrichtingsElement[] hoogteaanduidingenFilterField;
        
        private AanvraagWaardeDataType geinstalleerdeCapaciteitField;
        
        private AanvraagWaardeDataType pompCapaciteitField;
        
        private GeometriePunte geometriePuntField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e putNummer {
            get {
                return this.putNummerField;
            }
            set {
                this.putNummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving20e nieuwOfBestaand {
            get {
                return this.nieuwOfBestaandField;
            }
            set {
                this.nieuwOfBestaandField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("afmetingenFilter", IsNullable=true)]
        public OmvangWaardeInrichtingsElement[] afmetingenFilter {
            get {
                return this.afmetingenFilterField;
            }
            set {
                this.afmetingenFilterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hoogteaanduidingenFilter", IsNullable=true)]
        public OmvangWaardeInrichtingsElement[] hoogteaanduidingenFilter {
            get {
                return this.hoogteaanduidingenFilterField;
            }
            set {
                this.hoogteaanduidingenFilterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagWaardeDataType geinstalleerdeCapaciteit {
            get {
                return this.geinstalleerdeCapaciteitField;
            }
            set {
                this.geinstalleerdeCapaciteitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagWaardeDataType pompCapaciteit {
            get {
                return this.pompCapaciteitField;
            }
            set {
                this.pompCapaciteitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public GeometriePunte geometriePunt {
            get {
                return this.geometriePuntField;
            }
            set {
                this.geometriePuntField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class WaterstaatswerkOfBeschermingszoneGebruikenGrp {
        
        private WOBGWaterstaatwerkofbeschermingszonegebruiken wOBGWaterstaatwerkofbeschermingszonegebruikenField;
        
        private WOBGActiviteitenindewaterbodemuitvoeren wOBGActiviteitenindewaterbodemuitvoerenField;
        
        private WOBGActiviteiteninopofnabijeenwaterkeringuitvoeren wOBGActiviteiteninopofnabijeenwaterkeringuitvoerenField;
        
        private WOBGBeplantinginofnabijeenoppervlaktewaterlichaamaanbrengen wOBGBeplantinginofnabijeenoppervlaktewaterlichaamaanbrengenField;
        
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
        
        private WOBGVerhardoppervlakwaaronderdakoppervlakaanbrengen wOBGVerhardoppervlakwaaronderdakoppervlakaanbrengenField;
        
        private WOBGWaterpeilwijzigen wOBGWaterpeilwijzigenField;
        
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
        public WOBGBeplantinginofnabijeenoppervlaktewaterlichaamaanbrengen WOBGBeplantinginofnabijeenoppervlaktewaterlichaamaanbrengen {
            get {
                return this.wOBGBeplantinginofnabijeenoppervlaktewaterlichaamaanbrengenField;
            }
            set {
                this.wOBGBeplantinginofnabijeenoppervlaktewaterlichaamaanbrengenField = value;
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
        public WOBGVerhardoppervlakwaaronderdakoppervlakaanbrengen WOBGVerhardoppervlakwaaronderdakoppervlakaanbrengen {
            get {
                return this.wOBGVerhardoppervlakwaaronderdakoppervlakaanbrengenField;
            }
            set {
                this.wOBGVerhardoppervlakwaaronderdakoppervlakaanbrengenField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class WOBGWaterstaatwerkofbeschermingszonegebruiken {
        
        private XXXOmschrijving20e bestaandeVergunningWijzigenField;
        
        private XXXOmschrijving150e bestaandeVergunningNummerOfKenmerkField;
        
        private Datume bestaandeVergunningWijzigen_bestaandeVergunningDatumField;
        
        private XXXOmschrijving150e bestaandeVergunningWijzigen_verleendDoorBevoegdGezagField;
        
        private Datume geplandeBeginDatumField;
        
        private XXXOmschrijving150e beginDatumToelichtingField;
        
        private Datume teVerwachtenEindDatumField;
        
        private XXXOmschrijving150e eindDatumToelichtingField;
        
        private XXXOmschrijving750e aardActiviteitOfWerkzaamheidField;
        
        private XXXOmschrijving750e redenActiviteitOfWerkzaamheidField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving20e bestaandeVergunningWijzigen {
            get {
                return this.bestaandeVergunningWijzigenField;
            }
            set {
                this.bestaandeVergunningWijzigenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e bestaandeVergunningNummerOfKenmerk {
            get {
                return this.bestaandeVergunningNummerOfKenmerkField;
            }
            set {
                this.bestaandeVergunningNummerOfKenmerkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume bestaandeVergunningWijzigen_bestaandeVergunningDatum {
            get {
                return this.bestaandeVergunningWijzigen_bestaandeVergunningDatumField;
            }
            set {
                this.bestaandeVergunningWijzigen_bestaandeVergunningDatumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e bestaandeVergunningWijzigen_verleendDoorBevoegdGezag {
            get {
                return this.bestaandeVergunningWijzigen_verleendDoorBevoegdGezagField;
            }
            set {
                this.bestaandeVergunningWijzigen_verleendDoorBevoegdGezagField = value;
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
        public XXXOmschrijving750e aardActiviteitOfWerkzaamheid {
            get {
                return this.aardActiviteitOfWerkzaamheidField;
            }
            set {
                this.aardActiviteitOfWerkzaamheidField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving750e redenActiviteitOfWerkzaamheid {
            get {
                return this.redenActiviteitOfWerkzaamheidField;
            }
            set {
                this.redenActiviteitOfWerkzaamheidField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class WOBGActiviteitenindewaterbodemuitvoeren {
        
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class WOBGActiviteiteninopofnabijeenwaterkeringuitvoeren {
        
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class WOBGBeplantinginofnabijeenoppervlaktewaterlichaamaanbrengen {
        
        private XXXOmschrijving50e[] typeAanvraagBeplantingField;
        
        private XXXOmschrijving750e omschrijvingBomenBeplantingField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("typeAanvraagBeplanting")]
        public XXXOmschrijving50e[] typeAanvraagBeplanting {
            get {
                return this.typeAanvraagBeplantingField;
            }
            set {
                this.typeAanvraagBeplantingField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving750e omschrijvingBomenBeplanting {
            get {
                return this.omschrijvingBomenBeplantingField;
            }
            set {
                this.omschrijvingBomenBeplantingField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class WOBGBeschoeiingoeververdedigingplaatsen {
        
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class WOBGBouwwerkennietzijndegebouwenoprichtenindeNoordzee {
        
        private XXXOmschrijving150e bouwwerkInNoordzeeField;
        
        private XXXOmschrijving20e bouwwerkInEEZField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving150e bouwwerkInNoordzee {
            get {
                return this.bouwwerkInNoordzeeField;
            }
            set {
                this.bouwwerkInNoordzeeField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e bouwwerkInEEZ {
            get {
                return this.bouwwerkInEEZField;
            }
            set {
                this.bouwwerkInEEZField = value;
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public class WOBGBrugaanleggenwijzigenofverwijderen {
        
        private XXXOmschrijving50e[] typeAanvraagVoorBrugField;
        
        private OmvangWaardeKunstwerk[] afmetingBrugField;
        
        private OmvangWaardeKunstwerk[] hoogteBrugField;
        
        private XXXOmschrijving750e afwerkingOfInrichtingTaludBrughoofdField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("typeAanvraagVoorBrug")]
        public XXXOmschrijving50e[] typeAanvraagVoorBrug {
            get {
                return this.typeAanvraagVoorBrugField;
            }
            set {
                this.typeAanvraagVoorBrugField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("afmetingBrug")]
        public OmvangWaardeKunstwerk[] afmetingBrug {
            get {
                return this.afmetingBrugField;
            }
            set {
                this.afmetingBrugField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hoogteBrug")]
        public OmvangWaardeKunstwerk[] hoogteBrug {
            get {
                return this.hoogteBrugField;
            }
            set {
                this.hoogteBrugField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving750e afwerkingOfInrichtingTaludBrughoofd {
            get {
                return this.afwerkingOfInrichtingTaludBrughoofdField;
            }
            set {
                this.afwerkingOfInrichtingTaludBrughoofdField = value;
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
