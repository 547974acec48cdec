using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Teams.Client
{
    #pragma warning disable // Disable all warnings

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Channel 
    {
        [Newtonsoft.Json.JsonPropertyAttribute("channelId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(150)]
        public string ChannelId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("teamId", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
        public System.Guid TeamId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("channelName", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(350)]
        public string ChannelName { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("blobs", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<Blob> Blobs { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("deletedDate", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.DateTimeOffset? DeletedDate { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("collectionId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string CollectionId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("externalId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(100)]
        public string ExternalId { get; set; }
    }
}
