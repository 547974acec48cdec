namespace Dorneno.Integrations.StUF.BG.NotificationReceptionServerProxy204 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LFTtabelCode {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private string valueField;
        
        public LFTtabelCode() {
            this.exactField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="KGM-tabel", Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class KGMtabel {
        
        private KGMtabelKadastraleGemeenteCode kadastraleGemeenteCodeField;
        
        private KGMtabelKadastraleGemeenteNaam kadastraleGemeenteNaamField;
        
        private KGMtabelGemeenteCode gemeenteCodeField;
        
        private DatumMetIndicator ingangsdatumField;
        
        private DatumMetIndicator einddatumField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        private string soortEntiteitField;
        
        private Verwerkingssoort verwerkingssoortField;
        
        private bool verwerkingssoortFieldSpecified;
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public KGMtabelKadastraleGemeenteCode kadastraleGemeenteCode {
            get {
                return this.kadastraleGemeenteCodeField;
            }
            set {
                this.kadastraleGemeenteCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public KGMtabelKadastraleGemeenteNaam kadastraleGemeenteNaam {
            get {
                return this.kadastraleGemeenteNaamField;
            }
            set {
                this.kadastraleGemeenteNaamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public KGMtabelGemeenteCode gemeenteCode {
            get {
                return this.gemeenteCodeField;
            }
            set {
                this.gemeenteCodeField = value;
            }
        }
        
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class KGMtabelGemeenteCode {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private string valueField;
        
        public KGMtabelGemeenteCode() {
            this.exactField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WOZkerngegevensWozObjectNummer {
        
        private bool kerngegevenField;
        
        private bool kerngegevenFieldSpecified;
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private string valueField;
        
        public WOZkerngegevensWozObjectNummer() {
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WOZkerngegevensWOZADRHFD:ADRrelKerngegevens {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ADR-relKerngegevens", Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ADRrelKerngegevens:Relatie {
        
        private ADRkerngegevens aDRField;
        
        public ADRkerngegevens ADR {
            get {
                return this.aDRField;
            }
            set {
                this.aDRField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ADR-kerngegevens", Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ADRkerngegevens {
        
        private ADRkerngegevensAdresBuitenland1 adresBuitenland1Field;
        
        private ADRkerngegevensAdresBuitenland2 adresBuitenland2Field;
        
        private ADRkerngegevensAdresBuitenland3 adresBuitenland3Field;
        
        private ADRkerngegevensLandcode landcodeField;
        
        private ADRkerngegevensPostcode postcodeField;
        
        private ADRkerngegevensWoonplaatsnaam woonplaatsnaamField;
        
        private ADRkerngegevensPostbusnummer postbusnummerField;
        
        private ADRkerngegevensAntwoordnummer antwoordnummerField;
        
        private ADRkerngegevensStraatnaam straatnaamField;
        
        private ADRkerngegevensHuisnummer huisnummerField;
        
        private ADRkerngegevensHuisletter huisletterField;
        
        private ADRkerngegevensHuisnummertoevoeging huisnummertoevoegingField;
        
        private ADRkerngegevensAanduidingBijHuisnummer aanduidingBijHuisnummerField;
        
        private ADRkerngegevensLocatieomschrijving locatieomschrijvingField;
        
        private ADRkerngegevensLocatieadresnummer locatieadresnummerField;
        
        private ADRkerngegevensGemeentecode gemeentecodeField;
        
        private string soortEntiteitField;
        
        private string sleutelVerzendendField;
        
        private string sleutelOntvangendField;
        
        private string sleutelGegevensbeheerField;
        
        private Verwerkingssoort verwerkingssoortField;
        
        private bool verwerkingssoortFieldSpecified;
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ADRkerngegevensAdresBuitenland1 adresBuitenland1 {
            get {
                return this.adresBuitenland1Field;
            }
            set {
                this.adresBuitenland1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ADRkerngegevensAdresBuitenland2 adresBuitenland2 {
            get {
                return this.adresBuitenland2Field;
            }
            set {
                this.adresBuitenland2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ADRkerngegevensAdresBuitenland3 adresBuitenland3 {
            get {
                return this.adresBuitenland3Field;
            }
            set {
                this.adresBuitenland3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ADRkerngegevensLandcode landcode {
            get {
                return this.landcodeField;
            }
            set {
                this.landcodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ADRkerngegevensPostcode postcode {
            get {
                return this.postcodeField;
            }
            set {
                this.postcodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ADRkerngegevensWoonplaatsnaam woonplaatsnaam {
            get {
                return this.woonplaatsnaamField;
            }
            set {
                this.woonplaatsnaamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ADRkerngegevensPostbusnummer postbusnummer {
            get {
                return this.postbusnummerField;
            }
            set {
                this.postbusnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ADRkerngegevensAntwoordnummer antwoordnummer {
            get {
                return this.antwoordnummerField;
            }
            set {
                this.antwoordnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ADRkerngegevensStraatnaam straatnaam {
            get {
                return this.straatnaamField;
            }
            set {
                this.straatnaamField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ADRkerngegevensHuisnummer huisnummer {
            get {
                return this.huisnummerField;
            }
            set {
                this.huisnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ADRkerngegevensHuisletter huisletter {
            get {
                return this.huisletterField;
            }
            set {
                this.huisletterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ADRkerngegevensHuisnummertoevoeging huisnummertoevoeging {
            get {
                return this.huisnummertoevoegingField;
            }
            set {
                this.huisnummertoevoegingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ADRkerngegevensAanduidingBijHuisnummer aanduidingBijHuisnummer {
            get {
                return this.aanduidingBijHuisnummerField;
            }
            set {
                this.aanduidingBijHuisnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ADRkerngegevensLocatieomschrijving locatieomschrijving {
            get {
                return this.locatieomschrijvingField;
            }
            set {
                this.locatieomschrijvingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ADRkerngegevensLocatieadresnummer locatieadresnummer {
            get {
                return this.locatieadresnummerField;
            }
            set {
                this.locatieadresnummerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ADRkerngegevensGemeentecode gemeentecode {
            get {
                return this.gemeentecodeField;
            }
            set {
                this.gemeentecodeField = value;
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
        public string sleutelVerzendend {
            get {
                return this.sleutelVerzendendField;
            }
            set {
                this.sleutelVerzendendField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
        public string sleutelOntvangend {
            get {
                return this.sleutelOntvangendField;
            }
            set {
                this.sleutelOntvangendField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
        public string sleutelGegevensbeheer {
            get {
                return this.sleutelGegevensbeheerField;
            }
            set {
                this.sleutelGegevensbeheerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ADRkerngegevensAdresBuitenland1 {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private bool kerngegevenField;
        
        private bool kerngegevenFieldSpecified;
        
        private string gegevengroepField;
        
        private string valueField;
        
        public ADRkerngegevensAdresBuitenland1() {
            this.exactField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0204")]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exactSpecified {
            get {
                return this.exactFieldSpecified;
            }
            set {
                this.exactFieldSpecified = value;
            }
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
}
