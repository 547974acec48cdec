/*
 * Wraps an AanduidingEigenaarGebruiker enum value as the text of an XML element that can also
 * carry xsi:nil, StUF noValue and exact attributes. XmlSerializer writes each optional attribute
 * only when its matching Specified flag is true. A caller therefore sets the value and then turns
 * on the flag for any attribute it wants to emit. The enum text itself has no such flag in this
 * class.
 */
namespace Dorneno.Integrations.StUF.BG.v0310
{
    [System.Serializable, System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929"), System.Diagnostics.DebuggerStepThroughAttribute(), System.ComponentModel.DesignerCategoryAttribute("code"), System.Xml.Serialization.XmlTypeAttribute(TypeName = "AanduidingEigenaarGebruiker-e", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class AanduidingEigenaarGebruikere
    {
        private NoValue noValueField;

        private bool noValueFieldSpecified;

        private bool exactField;

        private bool exactFieldSpecified;

        private AanduidingEigenaarGebruiker valueField;

        public AanduidingEigenaarGebruikere()
        {
            // Starts at true to match DefaultValue(true), so a new instance holds the declared
            // default. XmlSerializer leaves out an attribute equal to its default, so exact is
            // written only when exactSpecified is true and the value is false. When reading, a
            // missing attribute leaves it at true.
            this.exactField = true;
        }

        /// <summary>
        /// This flag alone decides whether xsi:nil is written, because xsiNil has a fixed value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool xsiNilSpecified { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, AttributeName = "nil", Namespace = "http://www.w3.org/2001/XMLSchema-instance")]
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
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

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool exact
        {
            get
            {
                return this.exactField;
            }
            set
            {
                this.exactField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool exactSpecified
        {
            get
            {
                return this.exactFieldSpecified;
            }
            set
            {
                this.exactFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlTextAttribute()]
        public AanduidingEigenaarGebruiker Value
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
