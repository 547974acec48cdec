using System;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Reports.Dtos;

namespace Dorneno.Kcs.Reports.Messages
{
    /// <summary>
    /// Asks the report component for a report of one period, kind and selection.
    /// </summary>
    [Serializable, Schema(Dorneno.Kcs.Core.Global.ClassType.Message)]
    public class CreateReportRequest : Message
    {
        public ReportType ReportType { get; set; }
        public ReportValueType ReportValueType { get; set; }
        public DocumentFormat ExportType { get; set; }
        public ClientType Client { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string Location { get; set; }
        public string Department { get; set; }
        public string Role { get; set; }
        public string LocalGroup { get; set; }
        public string UserRole { get; set; }
        public string TaskMailbox { get; set; }
    }
}
