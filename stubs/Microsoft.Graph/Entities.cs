// Stand-in for Microsoft.Graph (the old request-builder client), which is not served here: the mail entities the add-in reads, with the JSON members of the Graph REST answers; members the answer has and the class lacks stay in AdditionalData as JToken.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Microsoft.Graph
{
    public class Entity
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonExtensionData]
        public IDictionary<string, object> AdditionalData { get; set; }
    }

    public class OutlookItem : Entity
    {
        [JsonProperty("createdDateTime")]
        public DateTimeOffset? CreatedDateTime { get; set; }

        [JsonProperty("lastModifiedDateTime")]
        public DateTimeOffset? LastModifiedDateTime { get; set; }
    }

    public class Message : OutlookItem
    {
        [JsonProperty("subject")]
        public string Subject { get; set; }

        [JsonProperty("body")]
        public ItemBody Body { get; set; }

        [JsonProperty("from")]
        public Recipient From { get; set; }

        [JsonProperty("toRecipients")]
        public IEnumerable<Recipient> ToRecipients { get; set; }

        [JsonProperty("ccRecipients")]
        public IEnumerable<Recipient> CcRecipients { get; set; }

        [JsonProperty("bccRecipients")]
        public IEnumerable<Recipient> BccRecipients { get; set; }

        [JsonProperty("sentDateTime")]
        public DateTimeOffset? SentDateTime { get; set; }

        [JsonProperty("receivedDateTime")]
        public DateTimeOffset? ReceivedDateTime { get; set; }

        [JsonProperty("hasAttachments")]
        public bool? HasAttachments { get; set; }

        [JsonProperty("importance")]
        public Importance? Importance { get; set; }

        [JsonProperty("flag")]
        public FollowupFlag Flag { get; set; }

        [JsonProperty("inferenceClassification")]
        public InferenceClassificationType? InferenceClassification { get; set; }

        /// <summary>Not read from a list's answer: the add-in fills it from its own data.</summary>
        [JsonIgnore]
        public IMessageAttachmentsCollectionPage Attachments { get; set; }
    }

    public class Attachment : Entity
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("contentType")]
        public string ContentType { get; set; }

        [JsonProperty("size")]
        public int? Size { get; set; }

        [JsonProperty("isInline")]
        public bool? IsInline { get; set; }

        [JsonProperty("lastModifiedDateTime")]
        public DateTimeOffset? LastModifiedDateTime { get; set; }
    }

    public class FileAttachment : Attachment
    {
        [JsonProperty("contentBytes")]
        public byte[] ContentBytes { get; set; }

        [JsonProperty("contentId")]
        public string ContentId { get; set; }
    }

    public class ItemBody
    {
        [JsonProperty("contentType")]
        public BodyType? ContentType { get; set; }

        [JsonProperty("content")]
        public string Content { get; set; }
    }

    public class Recipient
    {
        [JsonProperty("emailAddress")]
        public EmailAddress EmailAddress { get; set; }
    }

    public class EmailAddress
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("address")]
        public string Address { get; set; }
    }

    public class FollowupFlag
    {
        [JsonProperty("flagStatus")]
        public string FlagStatus { get; set; }
    }

    [JsonConverter(typeof(StringEnumConverter), true)]
    public enum BodyType { Text, Html }

    [JsonConverter(typeof(StringEnumConverter), true)]
    public enum Importance { Low, Normal, High }

    [JsonConverter(typeof(StringEnumConverter), true)]
    public enum InferenceClassificationType { Focused, Other }
}
