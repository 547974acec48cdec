/*
 * Represents a keyword-to-entity item, served as the OData set CacheKeywordPopularItem:
 * auto-properties plus one enum view over a stored short.
 */
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using System;

namespace Dorneno.Kcs.SystemComponents.WebApi.Models
{
    public class CacheKeywordPopularItemT
    {
        [JsonProperty(PropertyName = "Id")]
        public string ID { get; set; }

        [JsonProperty(PropertyName = "Keyword")]
        public string KEYWORD { get; set; }

        [JsonProperty(PropertyName = "EntityId")]
        public string ENTITYID { get; set; }

        [JsonProperty(PropertyName = "EntitySource")]
        public string ENTITYSOURCE { get; set; }

        [JsonProperty(PropertyName = "DisplayName")]
        public string DISPLAYNAME { get; set; }

        /// <summary>
        /// CONTENTTYPE keeps no state of its own: it casts CONTENTTYPEINTEGER to EntityFqdn on read
        /// and back to short on write, so both always agree and both appear in JSON. A number with
        /// no named EntityFqdn member still comes back as that raw value, since enum casts do not
        /// validate.
        /// </summary>
        [JsonProperty(PropertyName = "ContentType")]
        public EntityFqdn CONTENTTYPE
        {
            get { return (EntityFqdn)this.CONTENTTYPEINTEGER; }
            set { this.CONTENTTYPEINTEGER = (short)value; }
        }

        [JsonProperty(PropertyName = "CreatedBy")]
        public string CREATEDBY { get; set; }

        [JsonProperty(PropertyName = "CreatedDate")]
        public DateTime CREATEDDATE { get; set; }

        /// <summary>
        /// COUNT is nullable, so a missing count stays null rather than becoming zero.
        /// </summary>
        [JsonProperty(PropertyName = "Count")]
        public short? COUNT { get; set; }

        [JsonProperty(PropertyName = "ContentTypeInteger")]
        public short CONTENTTYPEINTEGER { get; set; }
    }
}
