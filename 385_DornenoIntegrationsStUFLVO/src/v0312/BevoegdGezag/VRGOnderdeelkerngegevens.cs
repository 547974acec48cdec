namespace Dorneno.Integrations.StUF.LVO.v0312.BevoegdGezag
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="VRGOnderdeel-kerngegevens", Namespace="http://www.egem.nl/StUF/sector/lvo/0312")]
    public partial class VRGOnderdeelkerngegevens : VRGOnderdeelGrp {
    }
}
