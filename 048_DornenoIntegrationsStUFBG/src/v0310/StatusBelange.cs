/*
 * Wraps a StatusBelang enum value as element text with optional xsi:nil, StUF noValue and exact
 * attributes. Each attribute is written only when its Specified flag is set. ShouldSerializeValue
 * ties the element text to the nil and noValue flags, so an element marked nil or noValue is
 * written with no content.
 */
namespace Dorneno.Integrations.StUF.BG.v0310
{
    [System.Serializable, System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929"), System.Diagnostics.DebuggerStepThroughAttribute(), System.ComponentModel.DesignerCategoryAttribute("code"), System.Xml.Serialization.XmlTypeAttribute(TypeName = "StatusBelang-e", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class StatusBelange
    {
        private NoValue noValueField;

        private bool noValueFieldSpecified;

        private bool exactField;

        private bool exactFieldSpecified;

        private StatusBelang valueField;

        public StatusBelange()
        {
            // Set to true to agree with DefaultValue(true). XmlSerializer omits exact when it
            // equals that default, so the attribute appears only when exactSpecified is true and
            // the value is false.
            this.exactField = true;
        }

        /// <summary>
        /// Gates the xsiNil attribute and also suppresses Value through ShouldSerializeValue.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool xsiNilSpecified { get; set; }

        /// <summary>
        /// The value is fixed at "true", and anything assigned to it during reading is discarded.
        /// </summary>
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

        /// <summary>
        /// Serialized as the element text. The enum's default member is written if no value was
        /// assigned, unless the element is nil or carries noValue.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public StatusBelang Value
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

        /// <summary>
        /// XmlSerializer finds this method through its ShouldSerialize naming pattern. It reads the
        /// noValue flag from its backing field, so it always agrees with noValueSpecified. Example:
        /// xsiNilSpecified = true and noValueSpecified = false give !(true || false) = false, so
        /// only the nil attribute is written. With both flags false it returns true and the enum
        /// text is written.
        /// </summary>
        public bool ShouldSerializeValue()
        {
            return !(this.xsiNilSpecified || this.noValueFieldSpecified);
        }
    }
}
