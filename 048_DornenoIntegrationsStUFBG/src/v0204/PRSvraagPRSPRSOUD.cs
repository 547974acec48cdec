using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.BG.v0204
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.egem.nl/StUF/sector/bg/0204")]
    public partial class PRSvraagPRSPRSOUD : PRSPRSOUDrel
    {
        private PRSkennisgeving pRSField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.egem.nl/StUF/sector/bg/0204", IsNullable = false)]
        public PRSkennisgeving PRS
        {
            get { return this.pRSField; }
            set { this.pRSField = value; }
        }
    }
}
