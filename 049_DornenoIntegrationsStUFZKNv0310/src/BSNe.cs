namespace Dorneno.Integrations.StUF.ZKN.v0310 {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BSN-e", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class BSNe : BsVesNummerOfIde {
    }
}
