/*
 * Serializable description of one field mapping: its type, optional format and analyzers,
 * fielddata flag, and sub-fields. Properties that are null and marked Ignore are left out of the
 * JSON. FieldData has no such setting, so a null is written as "fielddata": null. NestedFields
 * derives from this class, so each sub-field in "fields" carries the same shape.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Dorneno.Search.ElasticNest.ElasticEntities
{
    public class MappingPropertyDetails
    {
        [JsonProperty(PropertyName = "type")] public string PropertyType { get; set; }
        [JsonProperty(PropertyName = "format", NullValueHandling = NullValueHandling.Ignore)] public string PropertyFormat { get; set; }
        [JsonProperty(PropertyName = "analyzer", NullValueHandling = NullValueHandling.Ignore)] public string Analyzer { get; set; }
        [JsonProperty(PropertyName = "fielddata")] public bool? FieldData { get; set; }
        [JsonProperty(PropertyName = "search_analyzer", NullValueHandling = NullValueHandling.Ignore)] public string SearchAnalyzer { get; set; }
        [JsonProperty(PropertyName = "fields", NullValueHandling = NullValueHandling.Ignore)] internal Dictionary<string, NestedFields> NestedFields { get; set; }
    }

    internal class NestedFields : MappingPropertyDetails
    {
    }
}
