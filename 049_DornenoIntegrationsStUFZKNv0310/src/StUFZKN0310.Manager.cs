using System.Xml.Serialization;

// Generated StUF-ZKN 0310 types and members that the message manager (061) uses, written from its callers in generated style.
namespace Dorneno.Integrations.StUF.ZKN.v0310 {
    public partial class NaamgevingObjecte {
        [XmlText]
        public string Value { get; set; }
    }

    public partial class Telefoonnummere {
        [XmlText]
        public string Value { get; set; }
    }

    public partial class Postcodee {
        [XmlText]
        public string Value { get; set; }
    }

    public partial class Huisnummertoevoeginge {
        [XmlText]
        public string Value { get; set; }
    }

    public partial class Huisletteringe {
        [XmlText]
        public string Value { get; set; }
    }

    public partial class VoorvoegselGeslachtsnaame {
        [XmlText]
        public string Value { get; set; }
    }

    public partial class Voorletterse {
        [XmlText]
        public string Value { get; set; }
    }

    public partial class Geslachtsnaame {
        [XmlText]
        public string Value { get; set; }
    }

    public partial class Emailadrese {
        [XmlText]
        public string Value { get; set; }
    }

    public partial class WoonplaatsNaame {
        [XmlText]
        public string Value { get; set; }
    }

    public partial class Toelichtinge {
        [XmlText]
        public string Value { get; set; }
    }

    public partial class Straatnaame {
        [XmlText]
        public string Value { get; set; }
    }

    public partial class Voornamene {
        [XmlText]
        public string Value { get; set; }
    }

    public partial class VestigingsNummere {
        [XmlText]
        public string Value { get; set; }
    }

    public partial class Urle {
        [XmlText]
        public string Value { get; set; }
    }

    public partial class RoepnaamMDWe {
        [XmlText]
        public string Value { get; set; }
    }

    public partial class ObjectNummeringe {
        [XmlText]
        public string Value { get; set; }
    }

    public partial class Handelsnaame {
        [XmlText]
        public string Value { get; set; }
    }

    public partial class FunctieMDWe {
        [XmlText]
        public string Value { get; set; }
    }

    public partial class DocumentTitele {
        [XmlText]
        public string Value { get; set; }
    }

    public partial class DocumentAuteure {
        [XmlText]
        public string Value { get; set; }
    }

    public partial class DocumentTaale {
        [XmlText]
        public string Value { get; set; }
    }

    public partial class DocumentVersiee {
        [XmlText]
        public string Value { get; set; }
    }

    public partial class Bestandsformaate {
        [XmlText]
        public string Value { get; set; }
    }

    public partial class StatutaireNaame {
        [XmlText]
        public string Value { get; set; }
    }

    public partial class Huisnummeringe {
        [XmlText]
        public string Value { get; set; }
    }

    public partial class Datume {
        [XmlText]
        public decimal Value { get; set; }
    }

    public partial class DatumMetIndicator {
        [XmlText]
        public decimal Value { get; set; }
    }

    public partial class DocumentStatuse {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    public partial class Authentiek {
        [XmlText]
        public Indicatie Value { get; set; }

        [XmlIgnore]
        public bool ValueSpecified { get; set; }

        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public bool metagegeven { get; set; }

        [XmlIgnore]
        public bool metagegevenSpecified { get; set; }
    }

    public partial class Indicatiee {
        [XmlText]
        public Indicatie Value { get; set; }

        [XmlIgnore]
        public bool ValueSpecified { get; set; }
    }

    public partial class VertrouwelijkAanduidinge {
        [XmlText]
        public VertrouwelijkAanduiding Value { get; set; }
    }

    public partial class ExtraElementenExtraElement {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }
    }

    public partial class BsVesNummerOfIde {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZaakIdentificatie-e", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZaakIdentificatiee {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PostadresNummer-e", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class PostadresNummere {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="KenmerkZaak-e", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class KenmerkZaake {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="KenmerkBron-e", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class KenmerkBrone {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="NaamOEH-e", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class NaamOEHe {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="NaamVerkortOEH-e", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class NaamVerkortOEHe {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ContactpersoonNaam-e", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ContactpersoonNaame {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PostadresType-e", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class PostadresTypee {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }

