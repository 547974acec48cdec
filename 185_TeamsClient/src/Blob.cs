using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Teams.Client
{
    #pragma warning disable // Disable all warnings

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Blob 
    {
        public static string ToItemKey(Guid value)
        {
            return !value.Equals(Guid.Empty) ? value.ToString("N").ToUpper() : null;
        }
    
        public string ItemKey => Blob.ToItemKey(BlobId);

        [Newtonsoft.Json.JsonPropertyAttribute("blobId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid BlobId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("channelId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(150)]
        public string ChannelId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("collectionId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(150)]
        public string CollectionId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("userId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid UserId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("parentFolderId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(100)]
        public string ParentFolderId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("userName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(200)]
        public string UserName { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("blobPath", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Uri BlobPath { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("fileName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(260)]
        public string FileName { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("contentType", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(260)]
        public string ContentType { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("size", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int Size { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("version", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public int Version { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("lastSyncDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? LastSyncDate { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("createdDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? CreatedDate { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("modifiedDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? ModifiedDate { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("deletedDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? DeletedDate { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("externalId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(100)]
        public string ExternalId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("blobVersionHistory", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<BlobVersionHistory> BlobVersionHistory { get; set; }
    
    }
}
