namespace Dorneno.Integrations.StUF.ZKN.v0310
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PND-kerngegevens", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PNDkerngegevens : PNDbasis {
    }
}
