using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

// The ZRC API's resources (ZGW standard), with the members the services, mappers and controllers use.
namespace Dorneno.Zgw.Zrc.Interfaces
{
    /// <summary>Een zaak.</summary>
    public class Zaak : ZaakExpanded
    {
    }

    /// <summary>Een zaak met de gevraagde onderliggende resources.</summary>
    public class ZaakExpanded : ZaakResponse
    {
        [JsonProperty("rollen", NullValueHandling = NullValueHandling.Ignore)]
        public List<Uri> Rollen { get; set; }

        [JsonProperty("zaakobjecten", NullValueHandling = NullValueHandling.Ignore)]
        public List<Uri> Zaakobjecten { get; set; }

        [JsonProperty("_expand", NullValueHandling = NullValueHandling.Ignore)]
        public ZaakEmbedded _expand { get; set; }
    }

    /// <summary>De onderliggende resources van een zaak (expand).</summary>
    public class ZaakEmbedded
    {
        [JsonProperty("hoofdzaak", NullValueHandling = NullValueHandling.Ignore)]
        public ZaakExpanded Hoofdzaak { get; set; }

        [JsonProperty("deelzaken", NullValueHandling = NullValueHandling.Ignore)]
        public List<ZaakExpanded> Deelzaken { get; set; }

        [JsonProperty("relevanteAndereZaken", NullValueHandling = NullValueHandling.Ignore)]
        public List<ZaakExpanded> RelevanteAndereZaken { get; set; }

        [JsonProperty("eigenschappen", NullValueHandling = NullValueHandling.Ignore)]
        public List<ZaakEigenschap> Eigenschappen { get; set; }

        [JsonProperty("rollen", NullValueHandling = NullValueHandling.Ignore)]
        public List<Rol> Rollen { get; set; }

        [JsonProperty("status", NullValueHandling = NullValueHandling.Ignore)]
        public StatusExpanded Status { get; set; }

        [JsonProperty("zaakobjecten", NullValueHandling = NullValueHandling.Ignore)]
        public List<ZaakObject> Zaakobjecten { get; set; }

        [JsonProperty("resultaat", NullValueHandling = NullValueHandling.Ignore)]
        public ResultaatExpanded Resultaat { get; set; }

        [JsonProperty("zaaktype", NullValueHandling = NullValueHandling.Ignore)]
        public object Zaaktype { get; set; }
    }

    /// <summary>Een kenmerk van een zaak.</summary>
    public class ZaakKenmerk
    {
        [JsonProperty("kenmerk", NullValueHandling = NullValueHandling.Ignore)]
        public string Kenmerk { get; set; }

        [JsonProperty("bron", NullValueHandling = NullValueHandling.Ignore)]
        public string Bron { get; set; }
    }

    /// <summary>De onderliggende resources van een resultaat (expand).</summary>
    public class ResultaatEmbedded
    {
        [JsonProperty("zaak", NullValueHandling = NullValueHandling.Ignore)]
        public Zaak Zaak { get; set; }

        [JsonProperty("resultaattype", NullValueHandling = NullValueHandling.Ignore)]
        public object Resultaattype { get; set; }
    }

    /// <summary>De onderliggende resources van een status (expand).</summary>
    public class StatusEmbedded
    {
        [JsonProperty("zaakinformatieobjecten", NullValueHandling = NullValueHandling.Ignore)]
        public List<ZaakInformatieObject> Zaakinformatieobjecten { get; set; }

        [JsonProperty("statustype", NullValueHandling = NullValueHandling.Ignore)]
        public object Statustype { get; set; }
    }

    /// <summary>Een zaak, zoals de API haar teruggeeft.</summary>
    public class ZaakResponse
    {
        [JsonProperty("url", NullValueHandling = NullValueHandling.Ignore)]
        public string Url { get; set; }

        [JsonProperty("uuid", NullValueHandling = NullValueHandling.Ignore)]
        public Guid Uuid { get; set; }

        [JsonProperty("identificatie", NullValueHandling = NullValueHandling.Ignore)]
        public string Identificatie { get; set; }

        [JsonProperty("bronorganisatie", NullValueHandling = NullValueHandling.Ignore)]
        public string Bronorganisatie { get; set; }

        [JsonProperty("omschrijving", NullValueHandling = NullValueHandling.Ignore)]
        public string Omschrijving { get; set; }

        [JsonProperty("toelichting", NullValueHandling = NullValueHandling.Ignore)]
        public string Toelichting { get; set; }

        [JsonProperty("zaaktype", NullValueHandling = NullValueHandling.Ignore)]
        public string Zaaktype { get; set; }

