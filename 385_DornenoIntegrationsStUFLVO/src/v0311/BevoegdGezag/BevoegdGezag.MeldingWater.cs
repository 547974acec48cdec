namespace Dorneno.Integrations.StUF.LVO.v0311.BevoegdGezag {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class MeldingWaterAanRijkswaterOnttrekkenGrp {
        
        private MWAROAlgemeen mWAROAlgemeenField;
        
        private MWAROInstroomsnelheidenhoeveelheid mWAROInstroomsnelheidenhoeveelheidField;
        
        private MWAROUitstroomsnelheidenhoeveelheid mWAROUitstroomsnelheidenhoeveelheidField;

        public MWAROAlgemeen MWAROAlgemeen {
            get {
                return this.mWAROAlgemeenField;
            }
            set {
                this.mWAROAlgemeenField = value;
            }
        }
        
        public MWAROInstroomsnelheidenhoeveelheid MWAROInstroomsnelheidenhoeveelheid {
            get {
                return this.mWAROInstroomsnelheidenhoeveelheidField;
            }
            set {
                this.mWAROInstroomsnelheidenhoeveelheidField = value;
            }
        }
        
        public MWAROUitstroomsnelheidenhoeveelheid MWAROUitstroomsnelheidenhoeveelheid {
            get {
                return this.mWAROUitstroomsnelheidenhoeveelheidField;
            }
            set {
                this.mWAROUitstroomsnelheidenhoeveelheidField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class MWAROAlgemeen {
        
        private XXXOmschrijving50e[] soortWerkzaamhedenField;
        
        private XXXOmschrijving20e eerdereMeldingWijzigenField;
        
        private Datume eerdereMeldingDatumField;
        
        private Datume geplandeBeginDatumField;
        
        private XXXOmschrijving150e beginDatumToelichtingField;
        
        private Datume teVerwachtenEindDatumField;
        
        private XXXOmschrijving150e eindDatumToelichtingField;
        
        private XXXOmschrijving50e naamOppervlaktewaterlichaamField;
        
        private XXXOmschrijving750e aardActiviteitOfWerkzaamheidField;
        
        private XXXOmschrijving750e redenActiviteitOfWerkzaamheidField;
        
        private ExtraElementenExtraElement[] extraElementenField;

        [System.Xml.Serialization.XmlElementAttribute("soortWerkzaamheden")]
        public XXXOmschrijving50e[] soortWerkzaamheden {
            get {
                return this.soortWerkzaamhedenField;
            }
            set {
                this.soortWerkzaamhedenField = value;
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
        
        public XXXOmschrijving50e naamOppervlaktewaterlichaam {
            get {
                return this.naamOppervlaktewaterlichaamField;
            }
            set {
                this.naamOppervlaktewaterlichaamField = value;
            }
        }
        
        public XXXOmschrijving750e aardActiviteitOfWerkzaamheid {
            get {
                return this.aardActiviteitOfWerkzaamheidField;
            }
            set {
                this.aardActiviteitOfWerkzaamheidField = value;
            }
        }
        
        public XXXOmschrijving750e redenActiviteitOfWerkzaamheid {
            get {
                return this.redenActiviteitOfWerkzaamheidField;
            }
            set {
                this.redenActiviteitOfWerkzaamheidField = value;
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
    public partial class MWAROInstroomsnelheidenhoeveelheid {
        
        private AanvraagWaardeDataType instroomsnelheidField;
        
        private AanvraagWaardeDataType m3UitRijkswaterField;
        
        private ExtraElementenExtraElement[] extraElementenField;

        public AanvraagWaardeDataType instroomsnelheid {
            get {
                return this.instroomsnelheidField;
            }
            set {
                this.instroomsnelheidField = value;
            }
        }
        
        public AanvraagWaardeDataType m3UitRijkswater {
            get {
                return this.m3UitRijkswaterField;
            }
            set {
                this.m3UitRijkswaterField = value;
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
    public partial class MWAROUitstroomsnelheidenhoeveelheid {
        
        private AanvraagWaardeDataType uitstroomsnelheidField;
        
        private AanvraagWaardeDataType m3InRijkswaterField;
        
        private ExtraElementenExtraElement[] extraElementenField;

        public AanvraagWaardeDataType uitstroomsnelheid {
            get {
                return this.uitstroomsnelheidField;
            }
            set {
                this.uitstroomsnelheidField = value;
            }
        }
        
        public AanvraagWaardeDataType m3InRijkswater {
            get {
                return this.m3InRijkswaterField;
            }
            set {
                this.m3InRijkswaterField = value;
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
    public partial class MeldingWaterBrengenInOfOnttrekkenAanEenOppervlaktewaterlichaamInBeheerBijEenWaterschapGrp {
        
        private MWBIOOAlgemeen mWBIOOAlgemeenField;
        
        private MWBIOOInbrengenvanwaterinwaterschapswater mWBIOOInbrengenvanwaterinwaterschapswaterField;
        
        private MWBIOOOnttrekkenvanwateraanwaterschapswater mWBIOOOnttrekkenvanwateraanwaterschapswaterField;

        public MWBIOOAlgemeen MWBIOOAlgemeen {
            get {
                return this.mWBIOOAlgemeenField;
            }
            set {
                this.mWBIOOAlgemeenField = value;
            }
        }
        
        public MWBIOOInbrengenvanwaterinwaterschapswater MWBIOOInbrengenvanwaterinwaterschapswater {
            get {
                return this.mWBIOOInbrengenvanwaterinwaterschapswaterField;
            }
            set {
                this.mWBIOOInbrengenvanwaterinwaterschapswaterField = value;
            }
        }
        
        public MWBIOOOnttrekkenvanwateraanwaterschapswater MWBIOOOnttrekkenvanwateraanwaterschapswater {
            get {
                return this.mWBIOOOnttrekkenvanwateraanwaterschapswaterField;
            }
            set {
                this.mWBIOOOnttrekkenvanwateraanwaterschapswaterField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class MWBIOOAlgemeen {
        
        private XXXOmschrijving20e eerdereMeldingWijzigenField;
        
        private Datume eerdereMeldingDatumField;
        
        private Datume geplandeBeginDatumField;
        
        private XXXOmschrijving150e beginDatumToelichtingField;
        
        private Datume teVerwachtenEindDatumField;
        
        private XXXOmschrijving150e eindDatumToelichtingField;
        
        private XXXOmschrijving100e[] soortWerkzaamhedenField;
        
        private XXXOmschrijving750e redenActiviteitOfWerkzaamheidField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("soortWerkzaamheden")]
        public XXXOmschrijving100e[] soortWerkzaamheden {
            get {
                return this.soortWerkzaamhedenField;
            }
            set {
                this.soortWerkzaamhedenField = value;
            }
        }
        
        public XXXOmschrijving750e redenActiviteitOfWerkzaamheid {
            get {
                return this.redenActiviteitOfWerkzaamheidField;
            }
            set {
                this.redenActiviteitOfWerkzaamheidField = value;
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
    public partial class MWBIOOInbrengenvanwaterinwaterschapswater {
        
        private AanvraagWaardeDataType maxDebietLozenField;
        
        private ExtraElementenExtraElement[] extraElementenField;

        public AanvraagWaardeDataType maxDebietLozen {
            get {
                return this.maxDebietLozenField;
            }
            set {
                this.maxDebietLozenField = value;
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
    public partial class MWBIOOOnttrekkenvanwateraanwaterschapswater {
        
        private AanvraagWaardeDataType maxDebietOnttrekkenField;
        
        private ExtraElementenExtraElement[] extraElementenField;

        public AanvraagWaardeDataType maxDebietOnttrekken {
            get {
                return this.maxDebietOnttrekkenField;
            }
            set {
                this.maxDebietOnttrekkenField = value;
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
    public partial class MeldingWaterInDeBodemBrengenOfEraanOnttrekkenGrp {
        
        private MWIDBBAlgemeen mWIDBBAlgemeenField;
        
        private MWIDBBBodemenergiesysteem mWIDBBBodemenergiesysteemField;
        
        private MWIDBBInfiltrerenvanwater mWIDBBInfiltrerenvanwaterField;
        
        private MWIDBBOnttrekkenvangrondwater mWIDBBOnttrekkenvangrondwaterField;
        
        private MWIDBBOverzichtinfiltratieputten[] mWIDBBOverzichtinfiltratieputtenField;
        
        private MWIDBBOverzichtonttrekkingsputten[] mWIDBBOverzichtonttrekkingsputtenField;

        public MWIDBBAlgemeen MWIDBBAlgemeen {
            get {
                return this.mWIDBBAlgemeenField;
            }
            set {
                this.mWIDBBAlgemeenField = value;
            }
        }
        
        public MWIDBBBodemenergiesysteem MWIDBBBodemenergiesysteem {
            get {
                return this.mWIDBBBodemenergiesysteemField;
            }
            set {
                this.mWIDBBBodemenergiesysteemField = value;
            }
        }
        
        public MWIDBBInfiltrerenvanwater MWIDBBInfiltrerenvanwater {
            get {
                return this.mWIDBBInfiltrerenvanwaterField;
            }
            set {
                this.mWIDBBInfiltrerenvanwaterField = value;
            }
        }
        
        public MWIDBBOnttrekkenvangrondwater MWIDBBOnttrekkenvangrondwater {
            get {
                return this.mWIDBBOnttrekkenvangrondwaterField;
            }
            set {
                this.mWIDBBOnttrekkenvangrondwaterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MWIDBBOverzichtinfiltratieputten")]
        public MWIDBBOverzichtinfiltratieputten[] MWIDBBOverzichtinfiltratieputten {
            get {
                return this.mWIDBBOverzichtinfiltratieputtenField;
            }
            set {
                this.mWIDBBOverzichtinfiltratieputtenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("MWIDBBOverzichtonttrekkingsputten")]
        public MWIDBBOverzichtonttrekkingsputten[] MWIDBBOverzichtonttrekkingsputten {
            get {
                return this.mWIDBBOverzichtonttrekkingsputtenField;
            }
            set {
                this.mWIDBBOverzichtonttrekkingsputtenField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    public partial class MWIDBBAlgemeen {
        
        private XXXOmschrijving20e eerdereMeldingWijzigenField;
        
        private Datume eerdereMeldingDatumField;
        
        private Datume geplandeBeginDatumField;
        
        private XXXOmschrijving150e beginDatumToelichtingField;
        
        private Datume teVerwachtenEindDatumField;
        
        private XXXOmschrijving150e eindDatumToelichtingField;
        
        private XXXOmschrijving50e[] soortWerkzaamhedenField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute("soortWerkzaamheden")]
        public XXXOmschrijving50e[] soortWerkzaamheden {
            get {
                return this.soortWerkzaamhedenField;
            }
            set {
                this.soortWerkzaamhedenField = value;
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
    public partial class MWIDBBBodemenergiesysteem {
        
        private AanvraagWaardeDataType pompCapaciteitField;
        
        private AanvraagTijdWaardeDataType[] maxHoeveelhWaterInBodemInTijdField;
        
        private AanvraagTijdWaardeDataType maxHoeveelheidM3OnttrekkingJaarField;
        
        private XXXOmschrijving20e[] typeInbrengenInBodemOfVerplaatsenField;
        
        private XXXOmschrijving150e typeInbrengenInBodemOfVerplaatsen_otherField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        public AanvraagWaardeDataType pompCapaciteit {
            get {
                return this.pompCapaciteitField;
            }
            set {
                this.pompCapaciteitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("maxHoeveelhWaterInBodemInTijd")]
        public AanvraagTijdWaardeDataType[] maxHoeveelhWaterInBodemInTijd {
            get {
                return this.maxHoeveelhWaterInBodemInTijdField;
            }
            set {
                this.maxHoeveelhWaterInBodemInTijdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagTijdWaardeDataType maxHoeveelheidM3OnttrekkingJaar {
            get {
                return this.maxHoeveelheidM3OnttrekkingJaarField;
            }
            set {
                this.maxHoeveelheidM3OnttrekkingJaarField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("typeInbrengenInBodemOfVerplaatsen")]
        public XXXOmschrijving20e[] typeInbrengenInBodemOfVerplaatsen {
            get {
                return this.typeInbrengenInBodemOfVerplaatsenField;
            }
            set {
                this.typeInbrengenInBodemOfVerplaatsenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e typeInbrengenInBodemOfVerplaatsen_other {
            get {
                return this.typeInbrengenInBodemOfVerplaatsen_otherField;
            }
            set {
                this.typeInbrengenInBodemOfVerplaatsen_otherField = value;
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
    public partial class MWIDBBInfiltrerenvanwater {
        
        private AanvraagTijdWaardeDataType[] maxHoeveelheidWaterInBodemInTijdField;
        
        private AanvraagTijdWaardeDataType totaalMaxInfiltrerenField;
        
        private XXXOmschrijving20e[] typeInfiltratieField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        [System.Xml.Serialization.XmlElementAttribute("maxHoeveelheidWaterInBodemInTijd")]
        public AanvraagTijdWaardeDataType[] maxHoeveelheidWaterInBodemInTijd {
            get {
                return this.maxHoeveelheidWaterInBodemInTijdField;
            }
            set {
                this.maxHoeveelheidWaterInBodemInTijdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagTijdWaardeDataType totaalMaxInfiltreren {
            get {
                return this.totaalMaxInfiltrerenField;
            }
            set {
                this.totaalMaxInfiltrerenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("typeInfiltratie")]
        public XXXOmschrijving20e[] typeInfiltratie {
            get {
                return this.typeInfiltratieField;
            }
            set {
                this.typeInfiltratieField = value;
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
    public partial class MWIDBBOnttrekkenvangrondwater {
        
        private XXXOmschrijving50e[] doelOnttrekkenGrondwaterField;
        
        private XXXOmschrijving150e doelOnttrekkenGrondwaterdoelOnttrekkenGrondwater_otherField;
        
        private AanvraagTijdWaardeDataType[] maxGrwOnttrekkingInTijdField;
        
        private AanvraagWaardeDataType totaalMaxOnttrekkenField;
        
        private XXXOmschrijving50e[] bestemmingOvergeblevenGrondwaterField;
        
        private XXXOmschrijving150e bestemmingOvergeblevenGrobestemmingOvergeblevenGrondwaterField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        [System.Xml.Serialization.XmlElementAttribute("doelOnttrekkenGrondwater")]
        public XXXOmschrijving50e[] doelOnttrekkenGrondwater {
            get {
                return this.doelOnttrekkenGrondwaterField;
            }
            set {
                this.doelOnttrekkenGrondwaterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e doelOnttrekkenGrondwaterdoelOnttrekkenGrondwater_other {
            get {
                return this.doelOnttrekkenGrondwaterdoelOnttrekkenGrondwater_otherField;
            }
            set {
                this.doelOnttrekkenGrondwaterdoelOnttrekkenGrondwater_otherField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("maxGrwOnttrekkingInTijd")]
        public AanvraagTijdWaardeDataType[] maxGrwOnttrekkingInTijd {
            get {
                return this.maxGrwOnttrekkingInTijdField;
            }
            set {
                this.maxGrwOnttrekkingInTijdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public AanvraagWaardeDataType totaalMaxOnttrekken {
            get {
                return this.totaalMaxOnttrekkenField;
            }
            set {
                this.totaalMaxOnttrekkenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("bestemmingOvergeblevenGrondwater")]
        public XXXOmschrijving50e[] bestemmingOvergeblevenGrondwater {
            get {
                return this.bestemmingOvergeblevenGrondwaterField;
            }
            set {
                this.bestemmingOvergeblevenGrondwaterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e bestemmingOvergeblevenGrobestemmingOvergeblevenGrondwater {
            get {
                return this.bestemmingOvergeblevenGrobestemmingOvergeblevenGrondwaterField;
            }
            set {
                this.bestemmingOvergeblevenGrobestemmingOvergeblevenGrondwaterField = value;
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
