using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.BG.v0310
{
    /// <remarks/>
    [System.Serializable]
    [System.Xml.Serialization.XmlInclude(typeof(AanduidingStrijdigheidNietigheidNPSNPSOUD))]
    [System.Xml.Serialization.XmlInclude(typeof(AanduidingStrijdigheidNietigheidNPSNPSKND))]
    [System.Xml.Serialization.XmlInclude(typeof(AanduidingStrijdigheidNietigheidNPSNPSHUW))]
    [System.Xml.Serialization.XmlInclude(typeof(AanduidingStrijdigheidNietigheidNPSNAT))]
    [System.Xml.Serialization.XmlInclude(typeof(AanduidingStrijdigheidNietigheidNPS))]
    [System.Xml.Serialization.XmlInclude(typeof(AanduidingStrijdigheidNietigheidvraag))]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class AanduidingStrijdigheidNietigheid
    {

        private bool metagegevenField;

        private bool metagegevenFieldSpecified;

        private string groepsnaamField;

        private string elementnaamField;

        private NoValue noValueField;

        private bool noValueFieldSpecified;

        private AanduidingStrijdigNietig valueField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName = "nil", Namespace = "http://www.w3.org/2001/XMLSchema-instance")]
        public string xsiNil
        {
            get
            {
                return "true";
            }
            set
            {
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public bool xsiNilSpecified { get; set; }

        public AanduidingStrijdigheidNietigheid()
        {
            this.metagegevenField = true;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public bool metagegeven
        {
            get
            {
                return this.metagegevenField;
            }
            set
            {
                this.metagegevenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public bool metagegevenSpecified
        {
            get
            {
                return this.metagegevenFieldSpecified;
            }
            set
            {
                this.metagegevenFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute]
        public string groepsnaam
        {
            get
            {
                return this.groepsnaamField;
            }
            set
            {
                this.groepsnaamField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute]
        public string elementnaam
        {
            get
            {
                return this.elementnaamField;
            }
            set
            {
                this.elementnaamField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public NoValue noValue
        {
            get
            {
                return this.noValueField;
            }
            set
            {
                this.noValueField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore]
        public bool noValueSpecified
        {
            get
            {
                return this.noValueFieldSpecified;
            }
            set
            {
                this.noValueFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlText]
        public AanduidingStrijdigNietig Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }
}
