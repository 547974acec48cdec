using System.Xml.Serialization;
using Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag;

namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag
{
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlInclude(typeof(WPLzknvraag))]
    [System.Xml.Serialization.XmlInclude(typeof(WPLzknkerngegevensKennisgeving))]
    [System.Xml.Serialization.XmlInclude(typeof(WPLzknkerngegevens))]
    [System.Xml.Serialization.XmlInclude(typeof(WPLzknantwoord))]
    [System.Xml.Serialization.XmlType(TypeName = "WPL-zkn-basis", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public class WPLzknbasis : WPLbasis
    {
    }
}
