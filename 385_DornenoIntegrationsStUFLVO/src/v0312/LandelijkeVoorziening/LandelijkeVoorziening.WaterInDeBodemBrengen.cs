namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    using System.Xml.Serialization;

    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class WBIOOAWateraaneenoppervlaktewaterlichaamonttrekken {
        
        private XXXOmschrijving30e[] vaststellenHoeveelheidWaterField;
        
        private XXXOmschrijving150e vaststellenHoeveelheidWater_otherField;
        
        private XXXOmschrijving750e maatregelTegenVisintrekField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("vaststellenHoeveelheidWater")]
        public XXXOmschrijving30e[] vaststellenHoeveelheidWater {
            get {
                return this.vaststellenHoeveelheidWaterField;
            }
            set {
                this.vaststellenHoeveelheidWaterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e vaststellenHoeveelheidWater_other {
            get {
                return this.vaststellenHoeveelheidWater_otherField;
            }
            set {
                this.vaststellenHoeveelheidWater_otherField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving750e maatregelTegenVisintrek {
            get {
                return this.maatregelTegenVisintrekField;
            }
            set {
                this.maatregelTegenVisintrekField = value;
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
    public partial class WBIOOAOverzichtinstroomvoorzieningen {
        
        private XXXOmschrijving50e naamInOfUitstroomVzField;
        
        private OmvangWaardeKunstwerk pompCapaciteitField;
        
        private XXXOmschrijving20e vormInOfUitstroomVzField;
        
        private OmvangWaardeKunstwerk[] afmetingInOfUitstroomVzRechthoekField;
        
        private OmvangWaardeKunstwerk afmetingInOfUitstroomVzRondField;
        
        private OmvangWaardeKunstwerk diepteliggingInOfUitstroomVzField;
        
        private AanvraagWaardeDataType afstandNaarOeverField;
        
        private XXXOmschrijving30e variatieInOnttrekkenDebietField;
        
        private AanvraagTijdWaardeDataType maxDebietOnttrekkenField;
        
        private AanvraagTijdWaardeDataType maxWaterHoeveelheidVoorjaarField;
        
        private AanvraagTijdWaardeDataType maxWaterHoeveelheidZomerField;
        
        private AanvraagTijdWaardeDataType maxWaterHoeveelheidNajaarField;
        
        private AanvraagTijdWaardeDataType maxWaterHoeveelheidWinterField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving50e naamInOfUitstroomVz {
            get {
                return this.naamInOfUitstroomVzField;
            }
            set {
                this.naamInOfUitstroomVzField = value;
            }
        }
        
        /// <remarks/>
        public OmvangWaardeKunstwerk pompCapaciteit {
            get {
                return this.pompCapaciteitField;
            }
            set {
                this.pompCapaciteitField = value;
            }
        }

        /// <remarks/>
        public XXXOmschrijving20e vormInOfUitstroomVz {
            get {
                return this.vormInOfUitstroomVzField;
            }
            set {
                this.vormInOfUitstroomVzField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("afmetingInOfUitstroomVzRechthoek")]
        public OmvangWaardeKunstwerk[] afmetingInOfUitstroomVzRechthoek {
            get {
                return this.afmetingInOfUitstroomVzRechthoekField;
            }
            set {
                this.afmetingInOfUitstroomVzRechthoekField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public OmvangWaardeKunstwerk afmetingInOfUitstroomVzRond {
            get {
                return this.afmetingInOfUitstroomVzRondField;
            }
            set {
                this.afmetingInOfUitstroomVzRondField = value;
            }
        }
        
        /// <remarks/>
        public OmvangWaardeKunstwerk diepteliggingInOfUitstroomVz {
            get {
                return this.diepteliggingInOfUitstroomVzField;
            }
            set {
                this.diepteliggingInOfUitstroomVzField = value;
            }
        }
        
        /// <remarks/>
        public AanvraagWaardeDataType afstandNaarOever {
            get {
                return this.afstandNaarOeverField;
            }
            set {
                this.afstandNaarOeverField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving30e variatieInOnttrekkenDebiet {
            get {
                return this.variatieInOnttrekkenDebietField;
            }
            set {
                this.variatieInOnttrekkenDebietField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagTijdWaardeDataType maxDebietOnttrekken {
            get {
                return this.maxDebietOnttrekkenField;
            }
            set {
                this.maxDebietOnttrekkenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagTijdWaardeDataType maxWaterHoeveelheidVoorjaar {
            get {
                return this.maxWaterHoeveelheidVoorjaarField;
            }
            set {
                this.maxWaterHoeveelheidVoorjaarField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagTijdWaardeDataType maxWaterHoeveelheidZomer {
            get {
                return this.maxWaterHoeveelheidZomerField;
            }
            set {
                this.maxWaterHoeveelheidZomerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagTijdWaardeDataType maxWaterHoeveelheidNajaar {
            get {
                return this.maxWaterHoeveelheidNajaarField;
            }
            set {
                this.maxWaterHoeveelheidNajaarField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagTijdWaardeDataType maxWaterHoeveelheidWinter {
            get {
                return this.maxWaterHoeveelheidWinterField;
            }
            set {
                this.maxWaterHoeveelheidWinterField = value;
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
    public partial class WBIOOAOverzichtuitstroomvoorzieningen {
        
        private XXXOmschrijving50e naamInOfUitstroomVzField;
        
        private OmvangWaardeKunstwerk pompCapaciteitField;
        
        private XXXOmschrijving20e vormInOfUitstroomVzField;
        
        private OmvangWaardeKunstwerk[] afmetingInOfUitstroomVzRechthoekField;
        
        private OmvangWaardeKunstwerk afmetingInOfUitstroomVzRondField;
        
        private OmvangWaardeKunstwerk diepteliggingInOfUitstroomVzField;
        
        private AanvraagWaardeDataType afstandNaarOeverField;
        
        private XXXOmschrijving30e variatieInLozenDebietField;
        
        private AanvraagTijdWaardeDataType maxDebietLozenField;
        
        private AanvraagTijdWaardeDataType variatieInLozenDebiet_maxWaterHoeveelheidVoorjaarField;
        
        private AanvraagTijdWaardeDataType variatieInLozenDebiet_maxWaterHoeveelheidZomerField;
        
        private AanvraagTijdWaardeDataType variatieInLozenDebiet_maxWaterHoeveelheidNajaarField;
        
        private AanvraagTijdWaardeDataType variatieInLozenDebiet_maxWaterHoeveelheidWinterField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public XXXOmschrijving50e naamInOfUitstroomVz {
            get {
                return this.naamInOfUitstroomVzField;
            }
            set {
                this.naamInOfUitstroomVzField = value;
            }
        }
        
        /// <remarks/>
        public OmvangWaardeKunstwerk pompCapaciteit {
            get {
                return this.pompCapaciteitField;
            }
            set {
                this.pompCapaciteitField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving20e vormInOfUitstroomVz {
            get {
                return this.vormInOfUitstroomVzField;
            }
            set {
                this.vormInOfUitstroomVzField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("afmetingInOfUitstroomVzRechthoek")]
        public OmvangWaardeKunstwerk[] afmetingInOfUitstroomVzRechthoek {
            get {
                return this.afmetingInOfUitstroomVzRechthoekField;
            }
            set {
                this.afmetingInOfUitstroomVzRechthoekField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public OmvangWaardeKunstwerk afmetingInOfUitstroomVzRond {
            get {
                return this.afmetingInOfUitstroomVzRondField;
            }
            set {
                this.afmetingInOfUitstroomVzRondField = value;
            }
        }
        
        /// <remarks/>
        public OmvangWaardeKunstwerk diepteliggingInOfUitstroomVz {
            get {
                return this.diepteliggingInOfUitstroomVzField;
            }
            set {
                this.diepteliggingInOfUitstroomVzField = value;
            }
        }
        
        /// <remarks/>
        public AanvraagWaardeDataType afstandNaarOever {
            get {
                return this.afstandNaarOeverField;
            }
            set {
                this.afstandNaarOeverField = value;
            }
        }
        
        /// <remarks/>
        public XXXOmschrijving30e variatieInLozenDebiet {
            get {
                return this.variatieInLozenDebietField;
            }
            set {
                this.variatieInLozenDebietField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagTijdWaardeDataType maxDebietLozen {
            get {
                return this.maxDebietLozenField;
            }
            set {
                this.maxDebietLozenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagTijdWaardeDataType variatieInLozenDebiet_maxWaterHoeveelheidVoorjaar {
            get {
                return this.variatieInLozenDebiet_maxWaterHoeveelheidVoorjaarField;
            }
            set {
                this.variatieInLozenDebiet_maxWaterHoeveelheidVoorjaarField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagTijdWaardeDataType variatieInLozenDebiet_maxWaterHoeveelheidZomer {
            get {
                return this.variatieInLozenDebiet_maxWaterHoeveelheidZomerField;
            }
            set {
                this.variatieInLozenDebiet_maxWaterHoeveelheidZomerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagTijdWaardeDataType variatieInLozenDebiet_maxWaterHoeveelheidNajaar {
            get {
                return this.variatieInLozenDebiet_maxWaterHoeveelheidNajaarField;
            }
            set {
                this.variatieInLozenDebiet_maxWaterHoeveelheidNajaarField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagTijdWaardeDataType variatieInLozenDebiet_maxWaterHoeveelheidWinter {
            get {
                return this.variatieInLozenDebiet_maxWaterHoeveelheidWinterField;
            }
            set {
                this.variatieInLozenDebiet_maxWaterHoeveelheidWinterField = value;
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
    public partial class WaterInDeBodemBrengenOfEraanOnttrekkenGrp {
        
        private WIDBBOAlgemeen wIDBBOAlgemeenField;
        
        private WIDBBOOntrekkenvangrondwater wIDBBOOntrekkenvangrondwaterField;
        
        private WIDBBOInfiltrerenvanwater wIDBBOInfiltrerenvanwaterField;
        
        private WIDBBOBodemenergiesysteem wIDBBOBodemenergiesysteemField;
        
        private WIDBBOOverzichtInfiltratieputten[] wIDBBOOverzichtInfiltratieputtenField;
        
        private WIDBBOOverzichtOnttrekkingsputten[] wIDBBOOverzichtOnttrekkingsputtenField;
        
        /// <remarks/>
        public WIDBBOAlgemeen WIDBBOAlgemeen {
            get {
                return this.wIDBBOAlgemeenField;
            }
            set {
                this.wIDBBOAlgemeenField = value;
            }
        }
        
        /// <remarks/>
        public WIDBBOOntrekkenvangrondwater WIDBBOOntrekkenvangrondwater {
            get {
                return this.wIDBBOOntrekkenvangrondwaterField;
            }
            set {
                this.wIDBBOOntrekkenvangrondwaterField = value;
            }
        }
        
        /// <remarks/>
        public WIDBBOInfiltrerenvanwater WIDBBOInfiltrerenvanwater {
            get {
                return this.wIDBBOInfiltrerenvanwaterField;
            }
            set {
                this.wIDBBOInfiltrerenvanwaterField = value;
            }
        }
        
        /// <remarks/>
        public WIDBBOBodemenergiesysteem WIDBBOBodemenergiesysteem {
            get {
                return this.wIDBBOBodemenergiesysteemField;
            }
            set {
                this.wIDBBOBodemenergiesysteemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("WIDBBOOverzichtInfiltratieputten")]
        public WIDBBOOverzichtInfiltratieputten[] WIDBBOOverzichtInfiltratieputten {
            get {
                return this.wIDBBOOverzichtInfiltratieputtenField;
            }
            set {
                this.wIDBBOOverzichtInfiltratieputtenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("WIDBBOOverzichtOnttrekkingsputten")]
        public WIDBBOOverzichtOnttrekkingsputten[] WIDBBOOverzichtOnttrekkingsputten {
            get {
                return this.wIDBBOOverzichtOnttrekkingsputtenField;
            }
            set {
                this.wIDBBOOverzichtOnttrekkingsputtenField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class WIDBBOAlgemeen {
        
        private XXXOmschrijving50e[] soortWerkzaamhedenField;
        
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
        [System.Xml.Serialization.XmlElementAttribute("soortWerkzaamheden")]
        public XXXOmschrijving50e[] soortWerkzaamheden {
            get {
                return this.soortWerkzaamhedenField;
            }
            set {
                this.soortWerkzaamhedenField = value;
            }
        }
        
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
    public partial class WIDBBOOntrekkenvangrondwater {
        
        private XXXOmschrijving100e[] doelOnttrekkenGrondwaterField;
        
        private XXXOmschrijving150e doelOnttrekkenGrondwater_otherField;
        
        private AanvraagTijdWaardeDataType[] maxGrwOnttrekkingInTijdField;
        
        private AanvraagWaardeDataType totaalMaxOnttrekkenField;
        
        private XXXOmschrijving50e[] bestemmingOvergeblevenGrondwaterField;
        
        private XXXOmschrijving150e bestemmingOvergeblevenGrondwater_otherField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("doelOnttrekkenGrondwater")]
        public XXXOmschrijving100e[] doelOnttrekkenGrondwater {
            get {
                return this.doelOnttrekkenGrondwaterField;
            }
            set {
                this.doelOnttrekkenGrondwaterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e doelOnttrekkenGrondwater_other {
            get {
                return this.doelOnttrekkenGrondwater_otherField;
            }
            set {
                this.doelOnttrekkenGrondwater_otherField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("maxGrwOnttrekkingInTijd")]
        public AanvraagTijdWaardeDataType[] maxGrwOnttrekkingInTijd {
            get {
                return this.maxGrwOnttrekkingInTijdField;
            }
            set {
                this.maxGrwOnttrekkingInTijdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagWaardeDataType totaalMaxOnttrekken {
            get {
                return this.totaalMaxOnttrekkenField;
            }
            set {
                this.totaalMaxOnttrekkenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("bestemmingOvergeblevenGrondwater")]
        public XXXOmschrijving50e[] bestemmingOvergeblevenGrondwater {
            get {
                return this.bestemmingOvergeblevenGrondwaterField;
            }
            set {
                this.bestemmingOvergeblevenGrondwaterField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e bestemmingOvergeblevenGrondwater_other {
            get {
                return this.bestemmingOvergeblevenGrondwater_otherField;
            }
            set {
                this.bestemmingOvergeblevenGrondwater_otherField = value;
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
    public partial class WIDBBOInfiltrerenvanwater {
        
        private AanvraagTijdWaardeDataType[] maxHoeveelheidWaterInBodemInTijdField;
        
        private AanvraagWaardeDataType totaalMaxInfiltrerenField;
        
        private XXXOmschrijving20e[] typeInfiltratieField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("maxHoeveelheidWaterInBodemInTijd")]
        public AanvraagTijdWaardeDataType[] maxHoeveelheidWaterInBodemInTijd {
            get {
                return this.maxHoeveelheidWaterInBodemInTijdField;
            }
            set {
                this.maxHoeveelheidWaterInBodemInTijdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagWaardeDataType totaalMaxInfiltreren {
            get {
                return this.totaalMaxInfiltrerenField;
            }
            set {
                this.totaalMaxInfiltrerenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("typeInfiltratie")]
        public XXXOmschrijving20e[] typeInfiltratie {
            get {
                return this.typeInfiltratieField;
            }
            set {
                this.typeInfiltratieField = value;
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
    public partial class WIDBBOBodemenergiesysteem {
        
        private AanvraagWaardeDataType pompCapaciteitField;
        
        private AanvraagTijdWaardeDataType[] maxHoeveelheidWaterInBodemInTijdField;
        
        private AanvraagWaardeDataType maxHoeveelheidM3OnttrekkingJaarField;
        
        private XXXOmschrijving20e[] typeInbrengenInBodemOfVerplaatsenField;
        
        private XXXOmschrijving150e typeInbrengenInBodemOfVerplaatsen_otherField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        /// <remarks/>
        public AanvraagWaardeDataType pompCapaciteit {
            get {
                return this.pompCapaciteitField;
            }
            set {
                this.pompCapaciteitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("maxHoeveelheidWaterInBodemInTijd")]
        public AanvraagTijdWaardeDataType[] maxHoeveelheidWaterInBodemInTijd {
            get {
                return this.maxHoeveelheidWaterInBodemInTijdField;
            }
            set {
                this.maxHoeveelheidWaterInBodemInTijdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagWaardeDataType maxHoeveelheidM3OnttrekkingJaar {
            get {
                return this.maxHoeveelheidM3OnttrekkingJaarField;
            }
            set {
                this.maxHoeveelheidM3OnttrekkingJaarField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("typeInbrengenInBodemOfVerplaatsen")]
        public XXXOmschrijving20e[] typeInbrengenInBodemOfVerplaatsen {
            get {
                return this.typeInbrengenInBodemOfVerplaatsenField;
            }
            set {
                this.typeInbrengenInBodemOfVerplaatsenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e typeInbrengenInBodemOfVerplaatsen_other {
            get {
                return this.typeInbrengenInBodemOfVerplaatsen_otherField;
            }
            set {
                this.typeInbrengenInBodemOfVerplaatsen_otherField = value;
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
    public partial class WIDBBOOverzichtInfiltratieputten {
        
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
}