        [JsonProperty("registratiedatum", NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? Registratiedatum { get; set; }

        [JsonProperty("verantwoordelijkeOrganisatie", NullValueHandling = NullValueHandling.Ignore)]
        public string VerantwoordelijkeOrganisatie { get; set; }

        [JsonProperty("startdatum", NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? Startdatum { get; set; }

        [JsonProperty("einddatum", NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? Einddatum { get; set; }

        [JsonProperty("einddatumGepland", NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? EinddatumGepland { get; set; }

        [JsonProperty("uiterlijkeEinddatumAfdoening", NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? UiterlijkeEinddatumAfdoening { get; set; }

        [JsonProperty("publicatiedatum", NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? Publicatiedatum { get; set; }

        [JsonProperty("communicatiekanaal", NullValueHandling = NullValueHandling.Ignore)]
        public Uri Communicatiekanaal { get; set; }

        [JsonProperty("productenOfDiensten", NullValueHandling = NullValueHandling.Ignore)]
        public List<Uri> ProductenOfDiensten { get; set; }

        [JsonProperty("vertrouwelijkheidaanduiding", NullValueHandling = NullValueHandling.Ignore)]
        public ZaakVertrouwelijkheidaanduiding? Vertrouwelijkheidaanduiding { get; set; }

        [JsonProperty("betalingsindicatie", NullValueHandling = NullValueHandling.Ignore)]
        public ZaakBetalingsindicatie? Betalingsindicatie { get; set; }

        [JsonProperty("betalingsindicatieWeergave", NullValueHandling = NullValueHandling.Ignore)]
        public string BetalingsindicatieWeergave { get; set; }

        [JsonProperty("laatsteBetaaldatum", NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? LaatsteBetaaldatum { get; set; }

        [JsonProperty("zaakgeometrie", NullValueHandling = NullValueHandling.Ignore)]
        public Newtonsoft.Json.Linq.JObject Zaakgeometrie { get; set; }

        [JsonProperty("verlenging", NullValueHandling = NullValueHandling.Ignore)]
        public object Verlenging { get; set; }

        [JsonProperty("opschorting", NullValueHandling = NullValueHandling.Ignore)]
        public object Opschorting { get; set; }

        [JsonProperty("hoofdzaak", NullValueHandling = NullValueHandling.Ignore)]
        public Uri Hoofdzaak { get; set; }

        [JsonProperty("deelzaken", NullValueHandling = NullValueHandling.Ignore)]
        public List<Uri> Deelzaken { get; set; }

        [JsonProperty("relevanteAndereZaken", NullValueHandling = NullValueHandling.Ignore)]
        public List<RelevanteZaak> RelevanteAndereZaken { get; set; }

        [JsonProperty("eigenschappen", NullValueHandling = NullValueHandling.Ignore)]
        public List<Uri> Eigenschappen { get; set; }

        [JsonProperty("status", NullValueHandling = NullValueHandling.Ignore)]
        public Uri Status { get; set; }

        [JsonProperty("kenmerken", NullValueHandling = NullValueHandling.Ignore)]
        public List<ZaakKenmerk> Kenmerken { get; set; }

        [JsonProperty("archiefnominatie", NullValueHandling = NullValueHandling.Ignore)]
        public ZaakArchiefnominatie? Archiefnominatie { get; set; }

        [JsonProperty("archiefstatus", NullValueHandling = NullValueHandling.Ignore)]
        public ZaakArchiefstatus? Archiefstatus { get; set; }

        [JsonProperty("archiefactiedatum", NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? Archiefactiedatum { get; set; }

        [JsonProperty("resultaat", NullValueHandling = NullValueHandling.Ignore)]
        public Uri Resultaat { get; set; }
    }

    /// <summary>Een andere zaak die relevant is voor deze zaak.</summary>
    public class RelevanteZaak
    {
        [JsonProperty("url", NullValueHandling = NullValueHandling.Ignore)]
        public Uri Url { get; set; }

        [JsonProperty("aardRelatie", NullValueHandling = NullValueHandling.Ignore)]
        public RelevanteZaakAardRelatie AardRelatie { get; set; }
    }

    /// <summary>De zoekvragen van een lijst van zaken.</summary>
    public class ZaakZoek
    {
        [JsonProperty("identificatie", NullValueHandling = NullValueHandling.Ignore)]
        public string Identificatie { get; set; }

        [JsonProperty("bronorganisatie", NullValueHandling = NullValueHandling.Ignore)]
        public string Bronorganisatie { get; set; }

        [JsonProperty("bronorganisatie__in", NullValueHandling = NullValueHandling.Ignore)]
        public string Bronorganisatie__in { get; set; }

        [JsonProperty("zaaktype", NullValueHandling = NullValueHandling.Ignore)]
        public string Zaaktype { get; set; }

        [JsonProperty("archiefnominatie", NullValueHandling = NullValueHandling.Ignore)]
        public string Archiefnominatie { get; set; }

        [JsonProperty("archiefnominatie__in", NullValueHandling = NullValueHandling.Ignore)]
        public string Archiefnominatie__in { get; set; }

        [JsonProperty("archiefactiedatum", NullValueHandling = NullValueHandling.Ignore)]
        public string Archiefactiedatum { get; set; }

        [JsonProperty("archiefactiedatum__lt", NullValueHandling = NullValueHandling.Ignore)]
        public string Archiefactiedatum__lt { get; set; }

        [JsonProperty("archiefactiedatum__gt", NullValueHandling = NullValueHandling.Ignore)]
        public string Archiefactiedatum__gt { get; set; }

        [JsonProperty("archiefstatus", NullValueHandling = NullValueHandling.Ignore)]
        public string Archiefstatus { get; set; }

        [JsonProperty("archiefstatus__in", NullValueHandling = NullValueHandling.Ignore)]
        public string Archiefstatus__in { get; set; }

        [JsonProperty("startdatum", NullValueHandling = NullValueHandling.Ignore)]
        public string Startdatum { get; set; }

        [JsonProperty("startdatum__gt", NullValueHandling = NullValueHandling.Ignore)]
        public string Startdatum__gt { get; set; }

        [JsonProperty("startdatum__gte", NullValueHandling = NullValueHandling.Ignore)]
        public string Startdatum__gte { get; set; }

        [JsonProperty("startdatum__lt", NullValueHandling = NullValueHandling.Ignore)]
        public string Startdatum__lt { get; set; }

        [JsonProperty("startdatum__lte", NullValueHandling = NullValueHandling.Ignore)]
        public string Startdatum__lte { get; set; }

        [JsonProperty("registratiedatum", NullValueHandling = NullValueHandling.Ignore)]
        public string Registratiedatum { get; set; }

        [JsonProperty("registratiedatum__gt", NullValueHandling = NullValueHandling.Ignore)]
        public string Registratiedatum__gt { get; set; }

        [JsonProperty("registratiedatum__lt", NullValueHandling = NullValueHandling.Ignore)]
        public string Registratiedatum__lt { get; set; }

        [JsonProperty("einddatum", NullValueHandling = NullValueHandling.Ignore)]
        public string Einddatum { get; set; }

        [JsonProperty("einddatum__gt", NullValueHandling = NullValueHandling.Ignore)]
        public string Einddatum__gt { get; set; }

        [JsonProperty("einddatum__lt", NullValueHandling = NullValueHandling.Ignore)]
        public string Einddatum__lt { get; set; }

        [JsonProperty("einddatumGepland", NullValueHandling = NullValueHandling.Ignore)]
        public string EinddatumGepland { get; set; }

        [JsonProperty("einddatumGepland__gt", NullValueHandling = NullValueHandling.Ignore)]
        public string EinddatumGepland__gt { get; set; }

        [JsonProperty("einddatumGepland__lt", NullValueHandling = NullValueHandling.Ignore)]
        public string EinddatumGepland__lt { get; set; }

        [JsonProperty("uiterlijkeEinddatumAfdoening", NullValueHandling = NullValueHandling.Ignore)]
        public string UiterlijkeEinddatumAfdoening { get; set; }

        [JsonProperty("uiterlijkeEinddatumAfdoening__gt", NullValueHandling = NullValueHandling.Ignore)]
        public string UiterlijkeEinddatumAfdoening__gt { get; set; }

        [JsonProperty("uiterlijkeEinddatumAfdoening__lt", NullValueHandling = NullValueHandling.Ignore)]
        public string UiterlijkeEinddatumAfdoening__lt { get; set; }

        [JsonProperty("rol__betrokkeneType", NullValueHandling = NullValueHandling.Ignore)]
        public Rol__betrokkeneType? Rol__betrokkeneType { get; set; }

        [JsonProperty("rol__betrokkene", NullValueHandling = NullValueHandling.Ignore)]
        public string Rol__betrokkene { get; set; }

        [JsonProperty("rol__omschrijvingGeneriek", NullValueHandling = NullValueHandling.Ignore)]
        public Rol__omschrijvingGeneriek Rol__omschrijvingGeneriek { get; set; }

        [JsonProperty("rol__betrokkeneIdentificatie__natuurlijkPersoon__inpBsn", NullValueHandling = NullValueHandling.Ignore)]
        public string Rol__betrokkeneIdentificatie__natuurlijkPersoon__inpBsn { get; set; }

        [JsonProperty("rol__betrokkeneIdentificatie__natuurlijkPersoon__anpIdentificatie", NullValueHandling = NullValueHandling.Ignore)]
        public string Rol__betrokkeneIdentificatie__natuurlijkPersoon__anpIdentificatie { get; set; }

        [JsonProperty("rol__betrokkeneIdentificatie__natuurlijkPersoon__inpA_nummer", NullValueHandling = NullValueHandling.Ignore)]
        public string Rol__betrokkeneIdentificatie__natuurlijkPersoon__inpA_nummer { get; set; }

        [JsonProperty("rol__betrokkeneIdentificatie__nietNatuurlijkPersoon__innNnpId", NullValueHandling = NullValueHandling.Ignore)]
        public string Rol__betrokkeneIdentificatie__nietNatuurlijkPersoon__innNnpId { get; set; }

        [JsonProperty("rol__betrokkeneIdentificatie__nietNatuurlijkPersoon__annIdentificatie", NullValueHandling = NullValueHandling.Ignore)]
        public string Rol__betrokkeneIdentificatie__nietNatuurlijkPersoon__annIdentificatie { get; set; }

        [JsonProperty("rol__betrokkeneIdentificatie__vestiging__vestigingsNummer", NullValueHandling = NullValueHandling.Ignore)]
        public string Rol__betrokkeneIdentificatie__vestiging__vestigingsNummer { get; set; }

        [JsonProperty("rol__betrokkeneIdentificatie__medewerker__identificatie", NullValueHandling = NullValueHandling.Ignore)]
        public string Rol__betrokkeneIdentificatie__medewerker__identificatie { get; set; }

        [JsonProperty("rol__betrokkeneIdentificatie__organisatorischeEenheid__identificatie", NullValueHandling = NullValueHandling.Ignore)]
        public string Rol__betrokkeneIdentificatie__organisatorischeEenheid__identificatie { get; set; }

        [JsonProperty("ordering", NullValueHandling = NullValueHandling.Ignore)]
        public string Ordering { get; set; }

        [JsonProperty("archiefactiedatum__isnull", NullValueHandling = NullValueHandling.Ignore)]
        public bool? Archiefactiedatum__isnull { get; set; }

        [JsonProperty("einddatum__isnull", NullValueHandling = NullValueHandling.Ignore)]
        public bool? Einddatum__isnull { get; set; }

        [JsonProperty("maximaleVertrouwelijkheidaanduiding", NullValueHandling = NullValueHandling.Ignore)]
        public MaximaleVertrouwelijkheidaanduiding? MaximaleVertrouwelijkheidaanduiding { get; set; }
    }

    /// <summary>Een pagina van de resultaten.</summary>
    public class ZaakListAsyncResponse
    {
        [JsonProperty("count", NullValueHandling = NullValueHandling.Ignore)]
        public int Count { get; set; }

        [JsonProperty("next", NullValueHandling = NullValueHandling.Ignore)]
        public Uri Next { get; set; }

        [JsonProperty("previous", NullValueHandling = NullValueHandling.Ignore)]
        public Uri Previous { get; set; }

        [JsonProperty("results", NullValueHandling = NullValueHandling.Ignore)]
        public IEnumerable<ZaakExpanded> Results { get; set; }

        [JsonProperty("additionalProperties", NullValueHandling = NullValueHandling.Ignore)]
        public IDictionary<string, object> AdditionalProperties { get; set; }
    }

    /// <summary>Een pagina van de resultaten.</summary>
    public class RolListAsyncResponse
    {
        [JsonProperty("count", NullValueHandling = NullValueHandling.Ignore)]
        public int Count { get; set; }

        [JsonProperty("next", NullValueHandling = NullValueHandling.Ignore)]
        public Uri Next { get; set; }

        [JsonProperty("previous", NullValueHandling = NullValueHandling.Ignore)]
        public Uri Previous { get; set; }

        [JsonProperty("results", NullValueHandling = NullValueHandling.Ignore)]
        public List<Rol> Results { get; set; }

        [JsonProperty("additionalProperties", NullValueHandling = NullValueHandling.Ignore)]
        public IDictionary<string, object> AdditionalProperties { get; set; }
    }

    /// <summary>Een pagina van de resultaten.</summary>
    public class ZaakobjectListAsyncResponse
    {
        [JsonProperty("count", NullValueHandling = NullValueHandling.Ignore)]
        public int Count { get; set; }

        [JsonProperty("next", NullValueHandling = NullValueHandling.Ignore)]
        public Uri Next { get; set; }

        [JsonProperty("previous", NullValueHandling = NullValueHandling.Ignore)]
        public Uri Previous { get; set; }

        [JsonProperty("results", NullValueHandling = NullValueHandling.Ignore)]
        public List<ZaakObject> Results { get; set; }

        [JsonProperty("additionalProperties", NullValueHandling = NullValueHandling.Ignore)]
        public IDictionary<string, object> AdditionalProperties { get; set; }
    }

    /// <summary>Een pagina van de resultaten.</summary>
    public class StatusListAsyncResponse
    {
        [JsonProperty("count", NullValueHandling = NullValueHandling.Ignore)]
        public int Count { get; set; }

        [JsonProperty("next", NullValueHandling = NullValueHandling.Ignore)]
        public Uri Next { get; set; }

        [JsonProperty("previous", NullValueHandling = NullValueHandling.Ignore)]
        public Uri Previous { get; set; }

        [JsonProperty("results", NullValueHandling = NullValueHandling.Ignore)]
        public List<Status> Results { get; set; }

        [JsonProperty("additionalProperties", NullValueHandling = NullValueHandling.Ignore)]
        public IDictionary<string, object> AdditionalProperties { get; set; }
    }

    /// <summary>Een pagina van de resultaten.</summary>
    public class ResultaatListAsyncResponse
    {
        [JsonProperty("count", NullValueHandling = NullValueHandling.Ignore)]
        public int Count { get; set; }

        [JsonProperty("next", NullValueHandling = NullValueHandling.Ignore)]
        public Uri Next { get; set; }

        [JsonProperty("previous", NullValueHandling = NullValueHandling.Ignore)]
        public Uri Previous { get; set; }

        [JsonProperty("results", NullValueHandling = NullValueHandling.Ignore)]
        public List<Resultaat> Results { get; set; }

        [JsonProperty("additionalProperties", NullValueHandling = NullValueHandling.Ignore)]
        public IDictionary<string, object> AdditionalProperties { get; set; }
    }

    /// <summary>Een pagina van de resultaten.</summary>
    public class KlantcontactListAsyncResponse
    {
        [JsonProperty("count", NullValueHandling = NullValueHandling.Ignore)]
        public int Count { get; set; }

        [JsonProperty("next", NullValueHandling = NullValueHandling.Ignore)]
        public Uri Next { get; set; }

        [JsonProperty("previous", NullValueHandling = NullValueHandling.Ignore)]
        public Uri Previous { get; set; }

        [JsonProperty("results", NullValueHandling = NullValueHandling.Ignore)]
        public List<KlantContact> Results { get; set; }

        [JsonProperty("additionalProperties", NullValueHandling = NullValueHandling.Ignore)]
        public IDictionary<string, object> AdditionalProperties { get; set; }
    }

    /// <summary>Een rol van een betrokkene bij een zaak.</summary>
    [JsonConverter(typeof(RolConverter))]
    public class Rol
    {
        [JsonProperty("url", NullValueHandling = NullValueHandling.Ignore)]
        public string Url { get; set; }

        [JsonProperty("uuid", NullValueHandling = NullValueHandling.Ignore)]
        public Guid Uuid { get; set; }

        [JsonProperty("zaak", NullValueHandling = NullValueHandling.Ignore)]
        public string Zaak { get; set; }

        [JsonProperty("betrokkene", NullValueHandling = NullValueHandling.Ignore)]
        public string Betrokkene { get; set; }

        [JsonProperty("betrokkeneType", NullValueHandling = NullValueHandling.Ignore)]
        public BetrokkeneType BetrokkeneType { get; set; }

        [JsonProperty("afwijkendeNaamBetrokkene", NullValueHandling = NullValueHandling.Ignore)]
        public string AfwijkendeNaamBetrokkene { get; set; }

        [JsonProperty("roltype", NullValueHandling = NullValueHandling.Ignore)]
        public string Roltype { get; set; }

        [JsonProperty("omschrijving", NullValueHandling = NullValueHandling.Ignore)]
        public string Omschrijving { get; set; }

        [JsonProperty("omschrijvingGeneriek", NullValueHandling = NullValueHandling.Ignore)]
        public string OmschrijvingGeneriek { get; set; }

        [JsonProperty("roltoelichting", NullValueHandling = NullValueHandling.Ignore)]
        public string Roltoelichting { get; set; }

        [JsonProperty("registratiedatum", NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? Registratiedatum { get; set; }

        [JsonProperty("indicatieMachtiging", NullValueHandling = NullValueHandling.Ignore)]
        public string IndicatieMachtiging { get; set; }

        [JsonProperty("contactpersoonRol", NullValueHandling = NullValueHandling.Ignore)]
        public ContactPersoonRol ContactpersoonRol { get; set; }

        [JsonProperty("statussen", NullValueHandling = NullValueHandling.Ignore)]
        public List<Uri> Statussen { get; set; }

        [JsonProperty("_expand", NullValueHandling = NullValueHandling.Ignore)]
        public RolEmbedded _expand { get; set; }
    }

    /// <summary>De onderliggende resources van een rol (expand).</summary>
    public class RolEmbedded
    {
        [JsonProperty("zaak", NullValueHandling = NullValueHandling.Ignore)]
        public Zaak Zaak { get; set; }

        [JsonProperty("roltype", NullValueHandling = NullValueHandling.Ignore)]
        public object Roltype { get; set; }
    }

    /// <summary>De contactpersoon van een rol.</summary>
    public class ContactPersoonRol
    {
        [JsonProperty("emailAdres", NullValueHandling = NullValueHandling.Ignore)]
        public string EmailAdres { get; set; }

        [JsonProperty("functieAdres", NullValueHandling = NullValueHandling.Ignore)]
        public string FunctieAdres { get; set; }

        [JsonProperty("telefoonnummer", NullValueHandling = NullValueHandling.Ignore)]
        public string Telefoonnummer { get; set; }

        [JsonProperty("naam", NullValueHandling = NullValueHandling.Ignore)]
        public string Naam { get; set; }
    }

    /// <summary>Een rol van een natuurlijk persoon.</summary>
    public class Natuurlijk_persoon : Rol
    {
        [JsonProperty("betrokkeneIdentificatie", NullValueHandling = NullValueHandling.Ignore)]
        public RolNatuurlijkPersoon BetrokkeneIdentificatie { get; set; }
    }

    /// <summary>Een rol van een niet-natuurlijk persoon.</summary>
    public class Niet_natuurlijk_persoon : Rol
    {
        [JsonProperty("betrokkeneIdentificatie", NullValueHandling = NullValueHandling.Ignore)]
        public RolNietNatuurlijkPersoon BetrokkeneIdentificatie { get; set; }
    }

    /// <summary>Een rol van een vestiging.</summary>
    public class Vestiging : Rol
    {
        [JsonProperty("betrokkeneIdentificatie", NullValueHandling = NullValueHandling.Ignore)]
        public RolVestiging BetrokkeneIdentificatie { get; set; }
    }

    /// <summary>De identificatie van een natuurlijk persoon.</summary>
    public class RolNatuurlijkPersoon
    {
        [JsonProperty("inpBsn", NullValueHandling = NullValueHandling.Ignore)]
        public string InpBsn { get; set; }

        [JsonProperty("anpIdentificatie", NullValueHandling = NullValueHandling.Ignore)]
        public string AnpIdentificatie { get; set; }

        [JsonProperty("inpA_nummer", NullValueHandling = NullValueHandling.Ignore)]
        public string InpA_nummer { get; set; }

        [JsonProperty("geslachtsnaam", NullValueHandling = NullValueHandling.Ignore)]
        public string Geslachtsnaam { get; set; }

        [JsonProperty("voorvoegselGeslachtsnaam", NullValueHandling = NullValueHandling.Ignore)]
        public string VoorvoegselGeslachtsnaam { get; set; }

        [JsonProperty("voorletters", NullValueHandling = NullValueHandling.Ignore)]
        public string Voorletters { get; set; }

        [JsonProperty("voornamen", NullValueHandling = NullValueHandling.Ignore)]
        public string Voornamen { get; set; }

        [JsonProperty("geslachtsaanduiding", NullValueHandling = NullValueHandling.Ignore)]
        public RolNatuurlijkPersoonGeslachtsaanduiding? Geslachtsaanduiding { get; set; }

        [JsonProperty("geboortedatum", NullValueHandling = NullValueHandling.Ignore)]
        public string Geboortedatum { get; set; }

        [JsonProperty("verblijfsadres", NullValueHandling = NullValueHandling.Ignore)]
        public VerblijfsAdres Verblijfsadres { get; set; }

        [JsonProperty("subVerblijfBuitenland", NullValueHandling = NullValueHandling.Ignore)]
        public SubVerblijfBuitenland SubVerblijfBuitenland { get; set; }
    }

    /// <summary>De identificatie van een niet-natuurlijk persoon.</summary>
    public class RolNietNatuurlijkPersoon
    {
        [JsonProperty("innNnpId", NullValueHandling = NullValueHandling.Ignore)]
        public string InnNnpId { get; set; }

        [JsonProperty("annIdentificatie", NullValueHandling = NullValueHandling.Ignore)]
        public string AnnIdentificatie { get; set; }

        [JsonProperty("statutaireNaam", NullValueHandling = NullValueHandling.Ignore)]
        public string StatutaireNaam { get; set; }

        [JsonProperty("bezoekadres", NullValueHandling = NullValueHandling.Ignore)]
        public string Bezoekadres { get; set; }

        [JsonProperty("subVerblijfBuitenland", NullValueHandling = NullValueHandling.Ignore)]
        public SubVerblijfBuitenland SubVerblijfBuitenland { get; set; }
    }

    /// <summary>De identificatie van een vestiging.</summary>
    public class RolVestiging
    {
        [JsonProperty("vestigingsNummer", NullValueHandling = NullValueHandling.Ignore)]
        public string VestigingsNummer { get; set; }

        [JsonProperty("handelsnaam", NullValueHandling = NullValueHandling.Ignore)]
        public List<string> Handelsnaam { get; set; }

        [JsonProperty("kvkNummer", NullValueHandling = NullValueHandling.Ignore)]
        public string KvkNummer { get; set; }

        [JsonProperty("verblijfsadres", NullValueHandling = NullValueHandling.Ignore)]
        public VerblijfsAdres Verblijfsadres { get; set; }

        [JsonProperty("subVerblijfBuitenland", NullValueHandling = NullValueHandling.Ignore)]
        public SubVerblijfBuitenland SubVerblijfBuitenland { get; set; }
    }

    /// <summary>Een verblijfsadres.</summary>
    public class VerblijfsAdres
    {
        [JsonProperty("aoaIdentificatie", NullValueHandling = NullValueHandling.Ignore)]
        public string AoaIdentificatie { get; set; }

        [JsonProperty("wplWoonplaatsNaam", NullValueHandling = NullValueHandling.Ignore)]
        public string WplWoonplaatsNaam { get; set; }

        [JsonProperty("gorOpenbareRuimteNaam", NullValueHandling = NullValueHandling.Ignore)]
        public string GorOpenbareRuimteNaam { get; set; }

        [JsonProperty("aoaPostcode", NullValueHandling = NullValueHandling.Ignore)]
        public string AoaPostcode { get; set; }

        [JsonProperty("aoaHuisletter", NullValueHandling = NullValueHandling.Ignore)]
        public string AoaHuisletter { get; set; }

        [JsonProperty("aoaHuisnummertoevoeging", NullValueHandling = NullValueHandling.Ignore)]
        public string AoaHuisnummertoevoeging { get; set; }

        [JsonProperty("inpLocatiebeschrijving", NullValueHandling = NullValueHandling.Ignore)]
        public string InpLocatiebeschrijving { get; set; }

        [JsonProperty("aoaHuisnummer", NullValueHandling = NullValueHandling.Ignore)]
        public int AoaHuisnummer { get; set; }
    }

    /// <summary>Een verblijf in het buitenland.</summary>
    public class SubVerblijfBuitenland
    {
        [JsonProperty("lndLandcode", NullValueHandling = NullValueHandling.Ignore)]
        public string LndLandcode { get; set; }

        [JsonProperty("lndLandnaam", NullValueHandling = NullValueHandling.Ignore)]
        public string LndLandnaam { get; set; }

        [JsonProperty("subAdresBuitenland_1", NullValueHandling = NullValueHandling.Ignore)]
        public string SubAdresBuitenland_1 { get; set; }

        [JsonProperty("subAdresBuitenland_2", NullValueHandling = NullValueHandling.Ignore)]
        public string SubAdresBuitenland_2 { get; set; }

        [JsonProperty("subAdresBuitenland_3", NullValueHandling = NullValueHandling.Ignore)]
        public string SubAdresBuitenland_3 { get; set; }
    }

    /// <summary>Een object dat bij een zaak hoort.</summary>
    public class ZaakObject
    {
        [JsonProperty("url", NullValueHandling = NullValueHandling.Ignore)]
        public Uri Url { get; set; }

        [JsonProperty("uuid", NullValueHandling = NullValueHandling.Ignore)]
        public Guid Uuid { get; set; }

        [JsonProperty("zaak", NullValueHandling = NullValueHandling.Ignore)]
        public string Zaak { get; set; }

        [JsonProperty("object", NullValueHandling = NullValueHandling.Ignore)]
        public Uri Object { get; set; }

        [JsonProperty("objectType", NullValueHandling = NullValueHandling.Ignore)]
        public ObjectType? ObjectType { get; set; }

        [JsonProperty("zaakobjecttype", NullValueHandling = NullValueHandling.Ignore)]
        public Uri Zaakobjecttype { get; set; }

        [JsonProperty("_expand", NullValueHandling = NullValueHandling.Ignore)]
        public ZaakObjectEmbedded _expand { get; set; }
    }

    /// <summary>De onderliggende resources van een zaakobject (expand).</summary>
    public class ZaakObjectEmbedded
    {
        [JsonProperty("zaakobjecttype", NullValueHandling = NullValueHandling.Ignore)]
        public object Zaakobjecttype { get; set; }
    }

    /// <summary>De zoekvragen van een lijst van zaakobjecten.</summary>
    public class ZaakObjectenQueryParam
    {
        [JsonProperty("zaak", NullValueHandling = NullValueHandling.Ignore)]
        public string Zaak { get; set; }

        [JsonProperty("object", NullValueHandling = NullValueHandling.Ignore)]
        public string Object { get; set; }

        [JsonProperty("objectType", NullValueHandling = NullValueHandling.Ignore)]
        public string ObjectType { get; set; }

        [JsonProperty("page", NullValueHandling = NullValueHandling.Ignore)]
        public int? Page { get; set; }
    }

    /// <summary>De koppeling van een zaak aan een informatieobject.</summary>
    public class ZaakInformatieObject
    {
        [JsonProperty("url", NullValueHandling = NullValueHandling.Ignore)]
        public Uri Url { get; set; }

        [JsonProperty("uuid", NullValueHandling = NullValueHandling.Ignore)]
        public Guid Uuid { get; set; }

        [JsonProperty("informatieobject", NullValueHandling = NullValueHandling.Ignore)]
        public Uri Informatieobject { get; set; }

        [JsonProperty("zaak", NullValueHandling = NullValueHandling.Ignore)]
        public Uri Zaak { get; set; }

        [JsonProperty("aardRelatieWeergave", NullValueHandling = NullValueHandling.Ignore)]
        public string AardRelatieWeergave { get; set; }

        [JsonProperty("titel", NullValueHandling = NullValueHandling.Ignore)]
        public string Titel { get; set; }

        [JsonProperty("beschrijving", NullValueHandling = NullValueHandling.Ignore)]
        public string Beschrijving { get; set; }

        [JsonProperty("registratiedatum", NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? Registratiedatum { get; set; }

        [JsonProperty("vernietigingsdatum", NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? Vernietigingsdatum { get; set; }
    }

    /// <summary>Een eigenschap van een zaak.</summary>
    public class ZaakEigenschap
    {
        [JsonProperty("url", NullValueHandling = NullValueHandling.Ignore)]
        public Uri Url { get; set; }

        [JsonProperty("uuid", NullValueHandling = NullValueHandling.Ignore)]
        public Guid Uuid { get; set; }

        [JsonProperty("zaak", NullValueHandling = NullValueHandling.Ignore)]
        public Uri Zaak { get; set; }

        [JsonProperty("eigenschap", NullValueHandling = NullValueHandling.Ignore)]
        public string Eigenschap { get; set; }

        [JsonProperty("naam", NullValueHandling = NullValueHandling.Ignore)]
        public string Naam { get; set; }

        [JsonProperty("waarde", NullValueHandling = NullValueHandling.Ignore)]
        public string Waarde { get; set; }
    }

    /// <summary>Een besluit bij een zaak.</summary>
    public class ZaakBesluit
    {
        [JsonProperty("url", NullValueHandling = NullValueHandling.Ignore)]
        public Uri Url { get; set; }

        [JsonProperty("uuid", NullValueHandling = NullValueHandling.Ignore)]
        public Guid Uuid { get; set; }

        [JsonProperty("besluit", NullValueHandling = NullValueHandling.Ignore)]
        public Uri Besluit { get; set; }
    }

    /// <summary>Een resultaat van een zaak.</summary>
    public class Resultaat : ResultaatExpanded
    {
    }

    /// <summary>Een resultaat met de gevraagde onderliggende resources.</summary>
    public class ResultaatExpanded
    {
        [JsonProperty("url", NullValueHandling = NullValueHandling.Ignore)]
        public Uri Url { get; set; }

        [JsonProperty("uuid", NullValueHandling = NullValueHandling.Ignore)]
        public Guid Uuid { get; set; }

        [JsonProperty("zaak", NullValueHandling = NullValueHandling.Ignore)]
        public string Zaak { get; set; }

        [JsonProperty("resultaattype", NullValueHandling = NullValueHandling.Ignore)]
        public string Resultaattype { get; set; }

        [JsonProperty("toelichting", NullValueHandling = NullValueHandling.Ignore)]
        public string Toelichting { get; set; }

        [JsonProperty("_expand", NullValueHandling = NullValueHandling.Ignore)]
        public ResultaatEmbedded _expand { get; set; }
    }

    /// <summary>Een status van een zaak.</summary>
    public class Status : StatusExpanded
    {
    }

    /// <summary>Een status met de gevraagde onderliggende resources.</summary>
    public class StatusExpanded
    {
        [JsonProperty("url", NullValueHandling = NullValueHandling.Ignore)]
        public Uri Url { get; set; }

        [JsonProperty("uuid", NullValueHandling = NullValueHandling.Ignore)]
        public Guid Uuid { get; set; }

        [JsonProperty("zaak", NullValueHandling = NullValueHandling.Ignore)]
        public string Zaak { get; set; }

        [JsonProperty("statustype", NullValueHandling = NullValueHandling.Ignore)]
        public string Statustype { get; set; }

        [JsonProperty("datumStatusGezet", NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? DatumStatusGezet { get; set; }

        [JsonProperty("statustoelichting", NullValueHandling = NullValueHandling.Ignore)]
        public string Statustoelichting { get; set; }

        [JsonProperty("_expand", NullValueHandling = NullValueHandling.Ignore)]
        public StatusEmbedded _expand { get; set; }
        [JsonProperty("zaakinformatieobjecten", NullValueHandling = NullValueHandling.Ignore)]
        public List<Uri> Zaakinformatieobjecten { get; set; }
    }

    /// <summary>Een contact met een klant over een zaak.</summary>
    public class KlantContact
    {
        [JsonProperty("url", NullValueHandling = NullValueHandling.Ignore)]
        public Uri Url { get; set; }

        [JsonProperty("uuid", NullValueHandling = NullValueHandling.Ignore)]
        public Guid Uuid { get; set; }

        [JsonProperty("zaak", NullValueHandling = NullValueHandling.Ignore)]
        public Uri Zaak { get; set; }

        [JsonProperty("identificatie", NullValueHandling = NullValueHandling.Ignore)]
        public string Identificatie { get; set; }

        [JsonProperty("datumtijd", NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? Datumtijd { get; set; }

        [JsonProperty("kanaal", NullValueHandling = NullValueHandling.Ignore)]
        public string Kanaal { get; set; }

        [JsonProperty("onderwerp", NullValueHandling = NullValueHandling.Ignore)]
        public string Onderwerp { get; set; }

        [JsonProperty("toelichting", NullValueHandling = NullValueHandling.Ignore)]
        public string Toelichting { get; set; }
    }

    /// <summary>ZaakVertrouwelijkheidaanduiding</summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum ZaakVertrouwelijkheidaanduiding
    {
        [EnumMember(Value = @"openbaar")]
        openbaar = 0,

        [EnumMember(Value = @"beperkt_openbaar")]
        beperkt_openbaar = 1,

        [EnumMember(Value = @"intern")]
        intern = 2,

        [EnumMember(Value = @"zaakvertrouwelijk")]
        zaakvertrouwelijk = 3,

        [EnumMember(Value = @"vertrouwelijk")]
        vertrouwelijk = 4,

        [EnumMember(Value = @"confidentieel")]
        confidentieel = 5,

        [EnumMember(Value = @"geheim")]
        geheim = 6,

        [EnumMember(Value = @"zeer_geheim")]
        zeer_geheim = 7,
    }

    /// <summary>MaximaleVertrouwelijkheidaanduiding</summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum MaximaleVertrouwelijkheidaanduiding
    {
        [EnumMember(Value = @"openbaar")]
        openbaar = 0,

        [EnumMember(Value = @"beperkt_openbaar")]
        beperkt_openbaar = 1,

        [EnumMember(Value = @"intern")]
        intern = 2,

        [EnumMember(Value = @"zaakvertrouwelijk")]
        zaakvertrouwelijk = 3,

        [EnumMember(Value = @"vertrouwelijk")]
        vertrouwelijk = 4,

        [EnumMember(Value = @"confidentieel")]
        confidentieel = 5,

        [EnumMember(Value = @"geheim")]
        geheim = 6,

        [EnumMember(Value = @"zeer_geheim")]
        zeer_geheim = 7,
    }

    /// <summary>ZaakBetalingsindicatie</summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum ZaakBetalingsindicatie
    {
        [EnumMember(Value = @"nvt")]
        nvt = 0,

        [EnumMember(Value = @"nog_niet")]
        nog_niet = 1,

        [EnumMember(Value = @"gedeeltelijk")]
        gedeeltelijk = 2,

        [EnumMember(Value = @"geheel")]
        geheel = 3,
    }

    /// <summary>ZaakArchiefnominatie</summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum ZaakArchiefnominatie
    {
        [EnumMember(Value = @"blijvend_bewaren")]
        blijvend_bewaren = 0,

        [EnumMember(Value = @"vernietigen")]
        vernietigen = 1,
    }

    /// <summary>Archiefnominatie</summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum Archiefnominatie
    {
        [EnumMember(Value = @"blijvend_bewaren")]
        blijvend_bewaren = 0,

        [EnumMember(Value = @"vernietigen")]
        vernietigen = 1,
    }

    /// <summary>ZaakArchiefstatus</summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum ZaakArchiefstatus
    {
        [EnumMember(Value = @"nog_te_archiveren")]
        nog_te_archiveren = 0,

        [EnumMember(Value = @"gearchiveerd")]
        gearchiveerd = 1,

        [EnumMember(Value = @"gearchiveerd_procestermijn_onbekend")]
        gearchiveerd_procestermijn_onbekend = 2,

        [EnumMember(Value = @"overgedragen")]
        overgedragen = 3,
    }

    /// <summary>Archiefstatus</summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum Archiefstatus
    {
        [EnumMember(Value = @"nog_te_archiveren")]
        nog_te_archiveren = 0,

        [EnumMember(Value = @"gearchiveerd")]
        gearchiveerd = 1,

        [EnumMember(Value = @"gearchiveerd_procestermijn_onbekend")]
        gearchiveerd_procestermijn_onbekend = 2,

        [EnumMember(Value = @"overgedragen")]
        overgedragen = 3,
    }

    /// <summary>RelevanteZaakAardRelatie</summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum RelevanteZaakAardRelatie
    {
        [EnumMember(Value = @"vervolg")]
        vervolg = 0,

        [EnumMember(Value = @"onderwerp")]
        onderwerp = 1,

        [EnumMember(Value = @"bijdrage")]
        bijdrage = 2,

        [EnumMember(Value = @"hoofdzaak")]
        hoofdzaak = 3,

        [EnumMember(Value = @"deelzaak")]
        deelzaak = 4,

        [EnumMember(Value = @"mede_initiator")]
        medeInitiator = 5,

        [EnumMember(Value = @"related")]
        related = 6,
    }

    /// <summary>BetrokkeneType</summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    [System.ComponentModel.TypeConverter(typeof(ApiNameEnumConverter))]
    public enum BetrokkeneType
    {
        [EnumMember(Value = @"natuurlijk_persoon")]
        NatuurlijkPersoon = 0,

        [EnumMember(Value = @"niet_natuurlijk_persoon")]
        NietNatuurlijkPersoon = 1,

        [EnumMember(Value = @"vestiging")]
        Vestiging = 2,

        [EnumMember(Value = @"organisatorische_eenheid")]
        OrganisatorischeEenheid = 3,

        [EnumMember(Value = @"medewerker")]
        Medewerker = 4,
    }

    /// <summary>Rol__betrokkeneType</summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum Rol__betrokkeneType
    {
        [EnumMember(Value = @"natuurlijk_persoon")]
        NatuurlijkPersoon = 0,

        [EnumMember(Value = @"niet_natuurlijk_persoon")]
        NietNatuurlijkPersoon = 1,

        [EnumMember(Value = @"vestiging")]
        Vestiging = 2,

        [EnumMember(Value = @"organisatorische_eenheid")]
        OrganisatorischeEenheid = 3,

        [EnumMember(Value = @"medewerker")]
        Medewerker = 4,
    }

    /// <summary>OmschrijvingGeneriek</summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum OmschrijvingGeneriek
    {
        [EnumMember(Value = @"adviseur")]
        adviseur = 0,

        [EnumMember(Value = @"behandelaar")]
        behandelaar = 1,

        [EnumMember(Value = @"belanghebbende")]
        belanghebbende = 2,

        [EnumMember(Value = @"beslisser")]
        beslisser = 3,

        [EnumMember(Value = @"initiator")]
        initiator = 4,

        [EnumMember(Value = @"klantcontacter")]
        klantcontacter = 5,

        [EnumMember(Value = @"zaakcoordinator")]
        zaakcoordinator = 6,

        [EnumMember(Value = @"mede_initiator")]
        mede_initiator = 7,
    }

    /// <summary>Rol__omschrijvingGeneriek</summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum Rol__omschrijvingGeneriek
    {
        [EnumMember(Value = @"adviseur")]
        adviseur = 0,

        [EnumMember(Value = @"behandelaar")]
        behandelaar = 1,

        [EnumMember(Value = @"belanghebbende")]
        belanghebbende = 2,

        [EnumMember(Value = @"beslisser")]
        beslisser = 3,

        [EnumMember(Value = @"initiator")]
        initiator = 4,

        [EnumMember(Value = @"klantcontacter")]
        klantcontacter = 5,

        [EnumMember(Value = @"zaakcoordinator")]
        zaakcoordinator = 6,

        [EnumMember(Value = @"mede_initiator")]
        mede_initiator = 7,
    }

    /// <summary>ObjectType</summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum ObjectType
    {
        [EnumMember(Value = @"adres")]
        adres = 0,

        [EnumMember(Value = @"besluit")]
        besluit = 1,

        [EnumMember(Value = @"buurt")]
        buurt = 2,

        [EnumMember(Value = @"enkelvoudig_document")]
        enkelvoudig_document = 3,

        [EnumMember(Value = @"gemeente")]
        gemeente = 4,

        [EnumMember(Value = @"gemeentelijke_openbare_ruimte")]
        gemeentelijke_openbare_ruimte = 5,

        [EnumMember(Value = @"huishouden")]
        huishouden = 6,

        [EnumMember(Value = @"inrichtingselement")]
        inrichtingselement = 7,

        [EnumMember(Value = @"kadastrale_onroerende_zaak")]
        kadastrale_onroerende_zaak = 8,

        [EnumMember(Value = @"kunstwerkdeel")]
        kunstwerkdeel = 9,

        [EnumMember(Value = @"maatschappelijke_activiteit")]
        maatschappelijke_activiteit = 10,

        [EnumMember(Value = @"medewerker")]
        medewerker = 11,

        [EnumMember(Value = @"natuurlijk_persoon")]
        natuurlijk_persoon = 12,

        [EnumMember(Value = @"niet_natuurlijk_persoon")]
        niet_natuurlijk_persoon = 13,

        [EnumMember(Value = @"openbare_ruimte")]
        openbare_ruimte = 14,

        [EnumMember(Value = @"organisatorische_eenheid")]
        organisatorische_eenheid = 15,

        [EnumMember(Value = @"pand")]
        pand = 16,

        [EnumMember(Value = @"spoorbaandeel")]
        spoorbaandeel = 17,

        [EnumMember(Value = @"status")]
        status = 18,

        [EnumMember(Value = @"terreindeel")]
        terreindeel = 19,

        [EnumMember(Value = @"terrein_gebouwd_object")]
        terrein_gebouwd_object = 20,

        [EnumMember(Value = @"vestiging")]
        vestiging = 21,

        [EnumMember(Value = @"waterdeel")]
        waterdeel = 22,

        [EnumMember(Value = @"wegdeel")]
        wegdeel = 23,

        [EnumMember(Value = @"wijk")]
        wijk = 24,

        [EnumMember(Value = @"woonplaats")]
        woonplaats = 25,

        [EnumMember(Value = @"woz_deelobject")]
        woz_deelobject = 26,

        [EnumMember(Value = @"woz_object")]
        woz_object = 27,

        [EnumMember(Value = @"woz_waarde")]
        woz_waarde = 28,

        [EnumMember(Value = @"zakelijk_recht")]
        zakelijk_recht = 29,

        [EnumMember(Value = @"overige")]
        overige = 30,
    }

    /// <summary>RolNatuurlijkPersoonGeslachtsaanduiding</summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum RolNatuurlijkPersoonGeslachtsaanduiding
    {
        [EnumMember(Value = @"m")]
        man = 0,

        [EnumMember(Value = @"v")]
        vrouw = 1,

        [EnumMember(Value = @"o")]
        onbekend = 2,
    }
}
