namespace Dorneno.Zgw.Base.Models
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Http.ModelBinding;
    using Newtonsoft.Json;

    /// <summary>Formaat voor een fout (application/problem+json).</summary>
    public class Fout
    {
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("status")]
        public int Status { get; set; }

        [JsonProperty("detail")]
        public string Detail { get; set; }

        [JsonProperty("instance")]
        public string Instance { get; set; }

        [JsonProperty("invalidParams")]
        public List<FieldValidationError> InvalidParams { get; set; } = new List<FieldValidationError>();
    }

    /// <summary>Formaat voor een validatiefout: de fouten van het model per veld.</summary>
    public class ValidatieFout : Fout
    {
        public ValidatieFout()
        {
        }

        public ValidatieFout(ModelStateDictionary modelState)
        {
            foreach (var entry in modelState.Where(e => e.Value.Errors.Count > 0))
            {
                string name = entry.Key.Contains(".") ? entry.Key.Substring(entry.Key.IndexOf('.') + 1) : entry.Key;
                foreach (var error in entry.Value.Errors)
                {
                    InvalidParams.Add(new FieldValidationError(name, string.IsNullOrEmpty(error.ErrorMessage) ? error.Exception?.Message : error.ErrorMessage, "invalid"));
                }
            }
        }
    }

    /// <summary>Een ongeldige parameter van een verzoek.</summary>
    public class FieldValidationError
    {
        public FieldValidationError()
        {
        }

        public FieldValidationError(string name, string reason, string code)
        {
            Name = name;
            Reason = reason;
            Code = code;
        }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("reason")]
        public string Reason { get; set; }
    }
}
