/*
 * Pairs an id with a privilege data string, both serialized under Pascal-cased JSON names.
 */
using Newtonsoft.Json;

namespace Dorneno.Kcs.SystemComponents.WebApi.Models
{
    public class UserPrivilegeData
    {
        [JsonProperty(PropertyName = "Id")]
        public string ID { get; set; }
        [JsonProperty(PropertyName = "PrivilegeData")]
        public string PRIVILEGEDATA { get; set; }
    }
}
