namespace Dorneno.Zgw.Base.Models
{
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>Een zaaktype uit de catalogus (ZTC), zoals de ZTC-client het leest.</summary>
    public class ZaakType
    {
        [JsonProperty("url")]
        public Uri Url { get; set; }

        [JsonProperty("identificatie")]
        public string Identificatie { get; set; }

        [JsonProperty("vertrouwelijkheidaanduiding")]
        [JsonConverter(typeof(StringEnumConverter))]
        public Vertrouwelijkheidaanduiding Vertrouwelijkheidaanduiding { get; set; }
    }

    /// <summary>Een informatieobjecttype uit de catalogus (ZTC), zoals de ZTC-client het leest.</summary>
    public class InformatieObjectType
    {
        [JsonProperty("url")]
        public Uri Url { get; set; }

        [JsonProperty("vertrouwelijkheidaanduiding")]
        [JsonConverter(typeof(StringEnumConverter))]
        public Vertrouwelijkheidaanduiding Vertrouwelijkheidaanduiding { get; set; }
    }

    /// <summary>Een zaakobjecttype uit de catalogus (ZTC): its URL, with the rest of the resource kept as the catalogue gives it.</summary>
    public class ZaakObjectType
    {
        [JsonProperty("url")]
        public Uri Url { get; set; }

        [JsonExtensionData]
        public IDictionary<string, Newtonsoft.Json.Linq.JToken> AdditionalProperties { get; set; } = new Dictionary<string, Newtonsoft.Json.Linq.JToken>();
    }

    /// <summary>Een statustype uit de catalogus (ZTC): its URL, with the rest of the resource kept as the catalogue gives it.</summary>
    public class StatusType
    {
        [JsonProperty("url")]
        public Uri Url { get; set; }

        [JsonExtensionData]
        public IDictionary<string, Newtonsoft.Json.Linq.JToken> AdditionalProperties { get; set; } = new Dictionary<string, Newtonsoft.Json.Linq.JToken>();
    }

    /// <summary>Een roltype uit de catalogus (ZTC): its URL, with the rest of the resource kept as the catalogue gives it.</summary>
    public class RolType
    {
        [JsonProperty("url")]
        public Uri Url { get; set; }

        [JsonExtensionData]
        public IDictionary<string, Newtonsoft.Json.Linq.JToken> AdditionalProperties { get; set; } = new Dictionary<string, Newtonsoft.Json.Linq.JToken>();
    }

    /// <summary>Een resultaattype uit de catalogus (ZTC): its URL, with the rest of the resource kept as the catalogue gives it.</summary>
    public class ResultaatType
    {
        [JsonProperty("url")]
        public Uri Url { get; set; }

        [JsonExtensionData]
        public IDictionary<string, Newtonsoft.Json.Linq.JToken> AdditionalProperties { get; set; } = new Dictionary<string, Newtonsoft.Json.Linq.JToken>();
    }

    /// <summary>What a request asks to be allowed: the calling application, the component and scopes, and the resource type with its confidentiality.</summary>
    public class ClaimsAuthorizationModel
    {
        public ClaimsAuthorizationModel()
        {
        }

        public ClaimsAuthorizationModel(string vertrouwelijkheidaanduiding, string typeUrl)
        {
            Vertrouwelijkheidaanduiding = vertrouwelijkheidaanduiding;
            TypeUrl = typeUrl;
        }

        public string ApplicationId { get; set; }

        public string ZgwComponent { get; set; }

        public string[] Claims { get; set; }

        public string Vertrouwelijkheidaanduiding { get; set; }

        public string TypeUrl { get; set; }
    }

    /// <summary>The resource types an application may use for a set of scopes, each with the highest confidentiality it may see.</summary>
    public class AuthorizedTypesModel
    {
        public bool HasAllAuthorizations { get; set; }

        public IDictionary<Uri, Vertrouwelijkheidaanduiding> TypesWithConfidentiality { get; set; } = new Dictionary<Uri, Vertrouwelijkheidaanduiding>();
    }
}
