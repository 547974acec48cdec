/*
 * Adds no members to WDOPNDbasis and only gives the inherited members the XML schema type name
 * WDOPND-kerngegevens in the bg 0310 namespace.
 */
using Dorneno.Integrations.StUF.BG.v0310;

namespace Dorneno.Integrations.StUF.BG.v0310
{
    [System.Serializable, System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929"), System.Diagnostics.DebuggerStepThroughAttribute(), System.ComponentModel.DesignerCategoryAttribute("code"), System.Xml.Serialization.XmlTypeAttribute(TypeName = "WDOPND-kerngegevens", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class WDOPNDkerngegevens : WDOPNDbasis
    {
    }
}
