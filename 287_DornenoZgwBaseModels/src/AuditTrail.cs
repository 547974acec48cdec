namespace Dorneno.Zgw.Base.Models
{
    using System;
    using Newtonsoft.Json;

    /// <summary>Een audit trail-regel: één verzoek op een resource van een ZGW-component.</summary>
    public class AuditTrail
    {
        [JsonProperty("uuid")]
        public Guid Uuid { get; set; }

        [JsonProperty("bron")]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public AuditTrailBron Bron { get; set; }

        [JsonProperty("applicatieId")]
        public string ApplicatieId { get; set; }

        [JsonProperty("applicatieWeergave")]
        public string ApplicatieWeergave { get; set; }

        [JsonProperty("gebruikersId")]
        public string GebruikersId { get; set; }

        [JsonProperty("gebruikersWeergave")]
        public string GebruikersWeergave { get; set; }

        [JsonProperty("actie")]
        public string Actie { get; set; }

        [JsonProperty("actieWeergave")]
        public string ActieWeergave { get; set; }

        [JsonProperty("resultaat")]
        public int Resultaat { get; set; }

        [JsonProperty("hoofdObject")]
        public Uri HoofdObject { get; set; }

        [JsonProperty("resource")]
        public string Resource { get; set; }

        [JsonProperty("resourceUrl")]
        public Uri ResourceUrl { get; set; }

        [JsonProperty("toelichting")]
        public string Toelichting { get; set; }

        [JsonProperty("resourceWeergave")]
        public string ResourceWeergave { get; set; }

        [JsonProperty("aanmaakdatum")]
        public DateTimeOffset Aanmaakdatum { get; set; }

        [JsonProperty("wijzigingen")]
        public Wijzigingen Wijzigingen { get; set; } = new Wijzigingen();
    }

    /// <summary>De resource voor en na de wijziging.</summary>
    public class Wijzigingen
    {
        [JsonProperty("oud")]
        public object Oud { get; set; }

        [JsonProperty("nieuw")]
        public object Nieuw { get; set; }
    }
}
