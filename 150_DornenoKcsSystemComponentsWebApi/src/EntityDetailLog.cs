/*
 * Serializable log detail record holding an object's id, its source, the acting user's id and the
 * object's data as one string, each under a Pascal-cased JSON name.
 */
using Newtonsoft.Json;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.SystemComponents.WebApi.Models
{
    public class EntityDetailLog
    {
        [JsonProperty(PropertyName = "ObjectSource")]
        public string OBJECTSOURCE { get; set; }
        [JsonProperty(PropertyName = "Id")]
        public string ID { get; set; }
        [JsonProperty(PropertyName = "ObjectData")]
        public string OBJECTDATA { get; set; }
        [JsonProperty(PropertyName = "ObjectId")]
        public string OBJECTID { get; set; }
        [JsonProperty(PropertyName = "UserId")]
        public string USERID { get; set; }
    }
}
