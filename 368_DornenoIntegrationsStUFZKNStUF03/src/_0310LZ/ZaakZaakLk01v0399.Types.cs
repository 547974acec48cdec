using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

// The StUF-ZKN 0310 LZ (0399) types that zakLk01 and its composer use and no file declared, written in generated style with only the members callers use.
namespace Dorneno.Integrations.StUFZKN.StUF0310._0310LZ
{
    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "ZaakIdentificatie-r", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZaakIdentificatier
    {
        [XmlText()]
        public string Value { get; set; }
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "Omschrijving-r", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class Omschrijvingr
    {
        [XmlText()]
        public string Value { get; set; }
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "Toelichting-r", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class Toelichtingr
    {
        [XmlText()]
        public string Value { get; set; }
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "Omschrijving-e", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class Omschrijvinge
    {
        [XmlText()]
        public string Value { get; set; }
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "Code-e", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class Codee
    {
        [XmlText()]
        public string Value { get; set; }
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "Tijdstip-r", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class Tijdstipr
    {
        [XmlText()]
        public string Value { get; set; }
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "Datum-r", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class Datumr
    {
        [XmlText()]
        public decimal Value { get; set; }
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "Datum-e", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class Datume
    {
        [XmlText()]
        public decimal Value { get; set; }
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "DatumMetIndicator", Namespace = "http://www.egem.nl/StUF/StUF0301")]
    public partial class DatumMetIndicator
    {
        [XmlText()]
        public decimal Value { get; set; }
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "BSN-e", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class BSNe
    {
        [XmlText()]
        public string Value { get; set; }
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "BSN-r", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class BSNr
    {
        [XmlText()]
        public string Value { get; set; }
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "Geslachtsnaam-e", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class Geslachtsnaame
    {
        [XmlText()]
        public string Value { get; set; }
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "VoorvoegselGeslachtsnaam-e", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class VoorvoegselGeslachtsnaame
    {
        [XmlText()]
        public string Value { get; set; }
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "Voorletters-e", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class Voorletterse
    {
        [XmlText()]
        public string Value { get; set; }
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "Voornamen-e", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class Voornamene
    {
        [XmlText()]
        public string Value { get; set; }
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "Geslachtsaanduiding-e", Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
    public partial class Geslachtsaanduidinge
    {
        [XmlText()]
        public Geslachtsaanduiding Value { get; set; }
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "KenmerkBron-e", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class KenmerkBrone
    {
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "ZaakobjectGrp", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZaakobjectGrp
    {
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "ResultaatGrp", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ResultaatGrp
    {
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "OpschortingGrp", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class OpschortingGrp
    {
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "VerlengingGrp", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class VerlengingGrp
    {
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "BetalingsIndicatie-e", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class BetalingsIndicatiee
    {
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "Indicatie-e", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class Indicatiee
    {
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "ZaakNiveau-e", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZaakNiveaue
    {
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "ZAKOBJ-kennisgeving", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZAKOBJkennisgeving
    {
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "ZAKBTRUTV-kennisgeving", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZAKBTRUTVkennisgeving
    {
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "ZAKBTRVRA-kennisgeving", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZAKBTRVRAkennisgeving
    {
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "ZAKZAKDEL-kennisgeving", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZAKZAKDELkennisgeving
    {
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "ZAKZAKBTR-kennisgeving", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZAKZAKBTRkennisgeving
    {
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "ZAKBSL-kennisgeving", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZAKBSLkennisgeving
    {
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "Tijdstip-e", Namespace = "http://www.egem.nl/StUF/StUF0301")]
    public partial class Tijdstipe
    {
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "TijdvakGeldigheid", Namespace = "http://www.egem.nl/StUF/StUF0301")]
    public partial class TijdvakGeldigheid
    {
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "ExtraElementenExtraElement", Namespace = "http://www.egem.nl/StUF/StUF0301")]
    public partial class ExtraElementenExtraElement
    {
        [XmlAttribute()]
        public string naam { get; set; }

        [XmlText()]
        public string Value { get; set; }
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "ZKT-kerngegevensKennisgeving", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZKTkerngegevensKennisgeving
    {
        public Codee code { get; set; }

        public Omschrijvinge omschrijving { get; set; }

        public DatumMetIndicator ingangsdatumObject { get; set; }

        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Verwerkingssoort verwerkingssoort { get; set; }
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "ZAKZKT-kennisgeving", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZAKZKTkennisgeving
    {
        public ZKTkerngegevensKennisgeving gerelateerde { get; set; }

        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string entiteittype { get; set; }

        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Verwerkingssoort verwerkingssoort { get; set; }
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "NPS-zkn-kerngegevensKennisgeving", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class NPSzknkerngegevensKennisgeving
    {
        [XmlElement("inp.bsn", typeof(BSNe), Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
        public object[] Items { get; set; }

        public Geslachtsnaame geslachtsnaam { get; set; }

        public VoorvoegselGeslachtsnaame voorvoegselGeslachtsnaam { get; set; }

        public Voorletterse voorletters { get; set; }

        public Voornamene voornamen { get; set; }

        public Geslachtsaanduidinge geslachtsaanduiding { get; set; }

        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string entiteittype { get; set; }

        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Verwerkingssoort verwerkingssoort { get; set; }
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "NPS-zkn-kerngegevensKennisgeving-bzlz", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class NPSzknkerngegevensKennisgevingbzlz
    {
        [XmlElement("inp.bsn", typeof(BSNr), Namespace = "http://www.egem.nl/StUF/sector/bg/0310")]
        public object[] Items { get; set; }
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "BTR-kerngegevensKennisgeving", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class BTRkerngegevensKennisgeving
    {
        [XmlElement("natuurlijkPersoon", typeof(NPSzknkerngegevensKennisgeving))]
        public object Item { get; set; }
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "BTR-kerngegevensKennisgeving-bzlz", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class BTRkerngegevensKennisgevingbzlz
    {
        [XmlElement("natuurlijkPersoon", typeof(NPSzknkerngegevensKennisgevingbzlz))]
        public object Item { get; set; }
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "ZAKBTRBLH-kennisgeving", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZAKBTRBLHkennisgeving
    {
        public BTRkerngegevensKennisgeving gerelateerde { get; set; }
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "ZAKBTRGMC-kennisgeving", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZAKBTRGMCkennisgeving
    {
        public BTRkerngegevensKennisgeving gerelateerde { get; set; }
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "ZAKBTROVR-kennisgeving", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZAKBTROVRkennisgeving
    {
        public BTRkerngegevensKennisgeving gerelateerde { get; set; }
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "ZAKBTRINI-kennisgeving-bzlz", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZAKBTRINIkennisgevingbzlz
    {
        public BTRkerngegevensKennisgevingbzlz gerelateerde { get; set; }
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "STT-kerngegevensKennisgeving-bzlz", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class STTkerngegevensKennisgevingbzlz
    {
        public Codee code { get; set; }

        public Omschrijvinge omschrijving { get; set; }

        public Omschrijvingr zktomschrijving { get; set; }
    }

    [GeneratedCode("xsd", "4.0.30319.18020")]
    [Serializable()]
    [XmlType(TypeName = "ZAKSTT-kennisgeving-bzlz", Namespace = "http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZAKSTTkennisgevingbzlz
    {
        public STTkerngegevensKennisgevingbzlz gerelateerde { get; set; }

        public Toelichtingr toelichting { get; set; }

        public Tijdstipr datumStatusGezet { get; set; }
    }
}
