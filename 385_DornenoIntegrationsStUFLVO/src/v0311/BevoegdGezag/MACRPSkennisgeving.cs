namespace Dorneno.Integrations.StUF.LVO.v0311.BevoegdGezag {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310", TypeName="MACRPS-kennisgeving")]
    public partial class MACRPSkennisgeving : MACRPSbasis {
    }
}
