/*
 * Records one contact history entry with numeric type and source codes and optional start and end
 * times; a null date means no time was set.
 */
using Newtonsoft.Json;
using System;

namespace Dorneno.Kcs.SystemComponents.WebApi.Models
{
    public class ContactHistory
    {
        [JsonProperty(PropertyName = "Id")]
        public string ID { get; set; }

        [JsonProperty(PropertyName = "ContactType")]
        public short CONTACTTYPE { get; set; }

        [JsonProperty(PropertyName = "ContactSource")]
        public short CONTACTSOURCE { get; set; }

        [JsonProperty(PropertyName = "StartDate")]
        public DateTime? STARTDATE { get; set; }

        [JsonProperty(PropertyName = "EndDate")]
        public DateTime? ENDDATE { get; set; }
    }
}
