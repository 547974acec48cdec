using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Zgw.Base.Models;
using Newtonsoft.Json;

namespace Dorneno.Zgw.Brc.Interfaces
{
    /// <summary>Een besluit: de schriftelijke beslissing van een bestuursorgaan.</summary>
    public class Besluit
    {
        [JsonProperty("url")]
        public Uri Url { get; set; }

        [JsonProperty("identificatie")]
        public string Identificatie { get; set; }

        [JsonProperty("verantwoordelijkeOrganisatie")]
        public string VerantwoordelijkeOrganisatie { get; set; }

        [JsonProperty("besluittype")]
        public Uri Besluittype { get; set; }

        [JsonProperty("zaak")]
        public Uri Zaak { get; set; }

        [JsonProperty("datum")]
        public DateTimeOffset Datum { get; set; }

        [JsonProperty("toelichting")]
        public string Toelichting { get; set; }

        [JsonProperty("ingangsdatum")]
        public DateTimeOffset Ingangsdatum { get; set; }

        [JsonProperty("vervaldatum")]
        public DateTimeOffset? Vervaldatum { get; set; }

        [JsonProperty("publicatiedatum")]
        public DateTimeOffset? Publicatiedatum { get; set; }

        [JsonProperty("verzenddatum")]
        public DateTimeOffset? Verzenddatum { get; set; }

        [JsonProperty("uiterlijkeReactiedatum")]
        public DateTimeOffset? UiterlijkeReactiedatum { get; set; }
    }

    /// <summary>De koppeling van een besluit aan een informatieobject.</summary>
    public class BesluitInformatieObject
    {
        [JsonProperty("url")]
        public Uri Url { get; set; }

        [JsonProperty("informatieobject")]
        public Uri Informatieobject { get; set; }

        [JsonProperty("besluit")]
        public Uri Besluit { get; set; }
    }

    /// <summary>Een pagina van de besluiten.</summary>
    public class Response
    {
        [JsonProperty("count")]
        public int Count { get; set; }

        [JsonProperty("next")]
        public Uri Next { get; set; }

        [JsonProperty("previous")]
        public Uri Previous { get; set; }

        [JsonProperty("results")]
        public List<Besluit> Results { get; set; } = new List<Besluit>();
    }

    /// <summary>De filters van een lijst van besluiten.</summary>
    public class BesluitListRequest
    {
        public BesluitListRequest(string identificatie, string verantwoordelijkeOrganisatie, Uri besluittype, Uri zaak, int? page)
        {
            Identificatie = identificatie;
            VerantwoordelijkeOrganisatie = verantwoordelijkeOrganisatie;
            Besluittype = besluittype;
            Zaak = zaak;
            Page = page;
        }

        public string Identificatie { get; set; }

        public string VerantwoordelijkeOrganisatie { get; set; }

        public Uri Besluittype { get; set; }

        public Uri Zaak { get; set; }

        public int? Page { get; set; }
    }

    public interface IAudittrailController
    {
        Task<List<AuditTrail>> ListAsync(Guid besluit_uuid);

        Task<AuditTrail> ReadAsync(Guid besluit_uuid, Guid uuid);
    }

    public interface IPartialController
    {
        Task<Besluit> UpdateAsync(string x_NLX_Request_Application_Id, string x_NLX_Request_User_Id, string x_Audit_Toelichting, object body, Guid uuid);
    }

    public interface IBesluitController
    {
        Task<Response> ListAsync(int? page = null, string identificatie = null, string verantwoordelijkeOrganisatie = null, Uri besluittype = null, Uri zaak = null);

        Task<System.Web.Http.IHttpActionResult> CreateAsync(Besluit body, string x_NLX_Request_Application_Id = null, string x_NLX_Request_User_Id = null, string x_Audit_Toelichting = null);

        Task<Besluit> ReadAsync(Guid uuid);

        Task<Besluit> UpdateAsync(Besluit body, Guid uuid, string x_NLX_Request_Application_Id = null, string x_NLX_Request_User_Id = null, string x_Audit_Toelichting = null);

        Task DeleteAsync(Guid uuid, string x_NLX_Request_Application_Id = null, string x_NLX_Request_User_Id = null, string x_Audit_Toelichting = null);

        Task<Besluit> PartialUpdateAsync(Besluit body, Guid uuid, string x_NLX_Request_Application_Id = null, string x_NLX_Request_User_Id = null, string x_Audit_Toelichting = null);
    }

    public interface IBesluitinformatieobjectController
    {
        Task<ICollection<BesluitInformatieObject>> ListAsync(Uri besluit = null, Uri informatieobject = null);

        Task<BesluitInformatieObject> CreateAsync(BesluitInformatieObject body, string x_NLX_Request_Application_Id = null, string x_NLX_Request_User_Id = null, string x_Audit_Toelichting = null);

        Task<BesluitInformatieObject> ReadAsync(Guid uuid);
    }
}
