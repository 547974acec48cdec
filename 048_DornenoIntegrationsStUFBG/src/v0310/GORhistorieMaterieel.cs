using System.Xml.Serialization;

namespace Dorneno.Integrations.StUF.BG.v0310 {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GOR-historieMaterieel", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public class GORhistorieMaterieel : GORbasis {
    }
}