        [XmlText]
        public PostadresType Value { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="KenmerkGrp", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class KenmerkGrp {
        public KenmerkZaake kenmerk { get; set; }

        public KenmerkBrone bron { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ResultaatGrp", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ResultaatGrp {
        public Omschrijvinge omschrijving { get; set; }

        public Toelichtinge toelichting { get; set; }
    }

    public partial class ZAKbasis {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string sleutelVerzendend { get; set; }

        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string sleutelOntvangend { get; set; }

        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Verwerkingssoort verwerkingssoort { get; set; }

        [XmlIgnore]
        public bool verwerkingssoortSpecified { get; set; }

        public Datume registratiedatum { get; set; }

        public Toelichtinge toelichting { get; set; }

        [XmlElement("kenmerk")]
        public KenmerkGrp[] kenmerk { get; set; }

        public Datume startdatum { get; set; }

        public Datume einddatumGepland { get; set; }

        public Datume uiterlijkeEinddatum { get; set; }

        public Datume einddatum { get; set; }

        public ResultaatGrp resultaat { get; set; }

        public Indicatiee deelzakenIndicatie { get; set; }

        public BetalingsIndicatiee betalingsIndicatie { get; set; }

        [XmlElement("heeftBetrekkingOp")]
        public ZAKOBJbasis[] heeftBetrekkingOp { get; set; }

        [XmlElement("heeftAlsBelanghebbende")]
        public ZAKBTRBLHbasis[] heeftAlsBelanghebbende { get; set; }

        [XmlElement("heeftAlsGemachtigde")]
        public ZAKBTRGMCbasis[] heeftAlsGemachtigde { get; set; }

        [XmlElement("heeftAlsUitvoerende")]
        public ZAKBTRUTVbasis[] heeftAlsUitvoerende { get; set; }

        [XmlElement("heeftAlsVerantwoordelijke")]
        public ZAKBTRVRAbasis[] heeftAlsVerantwoordelijke { get; set; }

        [XmlElement("heeftAlsOverigBetrokkene")]
        public ZAKBTROVRbasis[] heeftAlsOverigBetrokkene { get; set; }

        [XmlElement("heeftAlsDeelzaak")]
        public ZAKZAKDELbasis[] heeftAlsDeelzaak { get; set; }

        [XmlElement("heeftBetrekkingOpAndere")]
        public ZAKZAKBTRbasis[] heeftBetrekkingOpAndere { get; set; }

        [XmlElement("leidtTot")]
        public ZAKBSLbasis[] leidtTot { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAK-kennisgeving", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZAKkennisgeving : ZAKbasis {
    }

    public partial class ZAKBTRbasis {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string entiteittype { get; set; }

        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Verwerkingssoort verwerkingssoort { get; set; }

        [XmlIgnore]
        public bool verwerkingssoortSpecified { get; set; }

        public Omschrijvinge omschrijving { get; set; }

        public ZAKBTRCTPbasis heeftAlsAanspreekpunt { get; set; }

        [XmlArray(Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [XmlArrayItem("extraElement")]
        public ExtraElementenExtraElement[] extraElementen { get; set; }

        public TijdvakRelatie tijdvakRelatie { get; set; }

        public TijdvakGeldigheid tijdvakGeldigheid { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKBTRINI-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZAKBTRINIbasis : ZAKBTRbasis {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKBTRBLH-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZAKBTRBLHbasis : ZAKBTRbasis {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKBTRGMC-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZAKBTRGMCbasis : ZAKBTRbasis {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKBTRUTV-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZAKBTRUTVbasis : ZAKBTRbasis {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKBTRVRA-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZAKBTRVRAbasis : ZAKBTRbasis {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKBTROVR-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZAKBTROVRbasis : ZAKBTRbasis {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKBTRCTP-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZAKBTRCTPbasis {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string entiteittype { get; set; }

        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Verwerkingssoort verwerkingssoort { get; set; }

        [XmlIgnore]
        public bool verwerkingssoortSpecified { get; set; }

        public CTPbasis gerelateerde { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CTP-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class CTPbasis {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string entiteittype { get; set; }

        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Verwerkingssoort verwerkingssoort { get; set; }

        [XmlIgnore]
        public bool verwerkingssoortSpecified { get; set; }

        public ContactpersoonNaame naam { get; set; }

        public Emailadrese emailadres { get; set; }

        public Telefoonnummere telefoonnummer { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKZAKDEL-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZAKZAKDELbasis {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string entiteittype { get; set; }

        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Verwerkingssoort verwerkingssoort { get; set; }

        [XmlIgnore]
        public bool verwerkingssoortSpecified { get; set; }

        public ZAKbasis gerelateerde { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKZAKBTR-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZAKZAKBTRbasis {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string entiteittype { get; set; }

        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Verwerkingssoort verwerkingssoort { get; set; }

        [XmlIgnore]
        public bool verwerkingssoortSpecified { get; set; }

        public ZAKbasis gerelateerde { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ZAKBSL-basis", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ZAKBSLbasis {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string entiteittype { get; set; }

        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Verwerkingssoort verwerkingssoort { get; set; }

        [XmlIgnore]
        public bool verwerkingssoortSpecified { get; set; }

        public BSLbasis gerelateerde { get; set; }
    }

    public partial class ZAKSTTbasis {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Verwerkingssoort verwerkingssoort { get; set; }

        [XmlIgnore]
        public bool verwerkingssoortSpecified { get; set; }

        public Tijdstipe datumStatusGezet { get; set; }

        public Toelichtinge toelichting { get; set; }
    }

    public partial class STTbasis {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string entiteittype { get; set; }

        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Verwerkingssoort verwerkingssoort { get; set; }

        [XmlIgnore]
        public bool verwerkingssoortSpecified { get; set; }

        public Volgnummere volgnummer { get; set; }

        public Omschrijvinge omschrijving { get; set; }

        public DatumMetIndicator ingangsdatumObject { get; set; }

        public Codee zktcode { get; set; }

        public Omschrijvinge zktomschrijving { get; set; }
    }

    public partial class ZKTbasis {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Verwerkingssoort verwerkingssoort { get; set; }

        [XmlIgnore]
        public bool verwerkingssoortSpecified { get; set; }

        public Omschrijvinge omschrijving { get; set; }

        public DatumMetIndicator ingangsdatumObject { get; set; }
    }

    public partial class OEHbasis {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string sleutelVerzendend { get; set; }

        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public string sleutelOntvangend { get; set; }

        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Verwerkingssoort verwerkingssoort { get; set; }

        [XmlIgnore]
        public bool verwerkingssoortSpecified { get; set; }

        public Identificatiee identificatie { get; set; }

        public NaamOEHe naam { get; set; }

        public NaamVerkortOEHe naamVerkort { get; set; }

        public Omschrijvinge omschrijving { get; set; }

        public Toelichtinge toelichting { get; set; }

        public Telefoonnummere telefoonnummer { get; set; }

        public Telefoonnummere faxnummer { get; set; }

        public Emailadrese emailadres { get; set; }

        [XmlArray(Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [XmlArrayItem("extraElement")]
        public ExtraElementenExtraElement[] extraElementen { get; set; }
    }

    public partial class AOAzknbasis {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Verwerkingssoort verwerkingssoort { get; set; }

        [XmlIgnore]
        public bool verwerkingssoortSpecified { get; set; }

        public ObjectNummeringe identificatie { get; set; }

        public Authentiek authentiek { get; set; }

        public NaamgevingObjecte wplwoonplaatsNaam { get; set; }

        public NaamgevingObjecte goropenbareRuimteNaam { get; set; }

        public Huisnummeringe huisnummer { get; set; }

        public Huisletteringe huisletter { get; set; }

        public Huisnummertoevoeginge huisnummertoevoeging { get; set; }

        public Postcodee postcode { get; set; }
    }

    public partial class OPRzknbasis {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Verwerkingssoort verwerkingssoort { get; set; }

        [XmlIgnore]
        public bool verwerkingssoortSpecified { get; set; }

        public WoonplaatsNaame wplwoonplaatsNaam { get; set; }

        public NaamgevingObjecte goropenbareRuimteNaam { get; set; }
    }

    public partial class VerblijfsadresGrpbasis {
        public Authentiek authentiek { get; set; }

        public WoonplaatsNaame wplwoonplaatsNaam { get; set; }

        public NaamgevingObjecte goropenbareRuimteNaam { get; set; }

        public Straatnaame gorstraatnaam { get; set; }

        public Postcodee aoapostcode { get; set; }

        public Huisnummeringe aoahuisnummer { get; set; }

        public Huisletteringe aoahuisletter { get; set; }

        public Huisnummertoevoeginge aoahuisnummertoevoeging { get; set; }
    }

    public partial class CorrespondentieAdresGrpbasis {
        [XmlElement("authentiek", typeof(Authentiek))]
        [XmlElement("huisletter", typeof(Huisletteringe))]
        [XmlElement("huisnummer", typeof(Huisnummeringe))]
        [XmlElement("huisnummertoevoeging", typeof(Huisnummertoevoeginge))]
        [XmlElement("postadresNummer", typeof(PostadresNummere))]
        [XmlElement("postadresType", typeof(PostadresTypee))]
        [XmlElement("straatnaam", typeof(Straatnaame))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public object[] Items { get; set; }

        [XmlElement("ItemsElementName")]
        [XmlIgnore]
        public ItemsChoiceType[] ItemsElementName { get; set; }

        public Postcodee postcode { get; set; }

        public NaamgevingObjecte wplwoonplaatsNaam { get; set; }
    }

    public partial class ZAKLk01 {
        [XmlElement("object")]
        public ZAKkennisgeving[] @object { get; set; }
    }

    public partial class ZAKLk02 {
        [XmlElement("object")]
        public ZAKkennisgeving[] @object { get; set; }
    }

    public partial class BinaireInhoudbasis {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.w3.org/2005/05/xmlmime")]
        public string contentType { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public enum Indicatie {
        J,
        N,
        W,
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public enum PostadresType {
        [System.Xml.Serialization.XmlEnumAttribute("A")]
        Antwoordnummer,
        [System.Xml.Serialization.XmlEnumAttribute("P")]
        Postbus,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public enum VertrouwelijkAanduiding {
        [System.Xml.Serialization.XmlEnumAttribute("VERTROUWELIJK")]
        Item3,
        [System.Xml.Serialization.XmlEnumAttribute("OPENBAAR")]
        Item7,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/zkn/0310", IncludeInSchema=false)]
    public enum ItemsChoiceType {
        [System.Xml.Serialization.XmlEnumAttribute("http://www.egem.nl/StUF/sector/bg/0310:authentiek")]
        authentiek,
        [System.Xml.Serialization.XmlEnumAttribute("http://www.egem.nl/StUF/sector/bg/0310:huisletter")]
        huisletter,
        [System.Xml.Serialization.XmlEnumAttribute("http://www.egem.nl/StUF/sector/bg/0310:huisnummer")]
        huisnummer,
        [System.Xml.Serialization.XmlEnumAttribute("http://www.egem.nl/StUF/sector/bg/0310:huisnummertoevoeging")]
        huisnummertoevoeging,
        [System.Xml.Serialization.XmlEnumAttribute("http://www.egem.nl/StUF/sector/bg/0310:postadresNummer")]
        postadresNummer,
        [System.Xml.Serialization.XmlEnumAttribute("http://www.egem.nl/StUF/sector/bg/0310:postadresType")]
        postadresType,
        [System.Xml.Serialization.XmlEnumAttribute("http://www.egem.nl/StUF/sector/bg/0310:straatnaam")]
        straatnaam,
    }

    /// <summary>
    /// Stands for "any StUF message" where the message manager reads a case from its stored XML (ZAK-Lk01 or ZAK-Lk02).
    /// </summary>
    [System.SerializableAttribute()]
    public partial class BaseStUF {
    }

    public partial class TijdvakRelatie {
        public TijdstipMetIndicator beginRelatie { get; set; }

        public TijdstipMetIndicator eindRelatie { get; set; }
    }

    public partial class MDWkennisgeving : MDWbasis {
    }

    public partial class Volgnummere {
        [XmlText]
        public string Value { get; set; }
    }

    public partial class Toelichtinge {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool exact { get; set; } = true;

        [XmlIgnore]
        public bool exactSpecified { get; set; }
    }

    public partial class STTLk01 {
        public Stuurgegevens stuurgegevens { get; set; }
    }

    public partial class ZAKbasis {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public OEHMDWVRAbasisScope scope { get; set; }

        [XmlIgnore]
        public bool scopeSpecified { get; set; }
    }

// StUF values carry their noValue marker, which StufUtil reads.
    public partial class Authentiek {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }
    }

    public partial class Bestandsformaate {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }
    }

    public partial class Codee {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }
    }

    public partial class DatumMetIndicator {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }
    }

    public partial class Datume {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }
    }

    public partial class DocumentAuteure {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }
    }

    public partial class DocumentIdentificatiee {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }
    }

    public partial class DocumentTaale {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }
    }

    public partial class DocumentTitele {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }
    }

    public partial class DocumentVersiee {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }
    }

    public partial class Emailadrese {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }
    }

    public partial class FunctieMDWe {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }
    }

    public partial class Geslachtsnaame {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }
    }

    public partial class Handelsnaame {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }
    }

    public partial class Huisletteringe {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }
    }

    public partial class Huisnummeringe {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }
    }

    public partial class Huisnummertoevoeginge {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }
    }

    public partial class Identificatiee {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }
    }

    public partial class Indicatiee {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }
    }

    public partial class NaamgevingObjecte {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }
    }

    public partial class ObjectNummeringe {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }
    }

    public partial class Omschrijvinge {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }
    }

    public partial class Postcodee {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }
    }

    public partial class RoepnaamMDWe {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }
    }

    public partial class StatutaireNaame {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }
    }

    public partial class Straatnaame {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }
    }

    public partial class Telefoonnummere {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }
    }

    public partial class Toelichtinge {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }
    }

