/*
 * Message carrying one ReportType for a scheduled report.
 */
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Reports.Dtos;

namespace Dorneno.Kcs.Reports.Messages
{
    public class ScheduledReportMessage : Message
    {
        public ReportType ReportType { get; set; }
    }
}
