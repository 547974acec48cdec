namespace Dorneno.Integrations.StUF.BG.v0310
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOvraagSelectie))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOvraagScopeKerngegevens))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOvraagScope))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOhistorieMaterieel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOhistorieFormeel))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOgerelateerdeKOZVraag))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOgerelateerdeKOZAntwoord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOgerelateerdeVraag))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOgerelateerdeAntwoord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOantwoord))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TGOkerngegevens))]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TGO-basis", Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class TGObasis : TGOAOTbasis {
    }
}
