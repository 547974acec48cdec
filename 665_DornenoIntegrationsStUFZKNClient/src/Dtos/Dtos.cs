using System;

namespace Dorneno.Integrations.StUFZKN.Client.Dtos
{
    /// <summary>What a case question is asked on: the StUF-ZKN element the filter's value is compared with.</summary>
    public enum RelEntityType
    {
        ZaakByNummer,
        Omschrijving,
        Registratiedatum,
        Burger,
        Kvk
    }

    /// <summary>A case question: the value (a date as dd/MM/yyyy) compared with the element that RelEntityType names.</summary>
    public class Filter
    {
        public RelEntityType RelEntityType { get; set; }
        public string Value { get; set; }
    }

    /// <summary>A case (zaak) of the case system.</summary>
    public class Zaak
    {
        public string Identifier { get; set; }
        /// <summary>The number the case system gave a created case.</summary>
        public string Zaaknummer { get; set; }
        public string Omschrijving { get; set; }
        public string Toelichting { get; set; }
        public string ZaaktypeCode { get; set; }
        public string ZaaktypeOmschrijving { get; set; }
        public DateTime Startdatum { get; set; }
        public DateTime Einddatum { get; set; }
        public DateTime Registratiedatum { get; set; }
        public DateTime? EinddatumGepland { get; set; }
        public Status Status { get; set; }
        public Belanghebbende Belanghebbende { get; set; }
        public Indiener Indiener { get; set; }
        public Behandelaar Behandelaar { get; set; }
        public ResultaatGrp Resultaat { get; set; }
    }

    /// <summary>The case's current status.</summary>
    public class Status
    {
        public string StatusCode { get; set; }
        public string Omschrijving { get; set; }
        public DateTime DatumStatusGezet { get; set; }
    }

    public class ResultaatGrp
    {
        public string Omschrijving { get; set; }
        public string Toelichting { get; set; }
    }

    /// <summary>The employee who handles the case.</summary>
    public class Behandelaar
    {
        public string Voorletters { get; set; }
        public string Achternaam { get; set; }
    }

    /// <summary>A subject related to a case: a <see cref="Persoon"/> or an <see cref="Organisatie"/>.</summary>
    public abstract class Betrokkene
    {
        public string Straat { get; set; }
        public string Huisnummer { get; set; }
        public string Huisnummertoevoeging { get; set; }
        public string Postcode { get; set; }
        public string Plaats { get; set; }
        public string Telefoon { get; set; }
        public string Email { get; set; }
    }

    public class Persoon : Betrokkene
    {
        public string BSN { get; set; }
        public string Voornamen { get; set; }
        public string Voorletters { get; set; }
        public string Tussenvoegsel { get; set; }
        public string Achternaam { get; set; }
        public string Geslacht { get; set; }
    }

    public class Organisatie : Betrokkene
    {
        public string Handelsregisternummer { get; set; }
        public string Naam { get; set; }
    }

    public class Contactpersoon
    {
        public string Naam { get; set; }
        public string Emailadres { get; set; }
        public string Telefoonnummer { get; set; }
        public string Mobiel { get; set; }
    }

    /// <summary>The case's stakeholder.</summary>
    public class Belanghebbende
    {
        public Betrokkene Gerelateerde { get; set; }
    }

    /// <summary>The case's initiator, with the contact person of an organisation.</summary>
    public class Indiener
    {
        public Betrokkene Gerelateerde { get; set; }
        public Contactpersoon ContactPersoon { get; set; }
    }

    /// <summary>A case document (zaakdocument) with its content when it was asked for.</summary>
    public class Document
    {
        public string Identificatie { get; set; }
        public string Titel { get; set; }
        public string Beschrijving { get; set; }
        public string Soort { get; set; }
        public string ZaakIdentificatie { get; set; }
        public DateTime? CreatieDatum { get; set; }
        public DateTime? OntvangstDatum { get; set; }
        public DateTime Tijdvakgeldigheid { get; set; }
        public string BestandsNaam { get; set; }
        public byte[] Inhoud { get; set; }
    }
}
