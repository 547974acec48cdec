/*
 * Main log entry for an action on an object, linked to an EntityDetailLog both by the
 * ENTITYDETAILLOGID string and by the nested EntityDetailLog object.
 */
using System;
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;

namespace Dorneno.Kcs.SystemComponents.WebApi.Models
{
    public class MainEntityLog
    {
        [JsonProperty(PropertyName = "Id")]
        public string ID { get; set; }
        [JsonProperty(PropertyName = "DepartmentId")]
        public string DEPARTMENTID { get; set; }
        /// <summary>
        /// No JsonProperty attribute, so the nested detail is written under the name
        /// "EntityDetailLog".
        /// </summary>
        public EntityDetailLog EntityDetailLog { get; set; }
        [JsonProperty(PropertyName = "EntityDetailLogId")]
        public string ENTITYDETAILLOGID { get; set; }
        [JsonProperty(PropertyName = "ObjectId")]
        public string OBJECTID { get; set; }
        [JsonProperty(PropertyName = "ObjectType")]
        public string OBJECTTYPE { get; set; }
        [JsonProperty(PropertyName = "OnDateTime")]
        public DateTime? ONDATETIME { get; set; }
        [JsonProperty(PropertyName = "UserId")]
        public string USERID { get; set; }
        /// <summary>
        /// Json.NET writes this enum as its number unless a string converter is configured
        /// elsewhere.
        /// </summary>
        [JsonProperty(PropertyName = "UserType")]
        public LogOnTypeOption USERTYPE { get; set; }
        [JsonProperty(PropertyName = "Weight")]
        public short WEIGHT { get; set; }
    }
}
