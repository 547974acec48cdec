namespace Dorneno.Search.ElasticNest
{
    using System.Collections.Generic;
    using Dorneno.Search.ElasticNest.ElasticEntities;
    using Newtonsoft.Json;

    /// <summary>
    /// This entity is used to serialize various properties of an Index
    /// like settings and mappings
    /// </summary>
    public class ElasticIndexProperties
    {
        /// <summary>
        /// The JSON names settings, mappings and aliases must match the index creation body the
        /// cluster expects.
        /// </summary>
        [JsonProperty(PropertyName = "settings")]
        public IndexSettings indexSetting;

        [JsonProperty(PropertyName = "mappings")]
        public IndexMapping IndexMappings;

        [JsonProperty(PropertyName = "aliases")]
        public Aliases MappingEntityAlias;
    }

    /// <summary>
    /// This entity is used to serialize the mapping into its native required format.
    /// </summary>
    public class IndexMapping
    {
        /// <summary>
        /// Keys are field names; each value describes that field's mapping.
        /// </summary>
        [JsonProperty(PropertyName = "properties")]
        public Dictionary<string, MappingPropertyDetails> IndexMappingProperties { get; set; }
    }
}
