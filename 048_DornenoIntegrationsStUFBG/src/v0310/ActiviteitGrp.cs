using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.BG.v0310
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ActiviteitGrpZonderVolgorde))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class ActiviteitGrp
    {
        private ActiviteitCodee codeField;

        private OmschrijvingActiviteite omschrijvingField;

        private Indicatiee indicatieHoofdactiviteitField;

        private Maateenheid6e volgordeField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public ActiviteitCodee code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public OmschrijvingActiviteite omschrijving
        {
            get
            {
                return this.omschrijvingField;
            }
            set
            {
                this.omschrijvingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public Indicatiee indicatieHoofdactiviteit
        {
            get
            {
                return this.indicatieHoofdactiviteitField;
            }
            set
            {
                this.indicatieHoofdactiviteitField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable = false)]
        public Maateenheid6e volgorde
        {
            get
            {
                return this.volgordeField;
            }
            set
            {
                this.volgordeField = value;
            }
        }
    }
}
