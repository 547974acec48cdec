/*
 * Carries one availability record, served as the OData set AvailabilitiesCollection: identifiers
 * plus agenda and availability data kept as raw JSON strings, which this class stores without
 * parsing.
 */
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Bson;
using System.ComponentModel.DataAnnotations.Schema;

namespace Dorneno.Kcs.SystemComponents.WebApi.Models
{
    public class AvailabilityCollection
    {
        /// <summary>
        /// The Employee-Id
        /// </summary>
        /// 
        [JsonProperty(PropertyName = "Id")]
        public string ID { get; set; }

        /// <summary>
        /// The AgendaItems as JSON
        /// </summary>
        /// 
        [JsonProperty(PropertyName = "AgendaItemsJson")]
        public string AGENDAITEMSJSON { get; set; }

        /// <summary>
        /// The availability of a user as JSON
        /// </summary>
        /// 
        [JsonProperty(PropertyName = "AvailabilityJson")]
        public string AVAILABILITYJSON { get; set; }

       
        /// <summary>
        /// NotMapped tells mapping tools that honour the attribute that this property has no
        /// database column, while JsonProperty still serializes it.
        /// </summary>
        [NotMapped]
        [JsonProperty(PropertyName = "AvailabilityType")]
        public AvailabilityType AVAILABILITYTYPE { get; set; }

        [JsonProperty(PropertyName = "EmployeeAvailabilityId")]
        public string EMPLOYEEAVAILABILITYID { get; set; }

        [JsonProperty(PropertyName = "ObjectSource")]
        public string OBJECTSOURCE { get; set; }
    }
}
