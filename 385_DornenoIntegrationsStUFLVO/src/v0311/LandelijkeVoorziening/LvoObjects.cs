namespace Dorneno.Integrations.StUF.LVO.v0311.LandelijkeVoorziening {
    using System.Xml.Serialization;

    #pragma warning disable 1591

        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(TypeName="BRT-kennisgeving", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class BRTkennisgeving : BRTbasis {
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(TypeName="BRT-kerngegevens", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class BRTkerngegevens : BRTbasis {
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(TypeName="BRT-zkn-vraag", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class BRTzknvraag : BRTzknbasis {
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(TypeName="BRT-zkn-kerngegevensKennisgeving", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class BRTzknkerngegevensKennisgeving : BRTzknbasis {
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(TypeName="BRT-zkn-kerngegevens", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class BRTzknkerngegevens : BRTzknbasis {
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(TypeName="BRT-zkn-antwoord", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class BRTzknantwoord : BRTzknbasis {
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(GEMzknvraag))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(GEMzknkerngegevensKennisgeving))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(GEMzknkerngegevens))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(GEMzknantwoord))]
        [System.Xml.Serialization.XmlTypeAttribute(TypeName="GEM-zkn-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class GEMzknbasis : GEMbasis {
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(GEMzknbasis))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(GEMzknvraag))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(GEMzknkerngegevensKennisgeving))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(GEMzknkerngegevens))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(GEMzknantwoord))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(GEMkennisgeving))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(GEMkerngegevens))]
        [System.Xml.Serialization.XmlTypeAttribute(TypeName="GEM-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class GEMbasis {
            
            private Gemeentecoderinge gemeenteCodeField;
            
            private Gemeentenaame gemeenteNaamField;
            
            private GemeentenaamNene gemeenteNaamNenField;
            
            private GeometrieVlake geometrieField;
            
            private Gemeentecoderinge gemeenteWaarinOvergegaanField;
            
            private InOnderzoekGEMbasis[] inOnderzoekField;
            
            private DatumMetIndicator ingangsdatumObjectField;
            
            private DatumMetIndicator einddatumObjectField;
            
            private TijdvakGeldigheid tijdvakGeldigheidField;
            
            private Tijdstipe tijdstipRegistratieField;
            
            private ExtraElementenExtraElement[] extraElementenField;
            
            private GEMbasis[] historieMaterieelField;
            
            private GEMbasis historieFormeelField;
            
            private string entiteittypeField;
            
            private string sleutelVerzendendField;
            
            private string sleutelOntvangendField;
            
            private string sleutelGegevensbeheerField;
            
            private NoValue noValueField;
            
            private bool noValueFieldSpecified;
            
            private VRGVRGkennisgevingScope scopeField;
            
            private bool scopeFieldSpecified;
            
            private Verwerkingssoort verwerkingssoortField;
            
            private bool verwerkingssoortFieldSpecified;
            
            public GEMbasis() {
                this.entiteittypeField = "GEM";
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public Gemeentecoderinge gemeenteCode {
                get {
                    return this.gemeenteCodeField;
                }
                set {
                    this.gemeenteCodeField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public Gemeentenaame gemeenteNaam {
                get {
                    return this.gemeenteNaamField;
                }
                set {
                    this.gemeenteNaamField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public GemeentenaamNene gemeenteNaamNen {
                get {
                    return this.gemeenteNaamNenField;
                }
                set {
                    this.gemeenteNaamNenField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public GeometrieVlake geometrie {
                get {
                    return this.geometrieField;
                }
                set {
                    this.geometrieField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public Gemeentecoderinge gemeenteWaarinOvergegaan {
                get {
                    return this.gemeenteWaarinOvergegaanField;
                }
                set {
                    this.gemeenteWaarinOvergegaanField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("inOnderzoek", IsNullable=true)]
            public InOnderzoekGEMbasis[] inOnderzoek {
                get {
                    return this.inOnderzoekField;
                }
                set {
                    this.inOnderzoekField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public DatumMetIndicator ingangsdatumObject {
                get {
                    return this.ingangsdatumObjectField;
                }
                set {
                    this.ingangsdatumObjectField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public DatumMetIndicator einddatumObject {
                get {
                    return this.einddatumObjectField;
                }
                set {
                    this.einddatumObjectField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
            public TijdvakGeldigheid tijdvakGeldigheid {
                get {
                    return this.tijdvakGeldigheidField;
                }
                set {
                    this.tijdvakGeldigheidField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", IsNullable=true)]
            public Tijdstipe tijdstipRegistratie {
                get {
                    return this.tijdstipRegistratieField;
                }
                set {
                    this.tijdstipRegistratieField = value;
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
            
            [System.Xml.Serialization.XmlElementAttribute("historieMaterieel")]
            public GEMbasis[] historieMaterieel {
                get {
                    return this.historieMaterieelField;
                }
                set {
                    this.historieMaterieelField = value;
                }
            }
            
            public GEMbasis historieFormeel {
                get {
                    return this.historieFormeelField;
                }
                set {
                    this.historieFormeelField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
            public string entiteittype {
                get {
                    return this.entiteittypeField;
                }
                set {
                    this.entiteittypeField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
            public string sleutelVerzendend {
                get {
                    return this.sleutelVerzendendField;
                }
                set {
                    this.sleutelVerzendendField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
            public string sleutelOntvangend {
                get {
                    return this.sleutelOntvangendField;
                }
                set {
                    this.sleutelOntvangendField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
            public string sleutelGegevensbeheer {
                get {
                    return this.sleutelGegevensbeheerField;
                }
                set {
                    this.sleutelGegevensbeheerField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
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
            
            [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
            public VRGVRGkennisgevingScope scope {
                get {
                    return this.scopeField;
                }
                set {
                    this.scopeField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool scopeSpecified {
                get {
                    return this.scopeFieldSpecified;
                }
                set {
                    this.scopeFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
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
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(TypeName="GemeentenaamNen-e", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class GemeentenaamNene {
            
            private NoValue noValueField;
            
            private bool noValueFieldSpecified;
            
            private bool exactField;
            
            private bool exactFieldSpecified;
            
            private string valueField;
            
            public GemeentenaamNene() {
                this.exactField = true;
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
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
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(TypeName="GEM-kennisgeving", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class GEMkennisgeving : GEMbasis {
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(TypeName="GEM-kerngegevens", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class GEMkerngegevens : GEMbasis {
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(TypeName="GEM-zkn-vraag", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class GEMzknvraag : GEMzknbasis {
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(TypeName="GEM-zkn-kerngegevensKennisgeving", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class GEMzknkerngegevensKennisgeving : GEMzknbasis {
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(TypeName="GEM-zkn-kerngegevens", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class GEMzknkerngegevens : GEMzknbasis {
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(TypeName="GEM-zkn-antwoord", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class GEMzknantwoord : GEMzknbasis {
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(GORzknvraag))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(GORzknkerngegevensKennisgeving))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(GORzknkerngegevens))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(GORzknantwoord))]
        [System.Xml.Serialization.XmlTypeAttribute(TypeName="GOR-zkn-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class GORzknbasis : GORbasis {
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(GORzknbasis))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(GORzknvraag))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(GORzknkerngegevensKennisgeving))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(GORzknkerngegevens))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(GORzknantwoord))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(GORkerngegevens))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(GORkennisgeving))]
        [System.Xml.Serialization.XmlTypeAttribute(TypeName="GOR-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class GORbasis {
            
            private ObjectNummeringe identificatieField;
            
            private Authentiek authentiekField;
            
            private Gemeentecoderinge gemgemeenteCodeField;
            
            private Gemeentenaame gemgemeenteNaamField;
            
            private NaamgevingObjecte openbareRuimteNaamField;
            
            private Straatnaame straatnaamField;
            
            private InliggendeOPR[] inliggendeOPRField;
            
            private GeometrieVlake geometrieField;
            
            private Indicatiee geconstateerdField;
            
            private TyperingOPRe typeField;
            
            private StatusNaamgevinge statusField;
            
            private InOnderzoekGORbasis[] inOnderzoekField;
            
            private Brondocument bronDocumentField;
            
            private DatumMetIndicator ingangsdatumObjectField;
            
            private DatumMetIndicator einddatumObjectField;
            
            private TijdvakGeldigheid tijdvakGeldigheidField;
            
            private Tijdstipe tijdstipRegistratieField;
            
            private ExtraElementenExtraElement[] extraElementenField;
            
            private GORbasis[] historieMaterieelField;
            
            private GORbasis historieFormeelField;
            
            private string entiteittypeField;
            
            private string sleutelVerzendendField;
            
            private string sleutelOntvangendField;
            
            private string sleutelGegevensbeheerField;
            
            private NoValue noValueField;
            
            private bool noValueFieldSpecified;
            
            private VRGVRGkennisgevingScope scopeField;
            
            private bool scopeFieldSpecified;
            
            private Verwerkingssoort verwerkingssoortField;
            
            private bool verwerkingssoortFieldSpecified;
            
            public GORbasis() {
                this.entiteittypeField = "GOR";
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public ObjectNummeringe identificatie {
                get {
                    return this.identificatieField;
                }
                set {
                    this.identificatieField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public Authentiek authentiek {
                get {
                    return this.authentiekField;
                }
                set {
                    this.authentiekField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("gem.gemeenteCode", IsNullable=true)]
            public Gemeentecoderinge gemgemeenteCode {
                get {
                    return this.gemgemeenteCodeField;
                }
                set {
                    this.gemgemeenteCodeField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("gem.gemeenteNaam", IsNullable=true)]
            public Gemeentenaame gemgemeenteNaam {
                get {
                    return this.gemgemeenteNaamField;
                }
                set {
                    this.gemgemeenteNaamField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public NaamgevingObjecte openbareRuimteNaam {
                get {
                    return this.openbareRuimteNaamField;
                }
                set {
                    this.openbareRuimteNaamField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public Straatnaame straatnaam {
                get {
                    return this.straatnaamField;
                }
                set {
                    this.straatnaamField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("inliggendeOPR")]
            public InliggendeOPR[] inliggendeOPR {
                get {
                    return this.inliggendeOPRField;
                }
                set {
                    this.inliggendeOPRField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public GeometrieVlake geometrie {
                get {
                    return this.geometrieField;
                }
                set {
                    this.geometrieField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public Indicatiee geconstateerd {
                get {
                    return this.geconstateerdField;
                }
                set {
                    this.geconstateerdField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public TyperingOPRe type {
                get {
                    return this.typeField;
                }
                set {
                    this.typeField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public StatusNaamgevinge status {
                get {
                    return this.statusField;
                }
                set {
                    this.statusField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("inOnderzoek", IsNullable=true)]
            public InOnderzoekGORbasis[] inOnderzoek {
                get {
                    return this.inOnderzoekField;
                }
                set {
                    this.inOnderzoekField = value;
                }
            }
            
            public Brondocument bronDocument {
                get {
                    return this.bronDocumentField;
                }
                set {
                    this.bronDocumentField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public DatumMetIndicator ingangsdatumObject {
                get {
                    return this.ingangsdatumObjectField;
                }
                set {
                    this.ingangsdatumObjectField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public DatumMetIndicator einddatumObject {
                get {
                    return this.einddatumObjectField;
                }
                set {
                    this.einddatumObjectField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
            public TijdvakGeldigheid tijdvakGeldigheid {
                get {
                    return this.tijdvakGeldigheidField;
                }
                set {
                    this.tijdvakGeldigheidField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", IsNullable=true)]
            public Tijdstipe tijdstipRegistratie {
                get {
                    return this.tijdstipRegistratieField;
                }
                set {
                    this.tijdstipRegistratieField = value;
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
            
            [System.Xml.Serialization.XmlElementAttribute("historieMaterieel")]
            public GORbasis[] historieMaterieel {
                get {
                    return this.historieMaterieelField;
                }
                set {
                    this.historieMaterieelField = value;
                }
            }
            
            public GORbasis historieFormeel {
                get {
                    return this.historieFormeelField;
                }
                set {
                    this.historieFormeelField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
            public string entiteittype {
                get {
                    return this.entiteittypeField;
                }
                set {
                    this.entiteittypeField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
            public string sleutelVerzendend {
                get {
                    return this.sleutelVerzendendField;
                }
                set {
                    this.sleutelVerzendendField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
            public string sleutelOntvangend {
                get {
                    return this.sleutelOntvangendField;
                }
                set {
                    this.sleutelOntvangendField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
            public string sleutelGegevensbeheer {
                get {
                    return this.sleutelGegevensbeheerField;
                }
                set {
                    this.sleutelGegevensbeheerField = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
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
            
            [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
            public VRGVRGkennisgevingScope scope {
                get {
                    return this.scopeField;
                }
                set {
                    this.scopeField = value;
                }
            }
            
            [System.Xml.Serialization.XmlIgnoreAttribute()]
            public bool scopeSpecified {
                get {
                    return this.scopeFieldSpecified;
                }
                set {
                    this.scopeFieldSpecified = value;
                }
            }
            
            [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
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
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class InliggendeOPR {
            
            private ObjectNummeringe opridentificatieField;
            
            private WoonplaatsCoderinge wplidentificatieField;
            
            private NaamgevingObjecte wplwoonplaatsNaamField;
            
            private Huisnummerrangee oprhuisnummerrangeOnevenField;
            
            private Huisnummerrangee oprhuisnummerrangeEvenField;
            
            private Huisnummerrangee oprhuisnummerrangeEvenOnevenField;
            
            [System.Xml.Serialization.XmlElementAttribute("opr.identificatie", IsNullable=true)]
            public ObjectNummeringe opridentificatie {
                get {
                    return this.opridentificatieField;
                }
                set {
                    this.opridentificatieField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("wpl.identificatie", IsNullable=true)]
            public WoonplaatsCoderinge wplidentificatie {
                get {
                    return this.wplidentificatieField;
                }
                set {
                    this.wplidentificatieField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("wpl.woonplaatsNaam", IsNullable=true)]
            public NaamgevingObjecte wplwoonplaatsNaam {
                get {
                    return this.wplwoonplaatsNaamField;
                }
                set {
                    this.wplwoonplaatsNaamField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("opr.huisnummerrangeOneven", IsNullable=true)]
            public Huisnummerrangee oprhuisnummerrangeOneven {
                get {
                    return this.oprhuisnummerrangeOnevenField;
                }
                set {
                    this.oprhuisnummerrangeOnevenField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("opr.huisnummerrangeEven", IsNullable=true)]
            public Huisnummerrangee oprhuisnummerrangeEven {
                get {
                    return this.oprhuisnummerrangeEvenField;
                }
                set {
                    this.oprhuisnummerrangeEvenField = value;
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute("opr.huisnummerrangeEvenOneven", IsNullable=true)]
            public Huisnummerrangee oprhuisnummerrangeEvenOneven {
                get {
                    return this.oprhuisnummerrangeEvenOnevenField;
                }
                set {
                    this.oprhuisnummerrangeEvenOnevenField = value;
                }
            }
        }
    #pragma warning restore 1591
}
