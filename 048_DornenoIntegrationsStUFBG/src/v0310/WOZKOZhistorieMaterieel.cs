/*
 * Inherits all WOZKOZbasis members unchanged. The base's XmlInclude lets it appear in base-typed
 * slots as xsi:type WOZKOZ-historieMaterieel.
 */
namespace Dorneno.Integrations.StUF.BG.v0310
{
    [System.Serializable, System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929"), System.Diagnostics.DebuggerStepThroughAttribute(), System.ComponentModel.DesignerCategoryAttribute("code"), System.Xml.Serialization.XmlTypeAttribute(TypeName = "WOZKOZ-historieMaterieel", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class WOZKOZhistorieMaterieel : WOZKOZbasis
    {
    }
}
