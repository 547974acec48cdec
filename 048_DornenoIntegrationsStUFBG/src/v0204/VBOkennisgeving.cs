using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.BG.v0204
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "VBO-kennisgeving", Namespace = "http://www.egem.nl/StUF/sector/bg/0204")]
    public partial class VBOkennisgeving : VBOfund
    {
        private ADRrelKerngegevens vBOADRField;

        private VBOkennisgevingVBOBSG[] vBOBSGField;

        private VBOkennisgevingVBOKDO[] vBOKDOField;

        private VBOkennisgevingVBOSUBGBR vBOSUBGBRField;

        private VBOkennisgevingVBOVBOOSU[] vBOVBOOSUField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.egem.nl/StUF/sector/bg/0204", IsNullable = false)]
        public ADRrelKerngegevens VBOADR
        {
            get { return this.vBOADRField; }
            set { this.vBOADRField = value; }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VBOBSG", Namespace = "http://www.egem.nl/StUF/sector/bg/0204", IsNullable = false)]
        public VBOkennisgevingVBOBSG[] VBOBSG
        {
            get { return this.vBOBSGField; }
            set { this.vBOBSGField = value; }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VBOKDO", Namespace = "http://www.egem.nl/StUF/sector/bg/0204", IsNullable = false)]
        public VBOkennisgevingVBOKDO[] VBOKDO
        {
            get { return this.vBOKDOField; }
            set { this.vBOKDOField = value; }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace = "http://www.egem.nl/StUF/sector/bg/0204", IsNullable = false)]
        public VBOkennisgevingVBOSUBGBR VBOSUBGBR
        {
            get { return this.vBOSUBGBRField; }
            set { this.vBOSUBGBRField = value; }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VBOVBOOSU", Namespace = "http://www.egem.nl/StUF/sector/bg/0204", IsNullable = false)]
        public VBOkennisgevingVBOVBOOSU[] VBOVBOOSU
        {
            get { return this.vBOVBOOSUField; }
            set { this.vBOVBOOSUField = value; }
        }
    }
}
