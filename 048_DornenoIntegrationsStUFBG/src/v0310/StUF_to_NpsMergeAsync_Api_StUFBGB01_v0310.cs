using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;


namespace Dorneno.Integrations.StUF.BG.v0310 {
    /// <remarks/>
    [System.Xml.Serialization.XmlInclude(typeof(NPSTGOvraagScopeKerngegevens))]
    [System.Xml.Serialization.XmlInclude(typeof(NPSTGOvraag))]
    [System.Xml.Serialization.XmlInclude(typeof(NPSTGOhistorieMaterieel))]
    [System.Xml.Serialization.XmlInclude(typeof(NPSTGOhistorieFormeelRelatie))]
    [System.Xml.Serialization.XmlInclude(typeof(NPSTGOhistorieFormeel))]
    [System.Xml.Serialization.XmlInclude(typeof(NPSTGOantwoord))]
    [System.Xml.Serialization.XmlInclude(typeof(NPSTGOkerngegevens))]
    [XmlType(TypeName="NPSTGO-basis", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    [DebuggerStepThrough]
    [GeneratedCode("wsdl", "4.0.30319.17929")]
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class NPSTGObasis {
        
        private TGOAOTbasis gerelateerdeField;
        
        private InOnderzoekVerblijfplaatsbasis inOnderzoekField;
        
        private Brondocument brondocumentField;
        
        private TijdvakRelatie tijdvakRelatieField;
        
        private TijdvakGeldigheid tijdvakGeldigheidField;
        
        private Tijdstipe tijdstipRegistratieField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        private NPSTGObasis[] historieMaterieelField;
        
        private NPSTGObasis historieFormeelField;
        
        private NPSTGObasis historieFormeelRelatieField;
        
        private string entiteittypeField;
        
        private string sleutelVerzendendField;
        
        private string sleutelOntvangendField;
        
        private string sleutelGegevensbeheerField;
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private ACDtabelScope scopeField;

        private bool scopeFieldSpecified;

        private Verwerkingssoort verwerkingssoortField;

        private bool verwerkingssoortFieldSpecified;

        public NPSTGObasis() {
            this.entiteittypeField = "NPSTGO";
        }

        /// <remarks/>
        [XmlIgnore]
        public bool xsiNilSpecified { get; set; }

        /// <remarks/>
        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
        public string xsiNil
        {
            get
            {
                return "true";
            }
            set {
                // Ignored because it should always be nil="true" and the deserializer is not xsi:nil-aware.
            }
        }

        /// <remarks/>
        [XmlElement(IsNullable=true)]
        public TGOAOTbasis gerelateerde {
            get {
                return this.gerelateerdeField;
            }
            set {
                this.gerelateerdeField = value;
            }
        }

        /// <remarks/>
        [XmlElement(IsNullable=false)]
        public InOnderzoekVerblijfplaatsbasis inOnderzoek {
            get {
                return this.inOnderzoekField;
            }
            set {
                this.inOnderzoekField = value;
            }
        }
        
        /// <remarks/>
        public Brondocument brondocument {
            get {
                return this.brondocumentField;
            }
            set {
                this.brondocumentField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Namespace="http://www.egem.nl/StUF/StUF0301")]
        public TijdvakRelatie tijdvakRelatie {
            get {
                return this.tijdvakRelatieField;
            }
            set {
                this.tijdvakRelatieField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Namespace="http://www.egem.nl/StUF/StUF0301")]
        public TijdvakGeldigheid tijdvakGeldigheid {
            get {
                return this.tijdvakGeldigheidField;
            }
            set {
                this.tijdvakGeldigheidField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement(Namespace="http://www.egem.nl/StUF/StUF0301", IsNullable=false)]
        public Tijdstipe tijdstipRegistratie {
            get {
                return this.tijdstipRegistratieField;
            }
            set {
                this.tijdstipRegistratieField = value;
            }
        }
        
        /// <remarks/>
        [XmlArray(Namespace="http://www.egem.nl/StUF/StUF0301")]
        [XmlArrayItem("extraElement")]
        public ExtraElementenExtraElement[] extraElementen {
            get {
                return this.extraElementenField;
            }
            set {
                this.extraElementenField = value;
            }
        }
        
        /// <remarks/>
        [XmlElement("historieMaterieel")]
        public NPSTGObasis[] historieMaterieel {
            get {
                return this.historieMaterieelField;
            }
            set {
                this.historieMaterieelField = value;
            }
        }
        
        /// <remarks/>
        public NPSTGObasis historieFormeel {
            get {
                return this.historieFormeelField;
            }
            set {
                this.historieFormeelField = value;
            }
        }
        
        /// <remarks/>
        public NPSTGObasis historieFormeelRelatie {
            get {
                return this.historieFormeelRelatieField;
            }
            set {
                this.historieFormeelRelatieField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string entiteittype {
            get {
                return this.entiteittypeField;
            }
            set {
                this.entiteittypeField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelVerzendend {
            get {
                return this.sleutelVerzendendField;
            }
            set {
                this.sleutelVerzendendField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelOntvangend {
            get {
                return this.sleutelOntvangendField;
            }
            set {
                this.sleutelOntvangendField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelGegevensbeheer {
            get {
                return this.sleutelGegevensbeheerField;
            }
            set {
                this.sleutelGegevensbeheerField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public ACDtabelScope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore]
        public bool scopeSpecified {
            get {
                return this.scopeFieldSpecified;
            }
            set {
                this.scopeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public Verwerkingssoort verwerkingssoort {
            get {
                return this.verwerkingssoortField;
            }
            set {
                this.verwerkingssoortField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore]
        public bool verwerkingssoortSpecified {
            get {
                return this.verwerkingssoortFieldSpecified;
            }
            set {
                this.verwerkingssoortFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [XmlType(TypeName="NPSTGO-vraagScopeKerngegevens", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    [DebuggerStepThrough]
    [GeneratedCode("wsdl", "4.0.30319.17929")]
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class NPSTGOvraagScopeKerngegevens : NPSTGObasis {
    }
    
    /// <remarks/>
    [XmlType(TypeName="NPSTGO-vraag", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    [DebuggerStepThrough]
    [GeneratedCode("wsdl", "4.0.30319.17929")]
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class NPSTGOvraag : NPSTGObasis {
    }
    
    /// <remarks/>
    [XmlType(TypeName="NPSTGO-historieMaterieel", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    [DebuggerStepThrough]
    [GeneratedCode("wsdl", "4.0.30319.17929")]
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class NPSTGOhistorieMaterieel : NPSTGObasis {
    }
    
    /// <remarks/>
    [XmlType(TypeName="NPSTGO-historieFormeelRelatie", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    [DebuggerStepThrough]
    [GeneratedCode("wsdl", "4.0.30319.17929")]
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class NPSTGOhistorieFormeelRelatie : NPSTGObasis {
    }
    
    /// <remarks/>
    [XmlType(TypeName="NPSTGO-historieFormeel", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    [DebuggerStepThrough]
    [GeneratedCode("wsdl", "4.0.30319.17929")]
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class NPSTGOhistorieFormeel : NPSTGObasis {
    }
    
    /// <remarks/>
    [XmlType(TypeName="A-nummer-e", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    [DebuggerStepThrough]
    [GeneratedCode("wsdl", "4.0.30319.17929")]
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Anummere {

        private NoValue noValueField;

        private bool noValueFieldSpecified;

        private bool exactField;

        private bool exactFieldSpecified;

        private string valueField;

        public Anummere() {
            this.exactField = true;
        }

        /// <remarks/>
        [XmlIgnore]
        public bool xsiNilSpecified { get; set; }

        /// <remarks/>
        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
        public string xsiNil
        {
            get
            {
                return "true";
            }
            set {
                // Ignored because it should always be nil="true" and the deserializer is not xsi:nil-aware.
            }
        }

        /// <remarks/>
        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        [DefaultValue(true)]
        public bool exact {
            get {
                return this.exactField;
            }
            set {
                this.exactField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore]
        public bool exactSpecified {
            get {
                return this.exactFieldSpecified;
            }
            set {
                this.exactFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlText(DataType="integer")]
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
    [XmlType(TypeName="VoorvoegselGeslachtsnaam-e", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    [DebuggerStepThrough]
    [GeneratedCode("wsdl", "4.0.30319.17929")]
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class VoorvoegselGeslachtsnaame {

        private NoValue noValueField;

        private bool noValueFieldSpecified;

        private bool exactField;

        private bool exactFieldSpecified;

        private string valueField;

        public VoorvoegselGeslachtsnaame() {
            this.exactField = true;
        }

        /// <remarks/>
        [XmlIgnore]
        public bool xsiNilSpecified { get; set; }

        /// <remarks/>
        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
        public string xsiNil
        {
            get
            {
                return "true";
            }
            set {
                // Ignored because it should always be nil="true" and the deserializer is not xsi:nil-aware.
            }
        }

        /// <remarks/>
        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        [DefaultValue(true)]
        public bool exact {
            get {
                return this.exactField;
            }
            set {
                this.exactField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore]
        public bool exactSpecified {
            get {
                return this.exactFieldSpecified;
            }
            set {
                this.exactFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlText]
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
    [XmlType(TypeName="Voorletters-e", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    [DebuggerStepThrough]
    [GeneratedCode("wsdl", "4.0.30319.17929")]
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Voorletterse {

        private NoValue noValueField;

        private bool noValueFieldSpecified;

        private bool exactField;

        private bool exactFieldSpecified;

        private string valueField;

        public Voorletterse() {
            this.exactField = true;
        }

        /// <remarks/>
        [XmlIgnore]
        public bool xsiNilSpecified { get; set; }

        /// <remarks/>
        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
        public string xsiNil
        {
            get
            {
                return "true";
            }
            set {
                // Ignored because it should always be nil="true" and the deserializer is not xsi:nil-aware.
            }
        }

        /// <remarks/>
        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        [DefaultValue(true)]
        public bool exact {
            get {
                return this.exactField;
            }
            set {
                this.exactField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore]
        public bool exactSpecified {
            get {
                return this.exactFieldSpecified;
            }
            set {
                this.exactFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlText]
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
    [XmlType(TypeName="Voornamen-e", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    [DebuggerStepThrough]
    [GeneratedCode("wsdl", "4.0.30319.17929")]
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Voornamene {

        private NoValue noValueField;

        private bool noValueFieldSpecified;

        private bool exactField;

        private bool exactFieldSpecified;

        private string valueField;

        public Voornamene() {
            this.exactField = true;
        }

        /// <remarks/>
        [XmlIgnore]
        public bool xsiNilSpecified { get; set; }

        /// <remarks/>
        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
        public string xsiNil
        {
            get
            {
                return "true";
            }
            set {
                // Ignored because it should always be nil="true" and the deserializer is not xsi:nil-aware.
            }
        }

        /// <remarks/>
        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        [DefaultValue(true)]
        public bool exact {
            get {
                return this.exactField;
            }
            set {
                this.exactField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore]
        public bool exactSpecified {
            get {
                return this.exactFieldSpecified;
            }
            set {
                this.exactFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlText]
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
    [XmlType(TypeName="AanduidingNaamgebruik-e", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    [DebuggerStepThrough]
    [GeneratedCode("wsdl", "4.0.30319.17929")]
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AanduidingNaamgebruike {

        private NoValue noValueField;

        private bool noValueFieldSpecified;

        private bool exactField;

        private bool exactFieldSpecified;

        private AanduidingNaamgebruik valueField;

        public AanduidingNaamgebruike() {
            this.exactField = true;
        }

        /// <remarks/>
        [XmlIgnore]
        public bool xsiNilSpecified { get; set; }

        /// <remarks/>
        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
        public string xsiNil
        {
            get
            {
                return "true";
            }
            set {
                // Ignored because it should always be nil="true" and the deserializer is not xsi:nil-aware.
            }
        }

        /// <remarks/>
        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        [DefaultValue(true)]
        public bool exact {
            get {
                return this.exactField;
            }
            set {
                this.exactField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore]
        public bool exactSpecified {
            get {
                return this.exactFieldSpecified;
            }
            set {
                this.exactFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore]
        public AanduidingNaamgebruik Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }

        /// <remarks/>
        [XmlText]
        public string StringValue {
            get {
                if (this.xsiNilSpecified || this.noValue == NoValue.waardeOnbekend) {
                    return null;
                }
                return this.valueField.ToString();
            }
            set {
                if (string.IsNullOrEmpty(value)) {
                    this.valueField = AanduidingNaamgebruik.E;
                    return;
                }
                switch (value.ToUpperInvariant()) {
                    case "E":
                        this.valueField = AanduidingNaamgebruik.E;
                        break;
                    case "N":
                        this.valueField = AanduidingNaamgebruik.N;
                        break;
                    case "P":
                        this.valueField = AanduidingNaamgebruik.P;
                        break;
                    case "V":
                        this.valueField = AanduidingNaamgebruik.V;
                        break;
                }
            }
        }
    }
    
    /// <remarks/>
    [XmlType(TypeName="Aanhef-e", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    [DebuggerStepThrough]
    [GeneratedCode("wsdl", "4.0.30319.17929")]
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Aanhefe {

        private NoValue noValueField;

        private bool noValueFieldSpecified;

        private bool exactField;

        private bool exactFieldSpecified;

        private string valueField;

        public Aanhefe() {
            this.exactField = true;
        }

        /// <remarks/>
        [XmlIgnore]
        public bool xsiNilSpecified { get; set; }

        /// <remarks/>
        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
        public string xsiNil
        {
            get
            {
                return "true";
            }
            set {
                // Ignored because it should always be nil="true" and the deserializer is not xsi:nil-aware.
            }
        }

        /// <remarks/>
        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        [DefaultValue(true)]
        public bool exact {
            get {
                return this.exactField;
            }
            set {
                this.exactField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore]
        public bool exactSpecified {
            get {
                return this.exactFieldSpecified;
            }
            set {
                this.exactFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlText]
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
    [XmlType(TypeName="AdellijkeTitelPredikaat-e", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    [DebuggerStepThrough]
    [GeneratedCode("wsdl", "4.0.30319.17929")]
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AdellijkeTitelPredikaate {

        private NoValue noValueField;

        private bool noValueFieldSpecified;

        private bool exactField;

        private bool exactFieldSpecified;

        private System.Nullable<AdellijkeTitelPredikaat> valueField;

        public AdellijkeTitelPredikaate() {
            this.exactField = true;
        }

        /// <remarks/>
        [XmlIgnore]
        public bool xsiNilSpecified { get; set; }

        /// <remarks/>
        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
        public string xsiNil
        {
            get
            {
                return "true";
            }
            set {
                // Ignored because it should always be nil="true" and the deserializer is not xsi:nil-aware.
            }
        }

        /// <remarks/>
        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        [DefaultValue(true)]
        public bool exact {
            get {
                return this.exactField;
            }
            set {
                this.exactField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore]
        public bool exactSpecified {
            get {
                return this.exactFieldSpecified;
            }
            set {
                this.exactFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore]
        public System.Nullable<AdellijkeTitelPredikaat> Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }

        /// <remarks/>
        [XmlText]
        public string StringValue {
            get {
                if (!this.valueField.HasValue) {
                    return null;
                }
                return this.valueField.ToString();
            }
            set {
                if (string.IsNullOrEmpty(value)) {
                    this.valueField = default;
                    return;
                }
                switch (value.ToUpperInvariant()) {
                    case "BARON":
                        this.valueField = AdellijkeTitelPredikaat.Baron;
                        break;
                    case "BARONES":
                        this.valueField = AdellijkeTitelPredikaat.Barones;
                        break;
                    case "GRAAF":
                        this.valueField = AdellijkeTitelPredikaat.Graaf;
                        break;
                    case "GRAVIN":
                        this.valueField = AdellijkeTitelPredikaat.Gravin;
                        break;
                    case "HERTOG":
                        this.valueField = AdellijkeTitelPredikaat.Hertog;
                        break;
                    case "HERTOGIN":
                        this.valueField = AdellijkeTitelPredikaat.Hertogin;
                        break;
                    case "JONKHEER":
                        this.valueField = AdellijkeTitelPredikaat.Jonkheer;
                        break;
                    case "JONKVROUW":
                        this.valueField = AdellijkeTitelPredikaat.Jonkvrouw;
                        break;
                    case "MARKIES":
                        this.valueField = AdellijkeTitelPredikaat.Markies;
                        break;
                    case "MARKIEZIN":
                        this.valueField = AdellijkeTitelPredikaat.Markiezin;
                        break;
                    case "PRINS":
                        this.valueField = AdellijkeTitelPredikaat.Prins;
                        break;
                    case "PRINSES":
                        this.valueField = AdellijkeTitelPredikaat.Prinses;
                        break;
                    case "RIDDER":
                        this.valueField = AdellijkeTitelPredikaat.Ridder;
                        break;
                }
            }
        }
    }
    
    /// <remarks/>
    [XmlType(TypeName="Geslachtsaanduiding-e", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    [DebuggerStepThrough]
    [GeneratedCode("wsdl", "4.0.30319.17929")]
    [Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Geslachtsaanduidinge {

        private NoValue noValueField;

        private bool noValueFieldSpecified;

        private bool exactField;

        private bool exactFieldSpecified;

        private Geslachtsaanduiding valueField;

        public Geslachtsaanduidinge() {
            this.exactField = true;
        }

        /// <remarks/>
        [XmlIgnore]
        public bool xsiNilSpecified { get; set; }

        /// <remarks/>
        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
        public string xsiNil
        {
            get
            {
                return "true";
            }
            set {
                // Ignored because it should always be nil="true" and the deserializer is not xsi:nil-aware.
            }
        }

        /// <remarks/>
        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue {
            get {
                return this.noValueField;
            }
            set {
                this.noValueField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore]
        public bool noValueSpecified {
            get {
                return this.noValueFieldSpecified;
            }
            set {
                this.noValueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        [DefaultValue(true)]
        public bool exact {
            get {
                return this.exactField;
            }
            set {
                this.exactField = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore]
        public bool exactSpecified {
            get {
                return this.exactFieldSpecified;
            }
            set {
                this.exactFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [XmlIgnore]
        public Geslachtsaanduiding Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }

        /// <remarks/>
        [XmlText]
        public string StringValue {
            get {
                if (this.xsiNilSpecified || this.noValue == NoValue.waardeOnbekend) {
                    return null;
                }
                return this.valueField.ToString();
            }
            set {
                if (string.IsNullOrEmpty(value)) {
                    this.valueField = Geslachtsaanduiding.O;
                    return;
                }
                switch (value.ToUpperInvariant()) {
                    case "M":
                        this.valueField = Geslachtsaanduiding.M;
                        break;
                    case "V":
                        this.valueField = Geslachtsaanduiding.V;
                        break;
                    case "O":
                        this.valueField = Geslachtsaanduiding.O;
                        break;
                }
            }
        }
    }
}
