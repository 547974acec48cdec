using System.Xml.Serialization;

// Members of the generated StUF-ZKN 0310 / ZDS types that the StUF validator (237) reads (generated style, only what is used).
namespace Dorneno.Integrations.StUF.ZKN.v0310
{
    public partial class Stuurgegevens : BaseStuurgegevens
    {
    }

    public partial class StuurgegevensLv01 : Stuurgegevens
    {
    }

    public partial class ParametersKennisgeving
    {
        public Mutatiesoort mutatiesoort { get; set; }
    }

    public partial class BsVesNummerOfIde
    {
        [XmlText]
        public string Value { get; set; }
    }

    public partial class DocumentIdentificatiee
    {
        [XmlText]
        public string Value { get; set; }
    }

    public partial class Identificatiee
    {
        [XmlText]
        public string Value { get; set; }
    }

    public partial class Omschrijvinge
    {
        [XmlText]
        public string Value { get; set; }
    }

    public partial class Zaakniveaue
    {
        [XmlText]
        public string Value { get; set; }
    }

    public partial class ExtraElementenExtraElement
    {
        [XmlAttribute(Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string naam { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    public partial class Bv01Bericht
    {
        public Bv01BerichtStuurgegevens stuurgegevens { get; set; }

        [XmlElement("melding")]
        public string[] melding { get; set; }
    }

    public partial class Fo01Bericht
    {
        public Fo01BerichtStuurgegevens stuurgegevens { get; set; }

        public Foutbericht body { get; set; }
    }

    public partial class ZAKbasis
    {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string entiteittype { get; set; }

        public ZaakIdentificatiee identificatie { get; set; }

        public Omschrijvinge omschrijving { get; set; }

        public ZaakNiveaue zaakniveau { get; set; }

        [XmlArray(Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [XmlArrayItem("extraElement")]
        public ExtraElementenExtraElement[] extraElementen { get; set; }

        [XmlElement("isVan")]
        public ZAKZKTbasis[] isVan { get; set; }

        [XmlElement("heeftAlsInitiator")]
        public ZAKBTRINIbasis[] heeftAlsInitiator { get; set; }

        [XmlElement("heeftRelevant")]
        public ZAKEDCbasis[] heeftRelevant { get; set; }

        [XmlElement("heeft")]
        public ZAKSTTbasis[] heeft { get; set; }
    }

    public partial class ZAKBTRbasis
    {
        public BTRbasis gerelateerde { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "Zaakniveau-e", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class Zaakniveaue
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "ZAKEDC-basis", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZAKEDCbasis
    {
        public EDCbasis gerelateerde { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "ZAKSTT-basis", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZAKSTTbasis
    {
        public STTbasis gerelateerde { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "STT-basis", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class STTbasis
    {
        public Codee code { get; set; }
    }

    public partial class ZKTbasis
    {
        public Codee code { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "Code-e", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class Codee
    {
        [XmlText]
        public string Value { get; set; }
    }
}

namespace Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag
{
    public partial class EDCStuurgegevensLv01 : StuurgegevensLv01
    {
    }
}

namespace Dorneno.Integrations.StUF.ZDS.v0120
{
    public partial class VoegBesluitToe_object
    {
        public StUF.ZKN.v0310.BSLbasis besluit { get; set; }

        public StUF.ZKN.v0310.ZAKbasis zaak { get; set; }
    }

    public partial class UpdateBesluitBSLkennisgeving : StUF.ZKN.v0310.BSLbasis
    {
    }

    public partial class Di01Stuurgegevensoz : BaseStuurgegevens
    {
    }

    public partial class BSLStuurgegevensLk01 : BaseStuurgegevens
    {
    }
}

namespace Dorneno.Integrations.StUF.ZDS
{
    public partial class Di02Stuurgegevenscc : BaseStuurgegevens
    {
    }

    public partial class Di02Stuurgegevensuzd : BaseStuurgegevens
    {
    }

    public partial class Di02Stuurgegevensgzdb : BaseStuurgegevens
    {
        [XmlElement(Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string functie { get; set; }
    }

    public partial class EDCcce : StUF.ZKN.v0310.EDCbasis
    {
    }

    public partial class KennisgevingEDC
    {
        [XmlElement("object")]
        public EDCkennisgevinguzd[] @object { get; set; }
    }

    public partial class VraagEDC
    {
        public StUF.ZKN.v0310.EDCbasis gelijk { get; set; }
    }

    public partial class BaseParameterszsdms
    {
        public string checkedOutId { get; set; }
    }
}
