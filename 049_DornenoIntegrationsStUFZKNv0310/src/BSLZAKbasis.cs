namespace Dorneno.Integrations.StUF.ZKN.v0310 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BSLZAKkerngegevens))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BSLZAK-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public class BSLZAKbasis {
        
        private ZAKbasis gerelateerdeField;
        
        private Tijdstipe tijdstipRegistratieField;
        
        private ExtraElementenExtraElement[] extraElementenField;
        
        private BSLZAKbasis historieFormeelRelatieField;
        
        private string entiteittypeField;
        
        private string sleutelVerzendendField;
        
        private string sleutelOntvangendField;
        
        private string sleutelGegevensbeheerField;
        
        private string sleutelSynchronisatieField;
        
        private NoValue noValueField;
        private bool noValueFieldSpecified;
        
        private OEHMDWVRAbasisScope scopeField;
        
        private bool scopeFieldSpecified;
        
        private Verwerkingssoort verwerkingssoortField;
        
        private bool verwerkingssoortFieldSpecified;
        
        public BSLZAKbasis() {
            this.entiteittypeField = "BSLZAK";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public ZAKbasis gerelateerde {
            get {
                return this.gerelateerdeField;
            }
            set {
                this.gerelateerdeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/StUF0301", IsNullable=false)]
        public Tijdstipe tijdstipRegistratie {
            get {
                return this.tijdstipRegistratieField;
            }
            set {
                this.tijdstipRegistratieField = value;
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
        
        /// <remarks/>
        public BSLZAKbasis historieFormeelRelatie {
            get {
                return this.historieFormeelRelatieField;
            }
            set {
                this.historieFormeelRelatieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string entiteittype {
            get {
                return this.entiteittypeField;
            }
            set {
                this.entiteittypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelVerzendend {
            get {
                return this.sleutelVerzendendField;
            }
            set {
                this.sleutelVerzendendField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelOntvangend {
            get {
                return this.sleutelOntvangendField;
            }
            set {
                this.sleutelOntvangendField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelGegevensbeheer {
            get {
                return this.sleutelGegevensbeheerField;
            }
            set {
                this.sleutelGegevensbeheerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
        public string sleutelSynchronisatie {
            get {
                return this.sleutelSynchronisatieField;
            }
            set {
                this.sleutelSynchronisatieField = value;
            }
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
        public OEHMDWVRAbasisScope scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scopeSpecified {
            get {
                return this.scopeFieldSpecified;
            }
            set {
                this.scopeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.egem.nl/StUF/StUF0301")]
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
    }
}
