/*
 * Maps a request message in XML onto classes for XmlSerializer. The root VerzoekXML pairs routing
 * data (Stuurgegevens: sender, receiver, reference number, timestamp) with the request itself
 * (Verzoek). Verzoek branches out to the project, the parties, the locations and the activities,
 * whose question-and-answer specifications can ask for attachments. Each element's name and
 * namespace are set by the XmlElement, XmlArray and XmlRoot attributes, and each enum turns fixed
 * text into a value. The classes hold data only; the serializer fills them, and nothing here
 * checks which optional elements are present.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Linq;

namespace Dorneno.Integrations.DSO.Entities
{
    /// <summary>
    /// XmlRoot is read only for the type given to the serializer, so this is the one whose
    /// attribute decides the document's outer element; on the nested types below it takes effect
    /// only if that type is serialized on its own.
    /// </summary>
    [XmlRoot("verzoekXML", Namespace = "http://www.omgevingswet.nl/koppelvlak/IMAM")]
    public class VerzoekXML
    {
        /// <summary>
        /// Neither member has an XmlElement attribute, so the serializer uses the property names as
        /// they stand, lower case included, as the element names.
        /// </summary>
        public Stuurgegevens stuurgegevens { get; set; }
        public Verzoek verzoek { get; set; }
    }

    [XmlRoot(Namespace = "http://www.omgevingswet.nl/koppelvlak/common")]
    public class AfwijkendAdres
    {
        /// <summary>
        /// An enum member: text that matches no XmlEnum name below makes deserialization fail
        /// rather than fall back to a default.
        /// </summary>
        [XmlElement("adrestype")]
        public AdresType AdresType { get; set; }

        [XmlElement("nummer")]
        public string Nummer { get; set; }
        [XmlElement("postcode")]
        public string Postcode { get; set; }
        [XmlElement("straatnaam")]
        public string Straatnaam { get; set; }
        [XmlElement("woonplaatsnaam")]
        public string Woonplaatsnaam { get; set; }
    }

    [XmlRoot(Namespace = "http://www.omgevingswet.nl/koppelvlak/common")]
    public enum AdresType
    {
        [XmlEnum(Name = "postbusnummer")]
        PostbusNummer,
        [XmlEnum(Name = "antwoordnummer")]
        Antwoordnummer
    }

    [XmlRoot(Namespace = "http://www.omgevingswet.nl/koppelvlak/verzoek")]
    public class BevoegdGezag
    {
        [XmlElement("naam")]
        public string Naam { get; set; }
        [XmlElement("oin")]
        public string Oin { get; set; }

        /// <summary>
        /// When the element is missing, the property stays null, so callers must check it before
        /// reading the dates.
        /// </summary>
        [XmlElement("tijdvakGeldigheid")]
        public TijdvakGeldigheid TijdvakGeldigheid { get; set; }
    }
    [XmlRoot(Namespace = "http://www.omgevingswet.nl/koppelvlak/verzoek")]
    public class TijdvakGeldigheid
    {
        /// <summary>
        /// DateTime is a value type, so a missing beginGeldigheid or eindGeldigheid leaves
        /// DateTime.MinValue; an open-ended period cannot be told apart from a missing element.
        /// </summary>
        [XmlElement("beginGeldigheid")]
        public DateTime BeginGeldigheid { get; set; }
        [XmlElement("eindGeldigheid")]
        public DateTime EindGeldigheid { get; set; }
    }
   
    [XmlRoot(Namespace = "http://www.omgevingswet.nl/koppelvlak/common")]
    public class BinnenlandsAdres
    {
        [XmlElement("huisletter")]
        public string Huisletter { get; set; }
        [XmlElement("huisnummer")]
        public string Huisnummer { get; set; }
        [XmlElement("huisnummertoevoeging")]
        public string HuisnummerToevoeging { get; set; }
        [XmlElement("postcode")]
        public string Postcode { get; set; }
        [XmlElement("straatnaam")]
        public string Straatnaam { get; set; }
        [XmlElement("woonplaatsnaam")]
        public string Woonplaatsnaam { get; set; }
    }


    [XmlRoot(Namespace = "http://www.omgevingswet.nl/koppelvlak/common")]
    public class BuitenlandsAdres 
    {
        [XmlElement("adresBuitenland1")]
        public string AdresBuitenland1 { get; set; }
        [XmlElement("adresBuitenland2")]
        public string AdresBuitenland2 { get; set; }
        [XmlElement("adresBuitenland3")]
        public string AdresBuitenland3 { get; set; }
        [XmlElement("land")]
        public string Land { get; set; }
    }
    [XmlRoot(Namespace = "http://www.omgevingswet.nl/koppelvlak/common")]
    public class ContactAdres
    {
        /// <summary>
        /// The three address forms are alternatives held side by side; nothing here stops more than
        /// one being set, so readers must test each for null.
        /// </summary>
        [XmlElement("afwijkendAdres")]
        public AfwijkendAdres AfwijkendAdres { get; set; }
        [XmlElement("binnenlandsAdres")]
        public BinnenlandsAdres BinnenlandsAdres { get; set; }
        [XmlElement("buitenlandsAdres")]
        public BuitenlandsAdres BuitenlandsAdres { get; set; }
    }
    [XmlRoot(Namespace = "http://www.omgevingswet.nl/koppelvlak/verzoek")]
    public class ContactPersoon
    {
        [XmlElement("achternaam")]
        public string Achternaam { get; set; }
        [XmlElement("emailadres")]
        public string Emailadres { get; set; }
        [XmlElement("functie")]
        public string Functie { get; set; }
        [XmlElement("telefoonnummer")]
        public string Telefoonnummer { get; set; }
        [XmlElement("voorletters")]
        public string Voorletters { get; set; }
        [XmlElement("voorvoegsel")]
        public string Voorvoegsel { get; set; }
        /// <summary>
        /// Uses the same ContactAdres shape as the correspondence and postal addresses, so a change
        /// to ContactAdres affects all of them.
        /// </summary>
        [XmlElement("contactadres")]
        public ContactAdres Contactadres { get; set; }
    }
    [XmlRoot(Namespace = "http://www.omgevingswet.nl/koppelvlak/verzoek")]
    public class CoordinatenEtrs
    {
        /// <summary>
        /// The namespace is given here on the member because, as a child element, the XmlRoot on
        /// PointType is not used.
        /// </summary>
        [XmlElement("puntlocatie", Namespace = "http://www.omgevingswet.nl/koppelvlak/common")]
        public PointType PuntLocatie { get; set; }
        
    
        [XmlElement("referentiestelsel", Namespace = "http://www.omgevingswet.nl/koppelvlak/common")]
        public Referentiestelsels Referentiestelsel { get; set; }


        /// <summary>
        /// The surface geometry is kept as a raw XML tree rather than mapped classes, so its
        /// structure is not checked here and callers must walk the XElement themselves.
        /// </summary>
        [XmlElement( "vlaklocatie", Namespace = "http://www.omgevingswet.nl/koppelvlak/common")]
        public XElement VlakLocatie { get; set; }
    }

    /// <summary>
    /// Names the coordinate reference system of the location; the serializer accepts only the three
    /// listed texts.
    /// </summary>
    [XmlRoot(Namespace = "http://www.omgevingswet.nl/koppelvlak/common")]
    public enum Referentiestelsels
    {
        [XmlEnum(Name = "ETRS89")]
        ETRS89,
        [XmlEnum(Name = "WGS84")]
        WGS84,
        [XmlEnum(Name = "RD")]
        RD
    }

    [XmlRoot(Namespace = "http://www.omgevingswet.nl/koppelvlak/verzoek")]
    public class GevraagdeBijlage
    {
        [XmlElement("documentsoortDSO")]
        public string DocumentsoortDSO { get; set; }
        /// <summary>
        /// A bool that is missing reads as false, so an absent verplicht counts the same as an
        /// explicit false.
        /// </summary>
        [XmlElement("potentieelVertrouwelijk")]
        public bool PotentieelVertrouwelijk { get; set; }
        [XmlElement("verplicht")]
        public bool Verplicht { get; set; }
        /// <summary>
        /// XmlArray names the wrapper element and XmlArrayItem the repeated child, so this reads
        /// documenten holding several document elements; if the wrapper is missing the array stays
        /// null.
        /// </summary>
        [XmlArray("documenten")]
        [XmlArrayItem("document")]
        public Documenten[] Documenten { get; set; }
    }

    /// <summary>
    /// Despite the plural name, each instance stands for one document element inside the documenten
    /// wrapper.
    /// </summary>
    [XmlRoot(Namespace = "http://www.omgevingswet.nl/koppelvlak/verzoek")]
    public class Documenten
    {
        [XmlElement("bestandsnaam")]
        public string Bestandsnaam { get; set; }
        [XmlElement("documentId")]
        public string DocumentId { get; set; }
        [XmlElement("vertrouwelijk")]
        public bool Vertrouwelijk { get; set; }
    }
    [XmlRoot(Namespace = "http://www.omgevingswet.nl/koppelvlak/verzoek")]
    public class NatuurlijkPersoon
    {
        [XmlElement("burgerservicenummer")]
        public string BurgerServiceNummer { get; set; }

        [XmlElement("geslachtsnaamNaamgebruik")]
        public string GeslachtsnaamNaamgebruik { get; set; }
        [XmlElement("voorlettersNaamgebruik")]
        public string VoorlettersNaamgebruik { get; set; }
        [XmlElement("voorvoegselNaamgebruik")]
        public string VoorvoegselNaamgebruik { get; set; }
        /// <summary>
        /// A natural person can carry a correspondence address in ContactAdres form next to a
        /// domestic or foreign residential address; all three are optional.
        /// </summary>
        [XmlElement("correspondentieAdres")]
        public ContactAdres CorrespondentieAdres { get; set; }
        [XmlElement("verblijfsadres")]
        public BinnenlandsAdres Verblijfsadres { get; set; }
        [XmlElement("verblijfsadresBuitenland")]
        public BuitenlandsAdres VerblijfsadresBuitenland { get; set; }
    }

    [XmlRoot(Namespace = "http://www.omgevingswet.nl/koppelvlak/verzoek")]
    public class NietNatuurlijkPersoon
    {
        [XmlElement("kvkNummer")]
        public string kvkNummer { get; set; }
        [XmlElement("handelsnaam")]
        public string handelsnaam { get; set; }
        [XmlElement("rsin")]
        public string rsin { get; set; }
        [XmlElement("statutaireNaam")]
        public string statutaireNaam { get; set; }
        [XmlElement("verkorteHandelsnaam")]
        public string verkorteHandelsnaam { get; set; }
        [XmlElement("postadres")]
        public ContactAdres PostAdres { get; set; }
        [XmlElement("bezoekAdres")]
        public BinnenlandsAdres BezoekAdres { get; set; }
        [XmlElement("bezoekAdresBuitenland")]
        public BuitenlandsAdres BezoekAdresBuitenland { get; set; }
        /// <summary>
        /// Branch details use their own address properties, separate from the organisation's postal
        /// and visiting addresses above.
        /// </summary>
        [XmlElement("vestiging")]
        public Vestiging Vestiging { get; set; }
    }
    /// <summary>
    /// The GML namespace only applies when this is the root. As the child of CoordinatenEtrs, "pos"
    /// names the GML namespace on its own member.
    /// </summary>
    [XmlRoot(Namespace = "http://www.opengis.net/gml")]
    public class PointType
    {
        [XmlElement("pos", Namespace = "http://www.opengis.net/gml")]
        public Position Position { get; set; }
    }
    [XmlRoot(Namespace = "http://www.opengis.net/gml")]
    public class Position
    {
        /// <summary>
        /// The spatial reference system name is read from an attribute of pos, not from a child
        /// element.
        /// </summary>
        [XmlAttribute("srsName")]
        public string SrsName { get; set; }

        /// <summary>
        /// The coordinate values arrive as one text string and are not split or parsed into numbers
        /// here.
        /// </summary>
        [XmlText]
        public string Coordinates { get; set; }
    }

    [XmlRoot(Namespace = "http://www.omgevingswet.nl/koppelvlak/verzoek")]
    public class Project
    {
        [XmlElement("naam")]
        public string Naam { get; set; }
        [XmlElement("omschrijving")]
        public string Omschrijving { get; set; }
        [XmlElement("projectId")]
        public string ProjectId { get; set; }
    }

    [XmlRoot(Namespace = "http://www.omgevingswet.nl/koppelvlak/verzoek")]
    public class ProjectActiviteit
    {
        [XmlElement("activiteitId")]
        public string ActiviteitId { get; set; }
        [XmlElement("activiteitnaam")]
        public string ActiviteitNaam { get; set; }
        [XmlElement("volgnummer")]
        public string Volgnummer { get; set; }
        [XmlElement("subactiviteitId")]
        public string SubActiviteitId { get; set; }
        [XmlElement("subactiviteitnaam")]
        public string SubActiviteitNaam { get; set; }
        
        /// <summary>
        /// Same wrapper pattern as documenten: specificaties holds repeated specificatie elements,
        /// and each one may ask for an attachment through GevraagdeBijlage.
        /// </summary>
        [XmlArray("specificaties")]
        [XmlArrayItem("specificatie")]
        public Specificatie[] Specificaties { get; set; }
    }
    [XmlRoot(Namespace = "http://www.omgevingswet.nl/koppelvlak/verzoek")]
    public class ProjectLocatie
    {
        [XmlElement("coordinatenEtrs")]
        public CoordinatenEtrs CoordinatenEtrs { get; set; }
    }

    /// <summary>
    /// The base for the two party roles: a party is either a natural person or an organisation, but
    /// both properties exist and nothing enforces that only one is filled.
    /// </summary>
    [XmlRoot(Namespace = "http://www.omgevingswet.nl/koppelvlak/verzoek")]
    public class BaseAddress
    {
        [XmlElement("emailadres")]
        public string Emailadres { get; set; }

        [XmlElement("telefoonnummer")]
        public string Telefoonnummer { get; set; }

        [XmlElement("natuurlijkPersoon")]
        public NatuurlijkPersoon NatuurlijkPersoon { get; set; }

        [XmlElement("nietNatuurlijkPersoon")]
        public NietNatuurlijkPersoon NietNatuurlijkPersoon { get; set; }
    }

    /// <summary>
    /// Adds no members; it exists so Verzoek can type the gemachtigde element separately while
    /// sharing the BaseAddress fields.
    /// </summary>
    public class Gemachtigde : BaseAddress
    {
       
    }

    public class Initiatiefnemer : BaseAddress
    {
       
    }
    [XmlRoot(Namespace = "http://www.omgevingswet.nl/koppelvlak/verzoek")]
    public class Specificatie
    {
        [XmlElement("antwoord")]
        public string Antwoord { get; set; }
        [XmlElement("oorspronkelijkAntwoord")]
        public string OorspronkelijkAntwoord { get; set; }
        /// <summary>
        /// Says which part of the request a question concerns; text outside the five listed names
        /// fails deserialization.
        /// </summary>
        [XmlElement("vraagclassificatie")]
        public Vraagclassificatie Vraagclassificatie { get; set; }
        [XmlElement("vraagId")]
        public string VraagId { get; set; }
        [XmlElement("vraagreferentie")]
        public string Vraagreferentie { get; set; }
        [XmlElement("groepering")]
        public string Groepering { get; set; }
        [XmlElement("vraagtekst")]
        public string Vraagtekst { get; set; }

        /// <summary>
        /// Present only on questions that ask for an attachment; otherwise null.
        /// </summary>
        [XmlElement("gevraagdeBijlage")]
        public GevraagdeBijlage GevraagdeBijlage { get; set; }
    }

    [XmlRoot(Namespace = "http://www.omgevingswet.nl/koppelvlak/verzoek")]
    public enum Vraagclassificatie
    {
        [XmlEnum(Name = "project")]
        Project,
        [XmlEnum(Name = "verzoek")]
        Verzoek,
        [XmlEnum(Name = "aanvrager")]
        Aanvrager,
        [XmlEnum(Name = "gevraagdeBijlage")]
        GevraagdeBijlage,
        [XmlEnum(Name = "activiteit")]
        Activiteit
    }

    /// <summary>
    /// Like Verzoek, this is read as a child of VerzoekXML, so its members' element names come
    /// straight from the property names.
    /// </summary>
    [XmlRoot(Namespace = "http://www.omgevingswet.nl/koppelvlak/IMAM")]
    public class Stuurgegevens
    {
        /// <summary>
        /// Sender and receiver share the Systeem shape of organisation plus application.
        /// </summary>
        public Systeem zender { get; set; }
        public Systeem ontvanger { get; set; }

        public string referentienummer { get; set; }
        public DateTime tijdstipBericht { get; set; }
    }

    public class Systeem
    {
        public string organisatie { get; set; }
        public string applicatie { get; set; } 
    }
    [XmlRoot(Namespace = "http://www.omgevingswet.nl/koppelvlak/verzoek")]
    public class UitvoerendeInstantie
    {
        [XmlElement("naam")]
        public string Naam { get; set; }
        [XmlElement("oin")]
        public string Oin { get; set; }
    }
    [XmlRoot(Namespace = "http://www.omgevingswet.nl/koppelvlak/verzoek")]
    public class Verzoek
    {
        /// <summary>
        /// Both flags default to false when their elements are absent.
        /// </summary>
        [XmlElement("akkoordverklaring")]
        public bool Akkoordverklaring { get; set; }
        [XmlElement("ambtshalve")]
        public bool Ambtshalve { get; set; }
        [XmlElement("doel")]
        public DoelVerzoek Doel { get; set; }
        /// <summary>
        /// A missing indienDatum leaves DateTime.MinValue rather than null.
        /// </summary>
        [XmlElement("indienDatum")]
        public DateTime IndienDatum { get; set; }
        [XmlElement("naam")]
        public string Naam { get; set; }
        [XmlElement("toelichtingVerzoek")]
        public string ToelichtingVerzoek { get; set; }
        [XmlElement("type")]
        public TypeVerzoek Type { get; set; }
        [XmlElement("verzoeknummer")]
        public string Verzoeknummer { get; set; }
        [XmlElement("volgnummer")]
        public string Volgnummer { get; set; }


        [XmlElement("project")]
        public Project Project { get; set; }
        [XmlElement("bevoegdGezag")]
        public BevoegdGezag BevoegdGezag { get; set; }
        [XmlElement("initiatiefnemer")]
        public Initiatiefnemer Initiatiefnemer { get; set; }
        /// <summary>
        /// Location and activity lists follow the wrapper-plus-item pattern; a request without them
        /// leaves null arrays, not empty ones.
        /// </summary>
        [XmlArray("projectlocaties")]
        [XmlArrayItem("projectlocatie")]
        public ProjectLocatie[] Projectlocaties { get; set; }

        [XmlArray("projectactiviteiten")]
        [XmlArrayItem("projectactiviteit")]
        public ProjectActiviteit[] Projectactiviteiten { get; set; }
        [XmlElement("uitvoerendeInstantie")]
        public UitvoerendeInstantie UitvoerendeInstantie { get; set; }
        [XmlElement("gemachtigde")]
        public Gemachtigde Gemachtigde { get; set; }
        [XmlElement("contactpersoon")]
        public ContactPersoon Contactpersoon { get; set; }
    }

    [XmlRoot(Namespace = "http://www.omgevingswet.nl/koppelvlak/verzoek")]
    public enum TypeVerzoek
    {
        /// <summary>
        /// The XML values contain spaces, so the XmlEnum names must match the text exactly, spaces
        /// and capitals included, for the C# members to be chosen.
        /// </summary>
        [XmlEnum(Name = "Aanvraag vergunning")]
        AanvraagVergunning,
        [XmlEnum(Name = "Melding")]
        Melding,
        [XmlEnum(Name = "Informatie")]
        Informatie,
        [XmlEnum(Name = "Informatie ongewoon voorval")]
        InformatieOngewoonVoorval,
        [XmlEnum(Name = "Aanvraag maatwerkvoorschrift")]
        AanvraagMaatwerkvoorschrift,
        [XmlEnum(Name = "Melding gelijkwaardige maatregel")]
        MeldingGelijkwaardigeMaatregel,
        [XmlEnum(Name = "Aanvraag toestemming gelijkwaardige maatregel")]
        AanvraagToestemmingGelijkwaardigeMaatregel
    }

    [XmlRoot(Namespace = "http://www.omgevingswet.nl/koppelvlak/verzoek")]
    public enum DoelVerzoek
    {
        /// <summary>
        /// The goal of the request; as with the other enums, an unknown text stops deserialization
        /// of the whole message.
        /// </summary>
        [XmlEnum(Name= "Vooroverleg")]
        Vooroverleg,
        [XmlEnum(Name = "Initieren")]
        Initieren,
        [XmlEnum(Name = "Aanvullen")]
        Aanvullen,
        [XmlEnum(Name = "Intrekken")]
        Intrekken
    }

    /// <summary>
    /// XmlRoot is used only when Vestiging is the root; inside NietNatuurlijkPersoon the element
    /// name comes from the XmlElement attribute on the member.
    /// </summary>
    [XmlRoot(Namespace = "http://www.omgevingswet.nl/koppelvlak/common")]
    public class Vestiging
    {
        [XmlElement("vestigingsnummer")]
        public string VestigingsNummer { get; set; }
        [XmlElement("postadres")]
        public ContactAdres PostAdres { get; set; }
        [XmlElement("locatieAdresVestiging")]
        public BinnenlandsAdres LocatieAdresVestiging { get; set; }
        [XmlElement("locatieAdresBuitenland")]
        public BuitenlandsAdres LocatieAdresBuitenland { get; set; }
    }
    [XmlRoot(Namespace = "http://www.opengis.net/gml")]
    public class SurfaceType
    {
        [XmlArray("patches")]

        public XElement Patches { get; set; }
    }
}
