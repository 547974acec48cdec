/*
 * Message carrying an entity as BaseDto, so any derived DTO fits, and the LogReportAction to log;
 * Action starts as Insert, value 0.
 */
using System;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Reports.Dtos;

namespace Dorneno.Kcs.Reports.Messages
{
    [Serializable, Schema(Dorneno.Kcs.Core.Global.ClassType.Internal), NoTransaction, NoAuthenticationRequired]
    public class LogReportDataRequest : Message
    {
        public BaseDto EntityDto { get; set; }

        public LogReportAction Action { get; set; } = LogReportAction.Insert;
    }
}
