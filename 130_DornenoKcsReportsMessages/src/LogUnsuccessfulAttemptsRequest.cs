/*
 * Message batching UnsuccessfulAttemptsDto items in one list that stays null until assigned, so
 * readers must handle both null and empty lists.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Reports.Dtos;
using System;
using System.Collections.Generic;

namespace Dorneno.Kcs.Reports.Messages
{
    [Serializable, Schema(ClassType.Internal)]
    public class LogUnsuccessfulAttemptsRequest : Message
    {
        public IList<UnsuccessfulAttemptsDto> UnsuccessfulAttemptsDtoList { get; set; }
    }
}
