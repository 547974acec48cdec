using System;
using Newtonsoft.Json;

namespace Anonymizer.Shared.Messaging
{
    /// <summary>
    /// What the anonymizer service posts on a tenant's queue when it is done with a document of a committed transaction:
    /// the anonymized copy can then be downloaded, or, with an error message, the service could not anonymize it.
    /// </summary>
    public class Message
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("transactionId")]
        public Guid TransactionId { get; set; }

        [JsonProperty("documentId")]
        public Guid DocumentId { get; set; }

        [JsonProperty("errorMessage")]
        public string ErrorMessage { get; set; }
    }
}
