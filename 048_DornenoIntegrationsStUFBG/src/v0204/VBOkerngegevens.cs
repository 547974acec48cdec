using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.BG.v0204
{

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "VBO-kerngegevens", Namespace = "http://www.egem.nl/StUF/sector/bg/0204")]
    public partial class VBOkerngegevens
    {
        private VBOkerngegevensBouwjaar bouwjaarField;

        private VBOkerngegevensVerblijfsObjectNummer verblijfsObjectNummerField;

        private VBOkerngegevensVerblijfsObjectType verblijfsObjectTypeField;

        private VBOkerngegevensVBOADR vBOADRField;

        private string soortEntiteitField;

        private string sleutelVerzendendField;

        private string sleutelOntvangendField;

        private string sleutelGegevensbeheerField;

        private Verwerkingssoort verwerkingssoortField;

        private bool verwerkingssoortFieldSpecified;

        private NoValue noValueField;

        private bool noValueFieldSpecified;

        public VBOkerngegevens()
        {
            this.soortEntiteitField = "F";
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.egem.nl/StUF/sector/bg/0204", IsNullable = false)]
        public VBOkerngegevensBouwjaar bouwjaar
        {
            get { return this.bouwjaarField; }
            set { this.bouwjaarField = value; }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.egem.nl/StUF/sector/bg/0204", IsNullable = false)]
        public VBOkerngegevensVerblijfsObjectNummer verblijfsObjectNummer
        {
            get { return this.verblijfsObjectNummerField; }
            set { this.verblijfsObjectNummerField = value; }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.egem.nl/StUF/sector/bg/0204", IsNullable = false)]
        public VBOkerngegevensVerblijfsObjectType verblijfsObjectType
        {
            get { return this.verblijfsObjectTypeField; }
            set { this.verblijfsObjectTypeField = value; }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.egem.nl/StUF/sector/bg/0204", IsNullable = false)]
        public VBOkerngegevensVBOADR VBOADR
        {
            get { return this.vBOADRField; }
            set { this.vBOADRField = value; }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string soortEntiteit
        {
            get { return this.soortEntiteitField; }
            set { this.soortEntiteitField = value; }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0204")]
        public string sleutelVerzendend
        {
            get { return this.sleutelVerzendendField; }
            set { this.sleutelVerzendendField = value; }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0204")]
        public string sleutelOntvangend
        {
            get { return this.sleutelOntvangendField; }
            set { this.sleutelOntvangendField = value; }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0204")]
        public string sleutelGegevensbeheer
        {
            get { return this.sleutelGegevensbeheerField; }
            set { this.sleutelGegevensbeheerField = value; }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0204")]
        public Verwerkingssoort verwerkingssoort
        {
            get { return this.verwerkingssoortField; }
            set { this.verwerkingssoortField = value; }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool verwerkingssoortSpecified
        {
            get { return this.verwerkingssoortFieldSpecified; }
            set { this.verwerkingssoortFieldSpecified = value; }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0204")]
        public NoValue noValue
        {
            get { return this.noValueField; }
            set { this.noValueField = value; }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noValueSpecified
        {
            get { return this.noValueFieldSpecified; }
            set { this.noValueFieldSpecified = value; }
        }
    }
}
