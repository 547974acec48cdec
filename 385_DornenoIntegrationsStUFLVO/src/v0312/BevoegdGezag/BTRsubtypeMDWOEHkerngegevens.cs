#pragma warning disable 1591

namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="BTR-subtypeMDWOEH-kerngegevens", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class BTRsubtypeMDWOEHkerngegevens : BTRsubtypeMDWOEHbasis {
    }
}

#pragma warning restore 1591
