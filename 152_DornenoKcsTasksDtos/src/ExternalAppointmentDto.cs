/*
 * Carries one appointment record keyed by ExternalAppointmentId and tied to a PersonId and a
 * ReferenceId, with its creator and an optional creation time.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using System;
using System.Xml.Serialization;

namespace Dorneno.Kcs.Tasks.Dtos
{
    [Serializable]
    [Schema(ClassType.Entity)]
    public class ExternalAppointmentDto : BaseDto
    {
        public string ExternalAppointmentId { get; set; } = null!;
        public string PersonId { get; set; } = null!;
        public string ReferenceId { get; set; } = null!;
        public string CreatedBy { get; set; } = null!;
        public DateTime? CreatedDate { get; set; }
    }
}