    public partial class Urle {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }
    }

    public partial class VertrouwelijkAanduidinge {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }
    }

    public partial class VestigingsNummere {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }
    }

    public partial class Volgnummere {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }
    }

    public partial class Voorletterse {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }
    }

    public partial class Voornamene {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }
    }

    public partial class VoorvoegselGeslachtsnaame {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }
    }

    public partial class WoonplaatsNaame {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }
    }

    public partial class ZaakIdentificatie {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }
    }

    public partial class Zaakniveaue {
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public Dorneno.Integrations.StUF.NoValue noValue { get; set; }

        [XmlIgnore]
        public bool noValueSpecified { get; set; }
    }

    public partial class ZAKantwoord : ZAKbasis {
    }

    public partial class StuurgegevensLa01 : BaseStuurgegevens {
        public string entiteittype { get; set; }
    }

    public partial class EDCantwoord : EDCbasis {
    }

    public partial class ZAKSTTbasis {
        public Indicatiee indicatieLaatsteStatus { get; set; }
    }

    public partial class ZAKEDCbasis {
        public Datume registratiedatum { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    public partial class ParametersAntwoordSynchroon {
        public bool indicatorVervolgvraag { get; set; }

        [XmlIgnore]
        public bool indicatorVervolgvraagSpecified { get; set; }

        [XmlElement(DataType = "integer")]
        public string aantalVoorkomens { get; set; }
    }
}

namespace Dorneno.Integrations.StUF.ZKN.v0310.BeantwoordVraag {
    public partial class ZAKStuurgegevensLa01 : BaseStuurgegevens {
        public string entiteittype { get; set; }
    }

    public partial class zakLa01 {
        public ZAKStuurgegevensLa01 stuurgegevens { get; set; }

        public ParametersAntwoordSynchroon parameters { get; set; }

        [XmlElement("antwoord")]
        public ZAKantwoord[] antwoord { get; set; }
    }

    public partial class edcLa01 {
        public EDCStuurgegevensLa01 stuurgegevens { get; set; }

        public ParametersAntwoordSynchroon parameters { get; set; }

        [XmlElement("antwoord")]
        public EDCantwoord[] antwoord { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class EDCStuurgegevensLa01 : BaseStuurgegevens {
        public string entiteittype { get; set; }
    }
}

namespace Dorneno.Integrations.StUF.ZDS.v0120 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="GeefBesluitdetails-BSL-antwoord", Namespace="http://www.stufstandaarden.nl/koppelvlak/zds0120")]
    public partial class GeefBesluitdetailsBSLantwoord : Dorneno.Integrations.StUF.ZKN.v0310.BSLbasis {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.stufstandaarden.nl/koppelvlak/zds0120")]
    public partial class GeefBesluitdetailsBSLLa01Antwoord {
        public GeefBesluitdetailsBSLantwoord @object { get; set; }
    }

    public partial class GeefBesluitdetailsBSLLa01 {
        public BSLStuurgegevensLa01 stuurgegevens { get; set; }

        public Dorneno.Integrations.StUF.ZKN.v0310.ParametersAntwoordSynchroon parameters { get; set; }

        public GeefBesluitdetailsBSLLa01Antwoord antwoord { get; set; }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CreeerZaak-ZAK-kennisgeving", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class CreeerZaakZAKkennisgeving : Dorneno.Integrations.StUF.ZKN.v0310.ZAKkennisgeving {
    }
}

namespace Dorneno.Integrations.StUF.ZDS {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="EDC-kennisgeving-uzd", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class EDCkennisgevinguzd : Dorneno.Integrations.StUF.ZKN.v0310.EDCkennisgeving {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="EDC-antwoord-gzdb", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class EDCantwoordgzdb : Dorneno.Integrations.StUF.ZKN.v0310.EDCbasis {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Parameters-antwoord-gzdb", Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class ParametersAntwoordgzdb {
        [XmlElement(Namespace = "http://www.egem.nl/StUF/StUF0301")]
        public bool indicatorVervolgvraag { get; set; }

        [XmlIgnore]
        public bool indicatorVervolgvraagSpecified { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public partial class AntwoordEDCAntwoord {
        public EDCantwoordgzdb @object { get; set; }
    }

    public partial class AntwoordEDC {
        public ParametersAntwoordgzdb parameters { get; set; }

        public AntwoordEDCAntwoord antwoord { get; set; }
    }
}
