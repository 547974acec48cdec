/*
 * Describes a case type and its progress: current status, whether it can be extended or postponed,
 * its statuses with reach dates, possible results and a version id.
 */
using SydaFen.RestApi.Services.Item;
using System;
using System.Collections.Generic;

namespace SydaFen.RestApi.Model
{
    public class CaseType
    {
        public string Description { get; set; }
        public bool Extensible { get; set; }
        public bool Postponable { get; set; }
        public string CurrentStatus { get; set; }
        public List<CaseTypeStatus> Statuses { get; set; }
        public List<CaseTypeResult> Results { get; set; }
        public string VersionId { get; set; }
    }

    public class CaseTypeStatus
    {
        public string Description { get; set; }
        /// <summary>
        /// Nullable, so a status can carry no reached date.
        /// </summary>
        public DateTime? ReachedOn { get; set; }
        public string HandleAction { get; set; }
        public string RejectionTo { get; set; }
    }

    public class CaseTypeResult
    {
        public string Description { get; set; }
    }
}
