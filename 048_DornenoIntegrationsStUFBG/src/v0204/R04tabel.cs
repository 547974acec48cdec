namespace Dorneno.Integrations.StUF.BG.v0204 {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="R04-tabel", Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
    public class R04tabel {
        
        private R04tabelGemeentecode gemeentecodeField;
        
        private R04tabelDeelgemeentecode deelgemeentecodeField;
        
        private R04tabelDeelgemeentenaam deelgemeentenaamField;
        
        private R04tabelGemeentenaam gemeentenaamField;
        
        private DatumMetIndicatorKerngegeven ingangsdatumField;
        
        private DatumMetIndicatorKerngegeven einddatumField;
        
        private string soortEntiteitField;
        
        private Verwerkingssoort verwerkingssoortField;

        private bool verwerkingssoortFieldSpecified;

        private NoValue noValueField;

        private bool noValueFieldSpecified;

        public R04tabel() {
            this.soortEntiteitField = "T";
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public R04tabelGemeentecode gemeentecode {
            get {
                return this.gemeentecodeField;
            }
            set {
                this.gemeentecodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public R04tabelDeelgemeentecode deelgemeentecode {
            get {
                return this.deelgemeentecodeField;
            }
            set {
                this.deelgemeentecodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public R04tabelDeelgemeentenaam deelgemeentenaam {
            get {
                return this.deelgemeentenaamField;
            }
            set {
                this.deelgemeentenaamField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public R04tabelGemeentenaam gemeentenaam {
            get {
                return this.gemeentenaamField;
            }
            set {
                this.gemeentenaamField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204")]
        public DatumMetIndicatorKerngegeven ingangsdatum {
            get {
                return this.ingangsdatumField;
            }
            set {
                this.ingangsdatumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0204", IsNullable=false)]
        public DatumMetIndicatorKerngegeven einddatum {
            get {
                return this.einddatumField;
            }
            set {
                this.einddatumField = value;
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
