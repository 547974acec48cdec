/*
 * Declares nothing beyond WDObasis and only binds the inherited members to the XML type
 * WDO-gerelateerdeWOZAntwoord in the bg 0310 namespace.
 */
namespace Dorneno.Integrations.StUF.BG.v0310
{
    [System.Serializable, System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929"), System.Diagnostics.DebuggerStepThroughAttribute(), System.ComponentModel.DesignerCategoryAttribute("code"), System.Xml.Serialization.XmlTypeAttribute(TypeName = "WDO-gerelateerdeWOZAntwoord", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class WDOgerelateerdeWOZAntwoord : WDObasis
    {
    }
}
