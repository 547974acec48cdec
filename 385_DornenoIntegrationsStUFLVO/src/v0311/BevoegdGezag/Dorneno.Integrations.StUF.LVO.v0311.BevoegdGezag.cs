#pragma warning disable 1591

namespace Dorneno.Integrations.StUF.LVO.v0311.BevoegdGezag {
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AanvraagTijdWaardeDataType {
        
        private XXXOmschrijving50e eenheidField;
        
        private XXXOmschrijving20e tijdeenheidField;
        
        private XXXOmschrijving20e waardeField;

        /// <remarks/>
        public XXXOmschrijving50e eenheid {
            get {
                return this.eenheidField;
            }
            set {
                this.eenheidField = value;
            }
        }

        /// <remarks/>
        public XXXOmschrijving20e tijdeenheid {
            get {
                return this.tijdeenheidField;
            }
            set {
                this.tijdeenheidField = value;
            }
        }

        /// <remarks/>
        public XXXOmschrijving20e waarde {
            get {
                return this.waardeField;
            }
            set {
                this.waardeField = value;
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MeldingBesluitLozenBuitenInrichtingenGrp {
        
        private MBLBIAlgemeen mBLBIAlgemeenField;
        
        private MBLBIHuishoudelijkafvalwater mBLBIHuishoudelijkafvalwaterField;
        
        private MBLBIOntgravingenofbaggerwerkzaamheden mBLBIOntgravingenofbaggerwerkzaamhedenField;
        
        private MBLBIOnderhoudswerkzaamhedenaanvasteobjecten mBLBIOnderhoudswerkzaamhedenaanvasteobjectenField;

        /// <remarks/>
        public MBLBIAlgemeen MBLBIAlgemeen {
            get {
                return this.mBLBIAlgemeenField;
            }
            set {
                this.mBLBIAlgemeenField = value;
            }
        }

        /// <remarks/>
        public MBLBIHuishoudelijkafvalwater MBLBIHuishoudelijkafvalwater {
            get {
                return this.mBLBIHuishoudelijkafvalwaterField;
            }
            set {
                this.mBLBIHuishoudelijkafvalwaterField = value;
            }
        }

        /// <remarks/>
        public MBLBIOntgravingenofbaggerwerkzaamheden MBLBIOntgravingenofbaggerwerkzaamheden {
            get {
                return this.mBLBIOntgravingenofbaggerwerkzaamhedenField;
            }
            set {
                this.mBLBIOntgravingenofbaggerwerkzaamhedenField = value;
            }
        }

        /// <remarks/>
        public MBLBIOnderhoudswerkzaamhedenaanvasteobjecten MBLBIOnderhoudswerkzaamhedenaanvasteobjecten {
            get {
                return this.mBLBIOnderhoudswerkzaamhedenaanvasteobjectenField;
            }
            set {
                this.mBLBIOnderhoudswerkzaamhedenaanvasteobjectenField = value;
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MBLBIAlgemeen {
        
        private XXXOmschrijving20e eerdereMeldingWijzigenField;
        
        private Datume eerdereMeldingDatumField;
        
        private Datume geplandeBeginDatumField;
        
        private XXXOmschrijving150e beginDatumToelichtingField;
        
        private Datume teVerwachtenEindDatumField;
        
        private XXXOmschrijving150e eindDatumToelichtingField;
        
        private XXXOmschrijving150e[] soortWerkzaamhedenField;
        
        private XXXOmschrijving750e aardEnOmvangOverigeLozingField;
        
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
        [System.Xml.Serialization.XmlElementAttribute("soortWerkzaamheden")]
        public XXXOmschrijving150e[] soortWerkzaamheden {
            get {
                return this.soortWerkzaamhedenField;
            }
            set {
                this.soortWerkzaamhedenField = value;
            }
        }

        /// <remarks/>
        public XXXOmschrijving750e aardEnOmvangOverigeLozing {
            get {
                return this.aardEnOmvangOverigeLozingField;
            }
            set {
                this.aardEnOmvangOverigeLozingField = value;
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="XXXOmschrijving750-e", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class XXXOmschrijving750e {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private string valueField;

        public XXXOmschrijving750e() {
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
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MBLBIHuishoudelijkafvalwater {
        
        private AanvraagWaardeDataType aantalIEField;
        
        private XXXOmschrijving20e[] soortZuiveringsvoorzieningField;
        
        private XXXOmschrijving150e soortZuiveringsvoorzieningsoortZuiveringsvoorzieningField;
        
        private ExtraElementenExtraElement[] extraElementenField;

        /// <remarks/>
        public AanvraagWaardeDataType aantalIE {
            get {
                return this.aantalIEField;
            }
            set {
                this.aantalIEField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("soortZuiveringsvoorziening")]
        public XXXOmschrijving20e[] soortZuiveringsvoorziening {
            get {
                return this.soortZuiveringsvoorzieningField;
            }
            set {
                this.soortZuiveringsvoorzieningField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e soortZuiveringsvoorzieningsoortZuiveringsvoorziening {
            get {
                return this.soortZuiveringsvoorzieningsoortZuiveringsvoorzieningField;
            }
            set {
                this.soortZuiveringsvoorzieningsoortZuiveringsvoorzieningField = value;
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MBLBIOntgravingenofbaggerwerkzaamheden {
        
        private XXXOmschrijving150e kwaliteitWaterbodemField;
        
        private XXXOmschrijving20e overschrijdingInterventiewaardenField;
        
        private ExtraElementenExtraElement[] extraElementenField;

        /// <remarks/>
        public XXXOmschrijving150e kwaliteitWaterbodem {
            get {
                return this.kwaliteitWaterbodemField;
            }
            set {
                this.kwaliteitWaterbodemField = value;
            }
        }

        /// <remarks/>
        public XXXOmschrijving20e overschrijdingInterventiewaarden {
            get {
                return this.overschrijdingInterventiewaardenField;
            }
            set {
                this.overschrijdingInterventiewaardenField = value;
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MBLBIOnderhoudswerkzaamhedenaanvasteobjecten {
        
        private XXXOmschrijving150e toepassenTechniekField;
        
        private XXXOmschrijving150e toepassenStoffenField;
        
        private XXXOmschrijving150e toepassenConserveringsmiddelenField;
        
        private XXXOmschrijving150e toepassenHoeveelheidOntvettersField;
        
        private ExtraElementenExtraElement[] extraElementenField;

        /// <remarks/>
        public XXXOmschrijving150e toepassenTechniek {
            get {
                return this.toepassenTechniekField;
            }
            set {
                this.toepassenTechniekField = value;
            }
        }

        /// <remarks/>
        public XXXOmschrijving150e toepassenStoffen {
            get {
                return this.toepassenStoffenField;
            }
            set {
                this.toepassenStoffenField = value;
            }
        }

        /// <remarks/>
        public XXXOmschrijving150e toepassenConserveringsmiddelen {
            get {
                return this.toepassenConserveringsmiddelenField;
            }
            set {
                this.toepassenConserveringsmiddelenField = value;
            }
        }

        /// <remarks/>
        public XXXOmschrijving150e toepassenHoeveelheidOntvetters {
            get {
                return this.toepassenHoeveelheidOntvettersField;
            }
            set {
                this.toepassenHoeveelheidOntvettersField = value;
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MeldingBesluitLozingAfvalwaterHuishoudensGrp {
        
        private MBLAHAlgemeen mBLAHAlgemeenField;
        
        private MBLAHLozing mBLAHLozingField;

        /// <remarks/>
        public MBLAHAlgemeen MBLAHAlgemeen {
            get {
                return this.mBLAHAlgemeenField;
            }
            set {
                this.mBLAHAlgemeenField = value;
            }
        }

        /// <remarks/>
        public MBLAHLozing MBLAHLozing {
            get {
                return this.mBLAHLozingField;
            }
            set {
                this.mBLAHLozingField = value;
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MBLAHAlgemeen {
        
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MBLAHLozing {
        
        private XXXNonNegativeInteger3e aantalPersonenField;
        
        private XXXOmschrijving20e[] soortZuiveringsvoorzieningField;
        
        private XXXOmschrijving150e soortZuiveringsvoorzieningAndersField;
        
        private AanvraagWaardeDataType afstandTotDichtstbijzijndeField;
        
        private ExtraElementenExtraElement[] extraElementenField;

        /// <remarks/>
        public XXXNonNegativeInteger3e aantalPersonen {
            get {
                return this.aantalPersonenField;
            }
            set {
                this.aantalPersonenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("soortZuiveringsvoorziening")]
        public XXXOmschrijving20e[] soortZuiveringsvoorziening {
            get {
                return this.soortZuiveringsvoorzieningField;
            }
            set {
                this.soortZuiveringsvoorzieningField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e soortZuiveringsvoorzieningAnders {
            get {
                return this.soortZuiveringsvoorzieningAndersField;
            }
            set {
                this.soortZuiveringsvoorzieningAndersField = value;
            }
        }

        /// <remarks/>
        public AanvraagWaardeDataType afstandTotDichtstbijzijnde {
            get {
                return this.afstandTotDichtstbijzijndeField;
            }
            set {
                this.afstandTotDichtstbijzijndeField = value;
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="XXXNonNegativeInteger3-e", Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class XXXNonNegativeInteger3e {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private string valueField;

        public XXXNonNegativeInteger3e() {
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

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MeldingGebruikRijkswaterstaatwerkenGrp {
        
        private MGRAlgemeen mGRAlgemeenField;

        /// <remarks/>
        public MGRAlgemeen MGRAlgemeen {
            get {
                return this.mGRAlgemeenField;
            }
            set {
                this.mGRAlgemeenField = value;
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MGRAlgemeen {
        
        private XXXOmschrijving20e eerdereMeldingWijzigenField;
        
        private Datume eerdereMeldingDatumField;
        
        private Datume geplandeBeginDatumField;
        
        private XXXOmschrijving150e beginDatumToelichtingField;
        
        private Datume teVerwachtenEindDatumField;
        
        private XXXOmschrijving150e eindDatumToelichtingField;
        
        private XXXOmschrijving750e aardActiviteitOfWerkzaamheidField;
        
        private XXXOmschrijving750e redenActiviteitOfWerkzaamheidField;
        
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MeldingLozingOpDeBodemOfDeRioleringBuitenInrichtingenGrp {
        
        private MLODBOAlgemeen mLODBOAlgemeenField;
        
        private MLODBOHuishoudelijkafvalwater mLODBOHuishoudelijkafvalwaterField;

        /// <remarks/>
        public MLODBOAlgemeen MLODBOAlgemeen {
            get {
                return this.mLODBOAlgemeenField;
            }
            set {
                this.mLODBOAlgemeenField = value;
            }
        }

        /// <remarks/>
        public MLODBOHuishoudelijkafvalwater MLODBOHuishoudelijkafvalwater {
            get {
                return this.mLODBOHuishoudelijkafvalwaterField;
            }
            set {
                this.mLODBOHuishoudelijkafvalwaterField = value;
            }
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MLODBOAlgemeen {
        
        private XXXOmschrijving20e wijzigingEerdereMeldingField;
        
        private Datume datumEerdereMeldingField;
        
        private XXXOmschrijving150e geplandeBegindatumActiviteitField;
        
        private XXXOmschrijving150e geplandeEinddatumActiviteitField;
        
        private XXXOmschrijving100e[] watWiltULozenField;
        
        private XXXOmschrijving750e watIsDeAardEnOmvangVanDeLozingField;
        
        private ExtraElementenExtraElement[] extraElementenField;

        /// <remarks/>
        public XXXOmschrijving20e WijzigingEerdereMelding {
            get {
                return this.wijzigingEerdereMeldingField;
            }
            set {
                this.wijzigingEerdereMeldingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public Datume DatumEerdereMelding {
            get {
                return this.datumEerdereMeldingField;
            }
            set {
                this.datumEerdereMeldingField = value;
            }
        }

        /// <remarks/>
        public XXXOmschrijving150e GeplandeBegindatumActiviteit {
            get {
                return this.geplandeBegindatumActiviteitField;
            }
            set {
                this.geplandeBegindatumActiviteitField = value;
            }
        }

        /// <remarks/>
        public XXXOmschrijving150e GeplandeEinddatumActiviteit {
            get {
                return this.geplandeEinddatumActiviteitField;
            }
            set {
                this.geplandeEinddatumActiviteitField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("WatWiltULozen")]
        public XXXOmschrijving100e[] WatWiltULozen {
            get {
                return this.watWiltULozenField;
            }
            set {
                this.watWiltULozenField = value;
            }
        }

        /// <remarks/>
        public XXXOmschrijving750e WatIsDeAardEnOmvangVanDeLozing {
            get {
                return this.watIsDeAardEnOmvangVanDeLozingField;
            }
            set {
                this.watIsDeAardEnOmvangVanDeLozingField = value;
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/lvo/0311")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MLODBOHuishoudelijkafvalwater {
        
        private XXXOmschrijving20e watIsHetAantalInwonerequivalentenDatWordtGeloosdField;
        
        private XXXOmschrijving20e[] welkeZuiveringsvoorzieningWiltUToepassenField;
        
        private XXXOmschrijving150e welkeZuiveringsvoorzieningWiltUToepassenAndersField;
        
        private ExtraElementenExtraElement[] extraElementenField;

        /// <remarks/>
        public XXXOmschrijving20e WatIsHetAantalInwonerequivalentenDatWordtGeloosd {
            get {
                return this.watIsHetAantalInwonerequivalentenDatWordtGeloosdField;
            }
            set {
                this.watIsHetAantalInwonerequivalentenDatWordtGeloosdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("WelkeZuiveringsvoorzieningWiltUToepassen")]
        public XXXOmschrijving20e[] WelkeZuiveringsvoorzieningWiltUToepassen {
            get {
                return this.welkeZuiveringsvoorzieningWiltUToepassenField;
            }
            set {
                this.welkeZuiveringsvoorzieningWiltUToepassenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public XXXOmschrijving150e WelkeZuiveringsvoorzieningWiltUToepassenAnders {
            get {
                return this.welkeZuiveringsvoorzieningWiltUToepassenAndersField;
            }
            set {
                this.welkeZuiveringsvoorzieningWiltUToepassenAndersField = value;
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

#pragma warning restore 1591
