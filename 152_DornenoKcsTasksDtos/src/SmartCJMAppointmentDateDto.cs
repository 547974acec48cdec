/*
 * Pairs an appointment date with a resource id and an integer score. The date is not nullable, so
 * an unset one reads DateTime.MinValue.
 */
using Dorneno.Kcs.Core.Global;
using System;

namespace Dorneno.Kcs.Tasks.Dtos
{
    [Serializable]
    [Schema(ClassType.Entity)]
    public class SmartCJMAppointmentDateDto
    {
        public DateTime AppointmentDate { get; set; }
        public string Resource_Uid { get; set; } = null!;
        public int Scoring { get; set; }
    }
}
