namespace Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="OPR-zkn-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class OPRzknbasis : OPRbasis {
    }
}
