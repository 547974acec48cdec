namespace Dorneno.Integrations.StUF.BG.v0310 {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VES-StuurgegevensSa01", Namespace="http://www.egem.nl/StUF/StUF0301")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VESStuurgegevensSa01 : StuurgegevensSa01 {
    }
}
