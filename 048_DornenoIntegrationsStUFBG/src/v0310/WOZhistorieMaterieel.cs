/*
 * Inherits every member from WOZbasis and adds none, giving the serialized type the name
 * WOZ-historieMaterieel in the bg 0310 namespace.
 */
namespace Dorneno.Integrations.StUF.BG.v0310
{
    [System.Serializable, System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929"), System.Diagnostics.DebuggerStepThroughAttribute(), System.ComponentModel.DesignerCategoryAttribute("code"), System.Xml.Serialization.XmlTypeAttribute(TypeName = "WOZ-historieMaterieel", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class WOZhistorieMaterieel : WOZbasis
    {
    }
}
