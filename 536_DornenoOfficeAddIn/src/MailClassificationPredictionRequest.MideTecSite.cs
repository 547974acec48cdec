using Newtonsoft.Json;

namespace Dorneno.Office.AddIn
{
    /// <summary>What the mail classifier is asked about: the add-in's metadata of one mail and the case type it may be
    /// narrowed to. Written from the MideTec site's JoinNow start (through 012's MailClassificationService).</summary>
    public partial class MailClassificationPredictionRequest
    {
        /// <summary>The mail's metadata as the add-in sends it (a JSON object: subject, addresses, body text...).</summary>
        [JsonIgnore]
        public string ItemMetadataJson { get; set; }

        /// <summary>The case type the prediction is asked for; empty for any.</summary>
        public string CaseType { get; set; }

        /// <summary>The request as the classifier receives it: {"metadata": {...}, "casetype": "..."}.</summary>
        public string ToJson()
        {
            return "{\"metadata\":" + (string.IsNullOrEmpty(ItemMetadataJson) ? "{}" : ItemMetadataJson) + ",\"casetype\":" + JsonConvert.ToString(CaseType ?? string.Empty) + "}";
        }
    }
}
