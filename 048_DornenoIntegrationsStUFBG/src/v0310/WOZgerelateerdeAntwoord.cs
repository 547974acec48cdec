/*
 * An empty subclass of WOZbasis whose only job is to carry the XML schema type name
 * WOZ-gerelateerdeAntwoord in the bg 0310 namespace.
 */
namespace Dorneno.Integrations.StUF.BG.v0310
{
    [System.Serializable, System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929"), System.Diagnostics.DebuggerStepThroughAttribute(), System.ComponentModel.DesignerCategoryAttribute("code"), System.Xml.Serialization.XmlTypeAttribute(TypeName = "WOZ-gerelateerdeAntwoord", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class WOZgerelateerdeAntwoord : WOZbasis
    {
    }
}
