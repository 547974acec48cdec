using System;
using System.Collections.Generic;
using Dorneno.Zgw.Base.Models;
using Newtonsoft.Json;

namespace Dorneno.Zgw.Base.Clients
{
    /// <summary>
    /// The authorization component's answer to IAcClient.GetClaimsForApplicatieAsync: the application (applicatie) of a client
    /// with the authorizations granted to it.
    /// </summary>
    public class Response
    {
        [JsonProperty("url")]
        public string Url { get; set; }

        [JsonProperty("clientIds")]
        public IList<string> ClientIds { get; set; } = new List<string>();

        [JsonProperty("label")]
        public string Label { get; set; }

        /// <summary>The application may do everything.</summary>
        [JsonProperty("heeftAlleAutorisaties")]
        public bool HeeftAlleAutorisaties { get; set; }

        [JsonProperty("autorisaties")]
        public IList<Autorisatie> Autorisaties { get; set; } = new List<Autorisatie>();
    }

    /// <summary>One authorization: the scopes granted on a component, for one case, document or decision type up to a confidentiality.</summary>
    public class Autorisatie
    {
        /// <summary>The component's code: zrc, drc, brc...</summary>
        [JsonProperty("component")]
        public string Component { get; set; }

        [JsonProperty("scopes")]
        public IList<string> Scopes { get; set; } = new List<string>();

        [JsonProperty("zaaktype")]
        public string Zaaktype { get; set; }

        [JsonProperty("informatieobjecttype")]
        public string Informatieobjecttype { get; set; }

        [JsonProperty("besluittype")]
        public string Besluittype { get; set; }

        [JsonProperty("maxVertrouwelijkheidaanduiding")]
        public Vertrouwelijkheidaanduiding? MaxVertrouwelijkheidaanduiding { get; set; }

        /// <summary>The type the authorization is for, whichever kind it is.</summary>
        [JsonIgnore]
        public string TypeUrl
        {
            get { return Zaaktype ?? Informatieobjecttype ?? Besluittype; }
        }
    }
}
