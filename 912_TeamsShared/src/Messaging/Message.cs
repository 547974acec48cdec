using System;
using Newtonsoft.Json;

namespace Teams.Shared.Messaging
{
    /// <summary>
    /// What the Teams app service posts on a tenant's queue when files were added or changed in a team's channels: the
    /// transaction that holds them (its blobs can then be downloaded), or, with an error message, what went wrong.
    /// </summary>
    public class Message
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("transactionId")]
        public Guid TransactionId { get; set; }

        [JsonProperty("errorMessage")]
        public string ErrorMessage { get; set; }
    }
}
