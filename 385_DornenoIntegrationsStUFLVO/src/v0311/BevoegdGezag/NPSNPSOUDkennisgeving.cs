using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;

 
namespace Dorneno.Integrations.StUF.LVO.v0311.BevoegdGezag {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="NPSNPSOUD-kennisgeving", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class NPSNPSOUDkennisgeving : NPSNPSOUDbasis {
    }
}
