using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.BG.v0310
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSRSDBIJvraagSelectie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSRSDBIJvraagScope))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NPSRSDBIJantwoord))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "NPSRSDBIJ-basis", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class NPSRSDBIJbasis
    {
        private RSDbasis gerelateerdeField;

        private TijdvakRelatie tijdvakRelatieField;

        private ExtraElementenExtraElement[] extraElementenField;

        private string entiteittypeField;

        private string aantalVoorkomensField;

        private AardAantal aardAantalField;

        private bool aardAantalFieldSpecified;

        public NPSRSDBIJbasis()
        {
            this.entiteittypeField = "NPSRSDBIJ";
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public RSDbasis gerelateerde
        {
            get
            {
                return this.gerelateerdeField;
            }
            set
            {
                this.gerelateerdeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public TijdvakRelatie tijdvakRelatie
        {
            get
            {
                return this.tijdvakRelatieField;
            }
            set
            {
                this.tijdvakRelatieField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [System.Xml.Serialization.XmlArrayItemAttribute("extraElement")]
        public ExtraElementenExtraElement[] extraElementen
        {
            get
            {
                return this.extraElementenField;
            }
            set
            {
                this.extraElementenField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string entiteittype
        {
            get
            {
                return this.entiteittypeField;
            }
            set
            {
                this.entiteittypeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301", DataType = "nonNegativeInteger")]
        public string aantalVoorkomens
        {
            get
            {
                return this.aantalVoorkomensField;
            }
            set
            {
                this.aantalVoorkomensField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public AardAantal aardAantal
        {
            get
            {
                return this.aardAantalField;
            }
            set
            {
                this.aardAantalField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool aardAantalSpecified
        {
            get
            {
                return this.aardAantalFieldSpecified;
            }
            set
            {
                this.aardAantalFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "NPSRSDBIJ-vraagSelectie", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class NPSRSDBIJvraagSelectie : NPSRSDBIJbasis
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "NPSRSDBIJ-vraagScope", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class NPSRSDBIJvraagScope : NPSRSDBIJbasis
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "NPSRSDBIJ-antwoord", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class NPSRSDBIJantwoord : NPSRSDBIJbasis
    {
    }
}
