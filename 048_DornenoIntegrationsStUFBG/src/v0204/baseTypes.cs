#pragma warning disable 1591

namespace Dorneno.Integrations.StUF.BG.v0204 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class stuurgegevensBevestiging {
        
        private string crossRefNummerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public string crossRefNummer {
            get {
                return this.crossRefNummerField;
            }
            set {
                this.crossRefNummerField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class stuurgegevensKennisgeving {
        
        private Mutatiesoort mutatiesoortField;
        
        private IndicatorOvername indicatorOvernameField;
        
        private string tijdstipMutatieField;
        
        public stuurgegevensKennisgeving() {
            this.indicatorOvernameField = IndicatorOvername.I;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public Mutatiesoort mutatiesoort {
            get {
                return this.mutatiesoortField;
            }
            set {
                this.mutatiesoortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public IndicatorOvername indicatorOvername {
            get {
                return this.indicatorOvernameField;
            }
            set {
                this.indicatorOvernameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public string tijdstipMutatie {
            get {
                return this.tijdstipMutatieField;
            }
            set {
                this.tijdstipMutatieField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class stuurgegevensFout {
        
        private string crossRefNummerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public string crossRefNummer {
            get {
                return this.crossRefNummerField;
            }
            set {
                this.crossRefNummerField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class stuurgegevensVraag {
        
        private string sorteringField;
        
        private string maximumAantalField;
        
        private bool indicatorHistorischField;
        
        private bool indicatorVervolgvraagField;
        
        private bool indicatorAfnemerIndicatieField;
        
        public stuurgegevensVraag() {
            this.sorteringField = "0";
            this.maximumAantalField = "15";
            this.indicatorHistorischField = false;
            this.indicatorVervolgvraagField = false;
            this.indicatorAfnemerIndicatieField = false;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0204", DataType="nonNegativeInteger")]
        [System.ComponentModel.DefaultValueAttribute("0")]
        public string sortering {
            get {
                return this.sorteringField;
            }
            set {
                this.sorteringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0204", DataType="nonNegativeInteger")]
        [System.ComponentModel.DefaultValueAttribute("15")]
        public string maximumAantal {
            get {
                return this.maximumAantalField;
            }
            set {
                this.maximumAantalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0204")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool indicatorHistorisch {
            get {
                return this.indicatorHistorischField;
            }
            set {
                this.indicatorHistorischField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0204")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool indicatorVervolgvraag {
            get {
                return this.indicatorVervolgvraagField;
            }
            set {
                this.indicatorVervolgvraagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0204")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool indicatorAfnemerIndicatie {
            get {
                return this.indicatorAfnemerIndicatieField;
            }
            set {
                this.indicatorAfnemerIndicatieField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class stuurgegevensAntwoord {
        
        private bool indicatorVervolgvraagField;
        
        private bool indicatorAfnemerIndicatieField;
        
        private string crossRefNummerField;
        
        private string foutmeldingField;
        
        public stuurgegevensAntwoord() {
            this.indicatorVervolgvraagField = false;
            this.indicatorAfnemerIndicatieField = false;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0204")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool indicatorVervolgvraag {
            get {
                return this.indicatorVervolgvraagField;
            }
            set {
                this.indicatorVervolgvraagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0204")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool indicatorAfnemerIndicatie {
            get {
                return this.indicatorAfnemerIndicatieField;
            }
            set {
                this.indicatorAfnemerIndicatieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0204")]
        public string crossRefNummer {
            get {
                return this.crossRefNummerField;
            }
            set {
                this.crossRefNummerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0204")]
        public string foutmelding {
            get {
                return this.foutmeldingField;
            }
            set {
                this.foutmeldingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public class vraagBerichtBody {
        
        private object[] itemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ACD", typeof(ACDtabel), Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("ADL", typeof(ADLtabel), Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("ADR", typeof(ADRvraag), Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("BGB", typeof(BGBtabel), Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("BHV", typeof(BHVtabel), Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("BRT", typeof(BRTtabel), Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("BSG", typeof(BSGfund), Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("BTK", typeof(BTKtabel), Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("GEM", typeof(GEMtabel), Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("HHD", typeof(HHDvraag), Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("KDO", typeof(KDOvraag), Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("KGM", typeof(KGMtabel), Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("LFT", typeof(LFTtabel), Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("LND", typeof(LNDtabel), Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("MNA", typeof(MNAtabel), Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("NAT", typeof(NATtabel), Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("NNP", typeof(NNPvraag), Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("OBW", typeof(OBWvraag), Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("OHT", typeof(OHTtabel), Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("PRB", typeof(PRBfund), Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("PRS", typeof(PRSvraag), Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("R02", typeof(R02tabel), Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("R03", typeof(R03tabel), Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("R04", typeof(R04tabel), Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("RTB", typeof(RTBtabel), Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("SBI", typeof(SBItabel), Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("SIB", typeof(SIBtabel), Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("SPB", typeof(SPBtabel), Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("SRV", typeof(SRVtabel), Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("SZR", typeof(SZRtabel), Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("VBO", typeof(VBOvraag), Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("VBT", typeof(VBTtabel), Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("VOT", typeof(VOTtabel), Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("WOS", typeof(WOStabel), Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("WOZ", typeof(WOZvraag), Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        [System.Xml.Serialization.XmlElementAttribute("WYK", typeof(WYKtabel), Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public class synchroonAntwoordBericht {
        
        private stuurgegevens stuurgegevensField;
        
        private synchroonAntwoordBerichtBody bodyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0204")]
        public stuurgegevens stuurgegevens {
            get {
                return this.stuurgegevensField;
            }
            set {
                this.stuurgegevensField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public synchroonAntwoordBerichtBody body {
            get {
                return this.bodyField;
            }
            set {
                this.bodyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public class ADLtabelSoort {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private bool kerngegevenField;
        
        private bool kerngegevenFieldSpecified;
        
        private AdellijkeTitelSoort valueField;
        
        public ADLtabelSoort() {
            this.exactField = true;
            this.kerngegevenField = true;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool kerngegeven {
            get {
                return this.kerngegevenField;
            }
            set {
                this.kerngegevenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kerngegevenSpecified {
            get {
                return this.kerngegevenFieldSpecified;
            }
            set {
                this.kerngegevenFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public AdellijkeTitelSoort Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public class ACDtabelPositieTovNaam {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private bool kerngegevenField;
        
        private bool kerngegevenFieldSpecified;
        
        private AcademischeTitelPositieTovNaam valueField;
        
        public ACDtabelPositieTovNaam() {
            this.exactField = true;
            this.kerngegevenField = true;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool kerngegeven {
            get {
                return this.kerngegevenField;
            }
            set {
                this.kerngegevenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kerngegevenSpecified {
            get {
                return this.kerngegevenFieldSpecified;
            }
            set {
                this.kerngegevenFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public AcademischeTitelPositieTovNaam Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ACD-tabel", Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public class ACDtabel {
        
        private ACDtabelCode codeField;
        
        private ACDtabelOmschrijving omschrijvingField;
        
        private ACDtabelPositieTovNaam positieTovNaamField;
        
        private ExtraElementen extraElementenField;
        
        private string soortEntiteitField;
        
        private Verwerkingssoort verwerkingssoortField;
        
        private bool verwerkingssoortFieldSpecified;
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        public ACDtabel() {
            this.soortEntiteitField = "T";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public ACDtabelCode code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public ACDtabelOmschrijving omschrijving {
            get {
                return this.omschrijvingField;
            }
            set {
                this.omschrijvingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public ACDtabelPositieTovNaam positieTovNaam {
            get {
                return this.positieTovNaamField;
            }
            set {
                this.positieTovNaamField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public ExtraElementen extraElementen {
            get {
                return this.extraElementenField;
            }
            set {
                this.extraElementenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string soortEntiteit {
            get {
                return this.soortEntiteitField;
            }
            set {
                this.soortEntiteitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
        public Verwerkingssoort verwerkingssoort {
            get {
                return this.verwerkingssoortField;
            }
            set {
                this.verwerkingssoortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool verwerkingssoortSpecified {
            get {
                return this.verwerkingssoortFieldSpecified;
            }
            set {
                this.verwerkingssoortFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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
    }
}

#pragma warning restore 1591
