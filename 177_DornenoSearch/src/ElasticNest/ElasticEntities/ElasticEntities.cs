/*
 * Data shapes for Elasticsearch index mappings, and a numeric code for each of two kinds of
 * indexed document.
 */
using Nest;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Dorneno.Search.ElasticNest.ElasticEntities
{
    public class IndexMappingEntity
    {
        /// <summary>
        /// Written as _parent only when set; a null Parent is left out of the JSON.
        /// </summary>
        [JsonProperty(PropertyName = "_parent", NullValueHandling = NullValueHandling.Ignore)]
        public MappingPropertyDetails Parent { get; set; }

        [JsonProperty(PropertyName = "properties")]
        public Dictionary<string, MappingPropertyDetails> IndexMappingProperties { get; set; }        
    }
}
namespace Dorneno.Search.ElasticNest
{
    public enum ElasticIndexTypes
    {
        Item = 1,
        WfLinkInstance = 2,
    }

}
