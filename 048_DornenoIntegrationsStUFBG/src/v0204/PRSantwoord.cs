using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.BG.v0204
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "PRS-antwoord", Namespace = "http://www.egem.nl/StUF/sector/bg/0204")]
    public partial class PRSantwoord : PRSfund
    {
        private PRSfund[] pRSField;

        private ADRrelFund[] pRSADRCORField;

        private ADRrelFund[] pRSADRINSField;

        private ADRrelFund[] pRSADRVBLField;

        private PRSantwoordPRSIDB[] pRSIDBField;

        private PRSantwoordPRSNAT[] pRSNATField;

        private PRSantwoordPRSPRSHUW[] pRSPRSHUWField;

        private PRSantwoordPRSPRSKND[] pRSPRSKNDField;

        private PRSantwoordPRSPRSOUD[] pRSPRSOUDField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PRS", Namespace = "http://www.egem.nl/StUF/sector/bg/0204")]
        public PRSfund[] PRS
        {
            get { return this.pRSField; }
            set { this.pRSField = value; }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PRSADRCOR", Namespace = "http://www.egem.nl/StUF/sector/bg/0204", IsNullable = false)]
        public ADRrelFund[] PRSADRCOR
        {
            get { return this.pRSADRCORField; }
            set { this.pRSADRCORField = value; }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PRSADRINS", Namespace = "http://www.egem.nl/StUF/sector/bg/0204", IsNullable = false)]
        public ADRrelFund[] PRSADRINS
        {
            get { return this.pRSADRINSField; }
            set { this.pRSADRINSField = value; }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PRSADRVBL", Namespace = "http://www.egem.nl/StUF/sector/bg/0204", IsNullable = false)]
        public ADRrelFund[] PRSADRVBL
        {
            get { return this.pRSADRVBLField; }
            set { this.pRSADRVBLField = value; }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PRSIDB", Namespace = "http://www.egem.nl/StUF/sector/bg/0204", IsNullable = false)]
        public PRSantwoordPRSIDB[] PRSIDB
        {
            get { return this.pRSIDBField; }
            set { this.pRSIDBField = value; }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PRSNAT", Namespace = "http://www.egem.nl/StUF/sector/bg/0204", IsNullable = false)]
        public PRSantwoordPRSNAT[] PRSNAT
        {
            get { return this.pRSNATField; }
            set { this.pRSNATField = value; }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PRSPRSHUW", Namespace = "http://www.egem.nl/StUF/sector/bg/0204", IsNullable = false)]
        public PRSantwoordPRSPRSHUW[] PRSPRSHUW
        {
            get { return this.pRSPRSHUWField; }
            set { this.pRSPRSHUWField = value; }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PRSPRSKND", Namespace = "http://www.egem.nl/StUF/sector/bg/0204", IsNullable = false)]
        public PRSantwoordPRSPRSKND[] PRSPRSKND
        {
            get { return this.pRSPRSKNDField; }
            set { this.pRSPRSKNDField = value; }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PRSPRSOUD", Namespace = "http://www.egem.nl/StUF/sector/bg/0204", IsNullable = false)]
        public PRSantwoordPRSPRSOUD[] PRSPRSOUD
        {
            get { return this.pRSPRSOUDField; }
            set { this.pRSPRSOUDField = value; }
        }
    }
}
