namespace Dorneno.Integrations.StUF.BG.v0310
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TyperingTGO-e", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class TyperingTGOe {
        
        private NoValue noValueField;
        
        private bool noValueFieldSpecified;
        
        private bool exactField;
        
        private bool exactFieldSpecified;
        
        private TyperingTGO valueField;

        private string stringValue;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool xsiNilSpecified { get; set; }
        
        public TyperingTGOe() {
            this.exactField = true;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName="nil", Namespace="http://www.w3.org/2001/XMLSchema-instance")]
        public string xsiNil {
            get {
                return "true";
            }
            set {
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TyperingTGO Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string StringValue {
            get
            {
                if (this.xsiNilSpecified || this.noValue == NoValue.waardeOnbekend)
                    return null;
                if (!string.IsNullOrEmpty(this.stringValue))
                    return this.stringValue;
                return this.valueField.ToString();
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                    this.valueField = TyperingTGO.Adresseerbaarobjecttype;
                else
                {
                    this.stringValue = value;

                    switch(value.ToUpperInvariant())
                    {
                        case "ADRESSEERBAAR OBJECTTYPE":
                            this.valueField = TyperingTGO.Adresseerbaarobjecttype;
                            break;
                        case "BENOEMD TERREIN":
                            this.valueField = TyperingTGO.Benoemdterrein;
                            break;
                        case "GEBOUWD OBJECT":
                            this.valueField = TyperingTGO.Gebouwdobject;
                            break;
                        case "LIGPLAATS":
                            this.valueField = TyperingTGO.Ligplaats;
                            break;
                        case "OVERIG GEBOUWD OBJECT":
                            this.valueField = TyperingTGO.Overiggebouwdobject;
                            break;
                        case "OVERIG TERREIN":
                            this.valueField = TyperingTGO.Overigterrein;
                            break;
                        case "STANDPLAATS":
                            this.valueField = TyperingTGO.Standplaats;
                            break;
                        case "VERBLIJFSOBJECT":
                            this.valueField = TyperingTGO.Verblijfsobject;
                            break;
                    }
                }
            }
        }
    }
}
