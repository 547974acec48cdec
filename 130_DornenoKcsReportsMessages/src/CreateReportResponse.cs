/*
 * Carries the result of creating a report as a Message: the DownloadTicketId and FileNameOnServer
 * strings plus the ReportValueType of the data.
 */
using System;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Reports.Dtos;

namespace Dorneno.Kcs.Reports.Messages
{
    [Serializable, Schema(Dorneno.Kcs.Core.Global.ClassType.Internal)]
    public class CreateReportResponse : Message
    {
        public string DownloadTicketId { get; set; }

        public string FileNameOnServer { get; set; }

        public ReportValueType ReportDataType { get; set; }
    }
}
