using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Teams.Client
{
    #pragma warning disable // Disable all warnings

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class BlobVersionHistory 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("blobVersionId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid BlobVersionId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("transaction", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public Transaction Transaction { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("teamId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid TeamId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("teamName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(260)]
        public string TeamName { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("channelId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(260)]
        public string ChannelId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("channelName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(260)]
        public string ChannelName { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("collectionId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(150)]
        public string CollectionId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("blobId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid BlobId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("blobPath", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Uri BlobPath { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("fileName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(260)]
        public string FileName { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("parentFolderId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(100)]
        public string ParentFolderId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("contentType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(260)]
        public string ContentType { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("size", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int Size { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("blobVersion", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int BlobVersion { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("syncDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? SyncDate { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("downloaded", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? Downloaded { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("createdDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? CreatedDate { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("hasContent", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public bool HasContent { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("blobExternalId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(100)]
        public string BlobExternalId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("teamExternalId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(100)]
        public string TeamExternalId { get; set; }
    
    }
}
