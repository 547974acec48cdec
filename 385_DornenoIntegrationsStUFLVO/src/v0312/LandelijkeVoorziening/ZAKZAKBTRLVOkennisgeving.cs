namespace Dorneno.Integrations.StUF.LVO.v0312.LandelijkeVoorziening {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKZAKBTR-LVO-kennisgeving", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public class ZAKZAKBTRLVOkennisgeving : ZAKZAKBTRbasis {
    }
}
