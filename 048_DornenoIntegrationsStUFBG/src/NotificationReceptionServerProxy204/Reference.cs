namespace Dorneno.Integrations.StUF.BG.NotificationReceptionServerProxy204 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public partial class PRSkerngegevensGeslachtsnaam {
        
        private bool kerngegevenField;
        
        private bool kerngegevenFieldSpecified;
        
        private string gegevengroepField;
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private string valueField;
        
        public PRSkerngegevensGeslachtsnaam() {
            this.exactField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool kerngegeven {
            get {
                return this.kerngegevenField;
            }
            set {
                this.kerngegevenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kerngegevenSpecified {
            get {
                return this.kerngegevenFieldSpecified;
            }
            set {
                this.kerngegevenFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string gegevengroep {
            get {
                return this.gegevengroepField;
            }
            set {
                this.gegevengroepField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="noValue", Namespace="http://www.egem.nl/StUF/StUF0204")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="exact", Namespace="http://www.egem.nl/StUF/StUF0204")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool exact {
            get {
                return this.exactField;
            }
            set {
                this.exactField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exactSpecified {
            get {
                return this.exactFieldSpecified;
            }
            set {
                this.exactFieldSpecified = value;
            }
        }
        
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public partial class PRSkerngegevensGeboortedatum : DatumMetIndicator {
        
        private bool kerngegevenField;
        
        private bool kerngegevenFieldSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool kerngegeven {
            get {
                return this.kerngegevenField;
            }
            set {
                this.kerngegevenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kerngegevenSpecified {
            get {
                return this.kerngegevenFieldSpecified;
            }
            set {
                this.kerngegevenFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public partial class PRSkerngegevensGeslachtsaanduiding {
        
        private bool kerngegevenField;
        
        private bool kerngegevenFieldSpecified;
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private Geslachtsaanduiding valueField;
        
        public PRSkerngegevensGeslachtsaanduiding() {
            this.exactField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool kerngegeven {
            get {
                return this.kerngegevenField;
            }
            set {
                this.kerngegevenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kerngegevenSpecified {
            get {
                return this.kerngegevenFieldSpecified;
            }
            set {
                this.kerngegevenFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="noValue", Namespace="http://www.egem.nl/StUF/StUF0204")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="exact", Namespace="http://www.egem.nl/StUF/StUF0204")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool exact {
            get {
                return this.exactField;
            }
            set {
                this.exactField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exactSpecified {
            get {
                return this.exactFieldSpecified;
            }
            set {
                this.exactFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public Geslachtsaanduiding Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public partial class PRSkerngegevensPRSADRVBL : ADRrelKerngegevens {
        
        private bool kerngegevenField;
        
        private bool kerngegevenFieldSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool kerngegeven {
            get {
                return this.kerngegevenField;
            }
            set {
                this.kerngegevenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kerngegevenSpecified {
            get {
                return this.kerngegevenFieldSpecified;
            }
            set {
                this.kerngegevenFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PRSPRSHUW-rel", Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public partial class PRSPRSHUWrel {
        
        private PRSPRSHUWrelDatumSluiting datumSluitingField;
        
        private PRSPRSHUWrelPlaatsSluiting plaatsSluitingField;
        
        private PRSPRSHUWrelLandSluiting landSluitingField;
        
        private PRSPRSHUWrelSoortVerbintenis soortVerbintenisField;
        
        private DatumMetIndicator datumOntbindingField;
        
        private PRSPRSHUWrelPlaatsOntbinding plaatsOntbindingField;
        
        private PRSPRSHUWrelLandOntbinding landOntbindingField;
        
        private PRSPRSHUWrelRedenOntbinding redenOntbindingField;
        
        private DatumMetIndicator datumInschrijvingVonnisOntbindingField;
        
        private TijdvakRelatie tijdvakRelatieField;
        
        private TijdvakGeldigheid tijdvakGeldigheidField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        private string soortEntiteitField;
        
        private string sleutelVerzendendField;
        
        private string sleutelOntvangendField;
        
        private string sleutelGegevensbeheerField;
        
        private Verwerkingssoort verwerkingssoortField;
        
        private bool verwerkingssoortFieldSpecified;
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public PRSPRSHUWrelDatumSluiting datumSluiting {
            get {
                return this.datumSluitingField;
            }
            set {
                this.datumSluitingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public PRSPRSHUWrelPlaatsSluiting plaatsSluiting {
            get {
                return this.plaatsSluitingField;
            }
            set {
                this.plaatsSluitingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public PRSPRSHUWrelLandSluiting landSluiting {
            get {
                return this.landSluitingField;
            }
            set {
                this.landSluitingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public PRSPRSHUWrelSoortVerbintenis soortVerbintenis {
            get {
                return this.soortVerbintenisField;
            }
            set {
                this.soortVerbintenisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DatumMetIndicator datumOntbinding {
            get {
                return this.datumOntbindingField;
            }
            set {
                this.datumOntbindingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public PRSPRSHUWrelPlaatsOntbinding plaatsOntbinding {
            get {
                return this.plaatsOntbindingField;
            }
            set {
                this.plaatsOntbindingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public PRSPRSHUWrelLandOntbinding landOntbinding {
            get {
                return this.landOntbindingField;
            }
            set {
                this.landOntbindingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public PRSPRSHUWrelRedenOntbinding redenOntbinding {
            get {
                return this.redenOntbindingField;
            }
            set {
                this.redenOntbindingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DatumMetIndicator datumInschrijvingVonnisOntbinding {
            get {
                return this.datumInschrijvingVonnisOntbindingField;
            }
            set {
                this.datumInschrijvingVonnisOntbindingField = value;
            }
        }
        
        public TijdvakRelatie tijdvakRelatie {
            get {
                return this.tijdvakRelatieField;
            }
            set {
                this.tijdvakRelatieField = value;
            }
        }
        
        public TijdvakGeldigheid tijdvakGeldigheid {
            get {
                return this.tijdvakGeldigheidField;
            }
            set {
                this.tijdvakGeldigheidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement", Namespace="http://www.egem.nl/StUF/StUF0204")]
        public ExtraElementenExtraElement[] extraElementen {
            get {
                return this.extraElementenField;
            }
            set {
                this.extraElementenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string soortEntiteit {
            get {
                return this.soortEntiteitField;
            }
            set {
                this.soortEntiteitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="sleutelVerzendend", Namespace="http://www.egem.nl/StUF/StUF0204")]
        public string sleutelVerzendend {
            get {
                return this.sleutelVerzendendField;
            }
            set {
                this.sleutelVerzendendField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="sleutelOntvangend", Namespace="http://www.egem.nl/StUF/StUF0204")]
        public string sleutelOntvangend {
            get {
                return this.sleutelOntvangendField;
            }
            set {
                this.sleutelOntvangendField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="sleutelGegevensbeheer", Namespace="http://www.egem.nl/StUF/StUF0204")]
        public string sleutelGegevensbeheer {
            get {
                return this.sleutelGegevensbeheerField;
            }
            set {
                this.sleutelGegevensbeheerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="verwerkingssoort", Namespace="http://www.egem.nl/StUF/StUF0204")]
        public Verwerkingssoort verwerkingssoort {
            get {
                return this.verwerkingssoortField;
            }
            set {
                this.verwerkingssoortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool verwerkingssoortSpecified {
            get {
                return this.verwerkingssoortFieldSpecified;
            }
            set {
                this.verwerkingssoortFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="noValue", Namespace="http://www.egem.nl/StUF/StUF0204")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
            }
        }
        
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public partial class PRSPRSHUWrelDatumSluiting : DatumMetIndicator {
        
        private bool kerngegevenField;
        
        private bool kerngegevenFieldSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool kerngegeven {
            get {
                return this.kerngegevenField;
            }
            set {
                this.kerngegevenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kerngegevenSpecified {
            get {
                return this.kerngegevenFieldSpecified;
            }
            set {
                this.kerngegevenFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public partial class PRSPRSHUWrelLandSluiting {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private string valueField;
        
        public PRSPRSHUWrelLandSluiting() {
            this.exactField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="noValue", Namespace="http://www.egem.nl/StUF/StUF0204")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="exact", Namespace="http://www.egem.nl/StUF/StUF0204")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool exact {
            get {
                return this.exactField;
            }
            set {
                this.exactField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exactSpecified {
            get {
                return this.exactFieldSpecified;
            }
            set {
                this.exactFieldSpecified = value;
            }
        }
        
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public partial class PRSPRSHUWrelSoortVerbintenis {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private SoortVerbintenis valueField;
        
        public PRSPRSHUWrelSoortVerbintenis() {
            this.exactField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="noValue", Namespace="http://www.egem.nl/StUF/StUF0204")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="exact", Namespace="http://www.egem.nl/StUF/StUF0204")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool exact {
            get {
                return this.exactField;
            }
            set {
                this.exactField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exactSpecified {
            get {
                return this.exactFieldSpecified;
            }
            set {
                this.exactFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public SoortVerbintenis Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public partial class PRSPRSHUWrelLandOntbinding {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private string valueField;
        
        public PRSPRSHUWrelLandOntbinding() {
            this.exactField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="noValue", Namespace="http://www.egem.nl/StUF/StUF0204")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="exact", Namespace="http://www.egem.nl/StUF/StUF0204")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool exact {
            get {
                return this.exactField;
            }
            set {
                this.exactField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exactSpecified {
            get {
                return this.exactFieldSpecified;
            }
            set {
                this.exactFieldSpecified = value;
            }
        }
        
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public partial class PRSkennisgevingPRSPRSKND : PRSPRSKNDrel {
        
        private PRSkerngegevens pRSField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public PRSkerngegevens PRS {
            get {
                return this.pRSField;
            }
            set {
                this.pRSField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PRSPRSKND-rel", Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public partial class PRSPRSKNDrel {
        
        private DatumMetIndicator ingangsdatumField;
        
        private DatumMetIndicator einddatumField;
        
        private TijdvakRelatie tijdvakRelatieField;
        
        private TijdvakGeldigheid tijdvakGeldigheidField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        private string soortEntiteitField;
        
        private string sleutelVerzendendField;
        
        private string sleutelOntvangendField;
        
        private string sleutelGegevensbeheerField;
        
        private Verwerkingssoort verwerkingssoortField;
        
        private bool verwerkingssoortFieldSpecified;
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DatumMetIndicator ingangsdatum {
            get {
                return this.ingangsdatumField;
            }
            set {
                this.ingangsdatumField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public DatumMetIndicator einddatum {
            get {
                return this.einddatumField;
            }
            set {
                this.einddatumField = value;
            }
        }
        
        public TijdvakRelatie tijdvakRelatie {
            get {
                return this.tijdvakRelatieField;
            }
            set {
                this.tijdvakRelatieField = value;
            }
        }
        
        public TijdvakGeldigheid tijdvakGeldigheid {
            get {
                return this.tijdvakGeldigheidField;
            }
            set {
                this.tijdvakGeldigheidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement", Namespace="http://www.egem.nl/StUF/StUF0204")]
        public ExtraElementenExtraElement[] extraElementen {
            get {
                return this.extraElementenField;
            }
            set {
                this.extraElementenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string soortEntiteit {
            get {
                return this.soortEntiteitField;
            }
            set {
                this.soortEntiteitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="sleutelVerzendend", Namespace="http://www.egem.nl/StUF/StUF0204")]
        public string sleutelVerzendend {
            get {
                return this.sleutelVerzendendField;
            }
            set {
                this.sleutelVerzendendField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="sleutelOntvangend", Namespace="http://www.egem.nl/StUF/StUF0204")]
        public string sleutelOntvangend {
            get {
                return this.sleutelOntvangendField;
            }
            set {
                this.sleutelOntvangendField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="sleutelGegevensbeheer", Namespace="http://www.egem.nl/StUF/StUF0204")]
        public string sleutelGegevensbeheer {
            get {
                return this.sleutelGegevensbeheerField;
            }
            set {
                this.sleutelGegevensbeheerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="verwerkingssoort", Namespace="http://www.egem.nl/StUF/StUF0204")]
        public Verwerkingssoort verwerkingssoort {
            get {
                return this.verwerkingssoortField;
            }
            set {
                this.verwerkingssoortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool verwerkingssoortSpecified {
            get {
                return this.verwerkingssoortFieldSpecified;
            }
            set {
                this.verwerkingssoortFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="noValue", Namespace="http://www.egem.nl/StUF/StUF0204")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
            }
        }
        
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public partial class PRSkennisgevingPRSPRSOUD : PRSPRSKNDrel {
        
        private PRSkerngegevens pRSField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public PRSkerngegevens PRS {
            get {
                return this.pRSField;
            }
            set {
                this.pRSField = value;
            }
        }
    }
}
