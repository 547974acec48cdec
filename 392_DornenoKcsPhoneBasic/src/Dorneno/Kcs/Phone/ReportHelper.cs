/*
 * Turns phone request and event messages into report log entries and sends them to the reports
 * trigger queue. The message's type picks the builder, and each builder sends an Insert request
 * holding the call's extension and raw caller id.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Phone.Messages;
using Dorneno.Kcs.Reports.Dtos;
using Dorneno.Kcs.Reports.Messages;
using log4net;
using Rebus.Bus;
using System;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Phone
{
    public static class ReportHelper
    {
        internal static void CreateAndSend(IBus bus, Message requestMessage)
        {
            ReportHelper.CreateAndSend(bus, requestMessage, null, null);
        }

        /// <summary>
        /// Each type check runs independently, and a message of any other type sends nothing. The
        /// send tasks are not awaited, so this returns before sending finishes.
        /// </summary>
        internal static void CreateAndSend(IBus bus, Message requestMessage, string CallTransferedFromEmpId, string CallTransferedToEmpId)
        {
            if (requestMessage is TransferCallRequest transferMsg)
            {
                CreateAndSendTransferMessage(bus, transferMsg, CallTransferedFromEmpId, CallTransferedToEmpId);
            }
            if (requestMessage is HangupCallRequest hangupMsg)
            {
                CreateAndSendHangupMessage(bus, hangupMsg.CallDto);
            }
            if (requestMessage is EndCallEvent endCallMsg)
            {
                CreateAndSendHangupMessage(bus, endCallMsg.CallDto);
            }
        }

        /// <summary>
        /// Extension comes from the call Id and CallerId from RawCallerId, which is the value
        /// before any placeholder replacement.
        /// </summary>
        private static async Task CreateAndSendTransferMessage(IBus bus, TransferCallRequest requestMessage, string CallTransferedFromEmpId, string CallTransferedToEmpId)
        {
            LogReportDataRequest logReportDataRequest = new LogReportDataRequest()
            {
                EntityDto = new PhoneDto()
                {
                    Extension = requestMessage.CallDto.Id,
                    CallerId = requestMessage.CallDto.CallerId.RawCallerId
                },                
                Action = LogReportAction.Insert
            };

            await AldevikBus.Send(bus, ComponentQueueName.REPORTS_TRIGGER_LISTENER, logReportDataRequest);
        }


        /// <summary>
        /// Shared by hangup requests and end-call events, which produce identical report entries.
        /// </summary>
        private static async Task CreateAndSendHangupMessage(IBus bus, Dtos.CallDto CallDto)
        {
            LogReportDataRequest logReportDataRequest = new LogReportDataRequest()
            {
                EntityDto = new PhoneDto()
                {
                    Extension = CallDto.Id,
                    CallerId = CallDto.CallerId.RawCallerId
                },
                Action = LogReportAction.Insert
            };

            await AldevikBus.Send(bus, ComponentQueueName.REPORTS_TRIGGER_LISTENER, logReportDataRequest);
        }
    }
}
