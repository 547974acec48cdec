/*
 * Extends an appointment task with location, service and resource ids, a key string and an integer
 * amount. RelatedEntityFqdn still comes from AppointmentDto, so it reads Appointment through this
 * type.
 */
using Dorneno.Kcs.Core.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace Dorneno.Kcs.Tasks.Dtos
{
    [Serializable]
    [Schema(ClassType.Entity)]
    public class SmartCJMAppointmentDto : AppointmentDto
    {
        public string LocationId { get; set; } = null!;
        public string ServiceId { get; set; } = null!;
        public string SecretKey { get; set; } = null!;
        public string ResourceId { get; set; } = null!;
        public int Amount { get; set; }
    }
}
