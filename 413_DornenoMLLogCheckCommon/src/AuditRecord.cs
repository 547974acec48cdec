/*
 * One audit log entry; LongTermDataCollector buckets these by UserKey, AuditType and the hour of
 * AuditDate.
 */
using System;

namespace Dorneno.ML.LogCheck.Common
{
    public class AuditRecord
    {
        public DateTime AuditDate { get; set; }
        public string AuditType { get; set; }
        public string UserName { get; set; }
        public string UserKey { get; set; }
        public string AuditContent { get; set; }
    }
}
