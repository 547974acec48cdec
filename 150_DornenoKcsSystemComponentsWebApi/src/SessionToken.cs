/*
 * Serializable session token record with its owner's id, logon name and email address, a disabled
 * flag, a last-changed time and an expiry time.
 */
using System;
using Newtonsoft.Json;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.SystemComponents.WebApi.Models
{
    public class SessionToken
    {
        [JsonProperty(PropertyName = "Id")]
        public string ID { get; set; }
        [JsonProperty(PropertyName = "LastChangedDate")]
        public DateTime? LASTCHANGEDDATE { get; set; }
        [JsonProperty(PropertyName = "Disabled")]
        public bool DISABLED { get; set; }
        [JsonProperty(PropertyName = "ObjectSource")]
        public string OBJECTSOURCE { get; set; }
        /// <summary>
        /// Not nullable, unlike LASTCHANGEDDATE, so an unset value is DateTime.MinValue rather than
        /// null.
        /// </summary>
        [JsonProperty(PropertyName = "Expires")]
        public DateTime EXPIRES { get; set; }
        [JsonProperty(PropertyName = "UserId")]
        public string USERID { get; set; }
        [JsonProperty(PropertyName = "LogonName")]
        public string LOGONNAME { get; set; }
        [JsonProperty(PropertyName = "EmailAddress")]
        public string EMAILADDRESS { get; set; }
    }
}
