/*
 * Builds report log messages for phone calls and sends them to the reports trigger listener queue.
 * The entry point picks a builder by the runtime type of the request: transfer requests, hangup
 * requests and end-call events each become a LogReportDataRequest carrying the call's id as
 * extension and its raw caller id. Messages of other types send nothing.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Phone.Dtos;
using Dorneno.Kcs.Phone.Messages;
using Dorneno.Kcs.Reports.Dtos;
using Dorneno.Kcs.Reports.Messages;
using Rebus.Bus;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Phone
{
   
    public static class ReportHelper
    {
        internal static void CreateAndSend(IBus bus, Message requestMessage)
        {
            CreateAndSend(bus, requestMessage, null, null);
        }

        /// <summary>
        /// The three type checks are independent; the builders return tasks that are not awaited
        /// here, so this method returns without waiting for the send to finish.
        /// </summary>
        internal static void CreateAndSend(IBus bus, Message requestMessage, string CallTransferedFromEmpId, string CallTransferedToEmpId)
        {

            if (requestMessage is TransferCallRequest)
            {
                CreateAndSendTransferMessage(bus, requestMessage as TransferCallRequest, CallTransferedFromEmpId, CallTransferedToEmpId);
            }
            if (requestMessage is HangupCallRequest)
            {
                CreateAndSendHangupMessage(bus, (requestMessage as HangupCallRequest).CallDto);
            }
            if (requestMessage is EndCallEvent)
            {
                CreateAndSendHangupMessage(bus, (requestMessage as EndCallEvent).CallDto);
            }

        }

        private static async Task CreateAndSendTransferMessage(IBus bus, TransferCallRequest requestMessage, string CallTransferedFromEmpId, string CallTransferedToEmpId)
        {
            LogReportDataRequest reportMsgReq = new LogReportDataRequest
            {
                EntityDto = new PhoneDto
                {
                    Extension = requestMessage.CallDto.Id,
                    CallerId = requestMessage.CallDto.CallerId.RawCallerId
                },
                Action = LogReportAction.StartCall,
            };
            await AldevikBus.Send(bus, ComponentQueueName.REPORTS_TRIGGER_LISTENER, reportMsgReq);
        }

        /// <summary>
        /// Shared by hangup requests and end-call events, which both carry a CallDto; building the
        /// message throws if it or its CallerId is null.
        /// </summary>
        private static async Task CreateAndSendHangupMessage(IBus bus, CallDto CallDto)
        {
            LogReportDataRequest reportMsgReq = new LogReportDataRequest
            {
                EntityDto = new PhoneDto
                {
                    Extension = CallDto.Id,
                    CallerId = CallDto.CallerId.RawCallerId
                },
                Action = LogReportAction.StartCall,
            };
            await AldevikBus.Send(bus, ComponentQueueName.REPORTS_TRIGGER_LISTENER, reportMsgReq);
        }
    }
}
