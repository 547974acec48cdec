namespace Dorneno.Integrations.StUF.ZKN.v0310 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BSLZAK-kerngegevens", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public class BSLZAKkerngegevens : BSLZAKbasis {
    }
}
