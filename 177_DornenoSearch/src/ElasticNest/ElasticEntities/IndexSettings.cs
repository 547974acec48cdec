/*
 * Serializable index settings: shard and replica counts, the analysis block, and max_ngram_diff.
 * That last value must cover the widest min/max gram gap in Filter.
 */
using Newtonsoft.Json;

namespace Dorneno.Search.ElasticNest.ElasticEntities
{
    public class IndexSettings
    {
        [JsonProperty(PropertyName = "number_of_shards")] public int NumberOfShards { get; set; }
        [JsonProperty(PropertyName = "number_of_replicas")] public int NumberOfReplicas { get; set; }
        [JsonProperty(PropertyName = "analysis")] public Analysis Analysis { get; set; }
        [JsonProperty(PropertyName = "max_ngram_diff")] public int MaxNGramDifference { get; set; }
    }
}
