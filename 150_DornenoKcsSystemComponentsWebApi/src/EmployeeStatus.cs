/*
 * Describes an employee's current status and channel with their change times, plus login and
 * logout times.
 */
using Newtonsoft.Json;
using System;

namespace Dorneno.Kcs.SystemComponents.WebApi.Models
{
    public class EmployeeStatus
    {
        [JsonProperty(PropertyName = "EmployeeStatusId")]
        public string EMPLOYEESTATUSID { get; set; }

        [JsonProperty(PropertyName = "EmployeeId")]
        public string EMPLOYEEID { get; set; }

        /// <summary>
        /// CurrentStatus holds a numeric code and CurrentStatusText a separate text; nothing here
        /// keeps the two in step.
        /// </summary>
        [JsonProperty(PropertyName = "CurrentStatus")]
        public short CURRENTSTATUS { get; set; }

        [JsonProperty(PropertyName = "CurrentStatusText")]
        public string CURRENTSTATUSTEXT { get; set; }

        [JsonProperty(PropertyName = "StatusChangeTime")]
        public DateTime STATUSCHANGETIME { get; set; }

        [JsonProperty(PropertyName = "Channels")]
        public string CHANNELS { get; set; }

        [JsonProperty(PropertyName = "CurrentChannel")]
        public string CURRENTCHANNEL { get; set; }

        [JsonProperty(PropertyName = "ChannelChangeTime")]
        public DateTime CHANNELCHANGETIME { get; set; }

        /// <summary>
        /// LoggedInTime is non-nullable, so a value missing from JSON leaves DateTime.MinValue,
        /// while LoggedOutTime is nullable and stays null when absent.
        /// </summary>
        [JsonProperty(PropertyName = "LoggedInTime")]
        public DateTime LOGGEDINTIME { get; set; }

        [JsonProperty(PropertyName = "LoggedOutTime")]
        public DateTime? LOGGEDOUTTIME { get; set; }
    }
}
