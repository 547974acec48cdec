using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.BG.v0204
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "PRS-vraag", Namespace = "http://www.egem.nl/StUF/sector/bg/0204")]
    public partial class PRSvraag : PRSfund
    {
        private ADRrelFund pRSADRCORField;

        private ADRrelFund pRSADRINSField;

        private ADRrelFund pRSADRVBLField;

        private PRSvraagPRSIDB pRSIDBField;

        private PRSvraagPRSNAT pRSNATField;

        private PRSvraagPRSPRSHUW pRSPRSHUWField;

        private PRSvraagPRSPRSKND pRSPRSKNDField;

        private PRSvraagPRSPRSOUD pRSPRSOUDField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.egem.nl/StUF/sector/bg/0204", IsNullable = false)]
        public ADRrelFund PRSADRCOR
        {
            get { return this.pRSADRCORField; }
            set { this.pRSADRCORField = value; }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.egem.nl/StUF/sector/bg/0204", IsNullable = false)]
        public ADRrelFund PRSADRINS
        {
            get { return this.pRSADRINSField; }
            set { this.pRSADRINSField = value; }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.egem.nl/StUF/sector/bg/0204", IsNullable = false)]
        public ADRrelFund PRSADRVBL
        {
            get { return this.pRSADRVBLField; }
            set { this.pRSADRVBLField = value; }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.egem.nl/StUF/sector/bg/0204", IsNullable = false)]
        public PRSvraagPRSIDB PRSIDB
        {
            get { return this.pRSIDBField; }
            set { this.pRSIDBField = value; }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.egem.nl/StUF/sector/bg/0204", IsNullable = false)]
        public PRSvraagPRSNAT PRSNAT
        {
            get { return this.pRSNATField; }
            set { this.pRSNATField = value; }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.egem.nl/StUF/sector/bg/0204", IsNullable = false)]
        public PRSvraagPRSPRSHUW PRSPRSHUW
        {
            get { return this.pRSPRSHUWField; }
            set { this.pRSPRSHUWField = value; }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.egem.nl/StUF/sector/bg/0204", IsNullable = false)]
        public PRSvraagPRSPRSKND PRSPRSKND
        {
            get { return this.pRSPRSKNDField; }
            set { this.pRSPRSKNDField = value; }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.egem.nl/StUF/sector/bg/0204", IsNullable = false)]
        public PRSvraagPRSPRSOUD PRSPRSOUD
        {
            get { return this.pRSPRSOUDField; }
            set { this.pRSPRSOUDField = value; }
        }
    }
}
