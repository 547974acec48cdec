/*
 * Adds nothing to WOZSUBbasis and is named in its XmlInclude list. It serializes as XML type
 * WOZSUB-historieFormeel wherever a base slot holds it.
 */
namespace Dorneno.Integrations.StUF.BG.v0310
{
    [System.Serializable, System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929"), System.Diagnostics.DebuggerStepThroughAttribute(), System.ComponentModel.DesignerCategoryAttribute("code"), System.Xml.Serialization.XmlTypeAttribute(TypeName = "WOZSUB-historieFormeel", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class WOZSUBhistorieFormeel : WOZSUBbasis
    {
    }
}
