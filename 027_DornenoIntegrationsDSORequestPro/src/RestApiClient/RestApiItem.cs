/*
 * Plain JSON shapes for the REST API, bound to lowercase names: a config key/value pair, an item
 * with key, links and a field dictionary, and a related-items page whose content array lands in
 * Items.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Dorneno.Integrations.DSO.RequestProcessor.RestApiClient
{
    public class RestApiConfig
    {
        [JsonProperty("key")]
        public string Key;

        /// <summary>
        /// Typed as object, so the deserializer keeps the JSON token's own type (string, number,
        /// nested object) instead of forcing text.
        /// </summary>
        [JsonProperty("value")]
        public object Value { get; set; }
    }

    public class RestApiItem
    {
        [JsonProperty("key")]
        public string Key;

        [JsonProperty("links")]
        public List<Link> Links;

        [JsonProperty("fields")]
        public Dictionary<string, object> Fields { get; set; }
    }

    public class RestApiRelatedItems
    {
        [JsonProperty("count")]
        public int Count { get; set; }

        [JsonProperty("content")]
        public List<RestApiItem> Items { get; set; }

        [JsonProperty("links")]
        public List<Link> Links { get; set; }
    }

    public class Link
    {
        [JsonProperty("rel")]
        public string Rel { get; set; }

        [JsonProperty("href")]
        public string HRef { get; set; }
    }
}
