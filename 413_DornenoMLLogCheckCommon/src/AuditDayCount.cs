/*
 * Holds, for one user key, audit type, date and hour, a count of events together with an average
 * and a threshold value.
 */
using System;

namespace Dorneno.ML.LogCheck.Common
{
    public class AuditDayCount
    {
        public DateTime AuditDate { get; set; }
        public int HourOfDay { get; set; }
        public string UserKey { get; set; }
        public string AuditType { get; set; }
        public int AvgDay { get; set; }
        public int ThresholdDay { get; set; }
        public int CountDay { get; set; }
        
    }
}
