using Dorneno.Prinolor.Core.Global;
using Dorneno.Prinolor.Core.Messages;
using Dorneno.Prinolor.Reports.Dtos;
using Dorneno.Prinolor.Reports.Messages;
using Rebus.Bus;
using System;
using System.Threading.Tasks;

namespace Dorneno.Prinolor.Phone
{
	public static class ReportHelper
	{

		/// <summary>
		/// Overload with no transfer participants.
		/// </summary>
		internal static void CreateAndSend(IBus bus, Message requestMessage)
		{
			CreateAndSend(bus, requestMessage, null, null);
		}

		/// <summary>
		/// Sends a report only for transfer, hangup and end-call messages; any other message type
		/// sends nothing.
		/// </summary>
		internal static void CreateAndSend(IBus bus, Message requestMessage, string CallTransferedFromEmpId, string CallTransferedToEmpId)
		{
			Dorneno.Prinolor.Phone.Messages.TransferCallRequest request = requestMessage as Dorneno.Prinolor.Phone.Messages.TransferCallRequest;
			if (request != null)
			{
				// The returned task is not awaited, so the send runs in the background and its
				// errors do not reach the caller.
				CreateAndSendTransferMessage(bus, request, CallTransferedFromEmpId, CallTransferedToEmpId);
			}

			Dorneno.Prinolor.Phone.Messages.HangupCallRequest request1 = requestMessage as Dorneno.Prinolor.Phone.Messages.HangupCallRequest;
			if (request1 != null)
				CreateAndSendHangupMessage(bus, request1.CallDto);

			Dorneno.Prinolor.Phone.Messages.EndCallEvent hangupMsg = requestMessage as Dorneno.Prinolor.Phone.Messages.EndCallEvent;
			if (hangupMsg != null)
				CreateAndSendHangupMessage(bus, hangupMsg.CallDto);
		}

		private static async Task CreateAndSendTransferMessage(IBus bus, Dorneno.Prinolor.Phone.Messages.TransferCallRequest requestMessage, string CallTransferedFromEmpId, string CallTransferedToEmpId)
		{
			// Send message to ReportTrigger listener without waiting for response.

			LogReportDataRequest report = new LogReportDataRequest()
			{
				EntityDto = new PhoneDto { Extension = requestMessage.CallDto.Id, CallerId = requestMessage.CallDto.CallerId.RawCallerId },
				Action = LogReportAction.PhoneCall 
			};

			// Sent to the report trigger listener queue; no reply is expected.
			await AldevikBus.Send(bus, ComponentQueueName.REPORTS_TRIGGER_LISTENER, report);
		}

		/// <summary>
		/// Used for both hangup requests and end-call events.
		/// </summary>
		private static async Task CreateAndSendHangupMessage(IBus bus, Dtos.CallDto CallDto)
		{
			LogReportDataRequest report = new LogReportDataRequest()
			{
				EntityDto = new PhoneDto { Extension = CallDto.Id, CallerId = CallDto.CallerId.RawCallerId },
				Action = LogReportAction.PhoneCall 
			};

			await AldevikBus.Send(bus, ComponentQueueName.REPORTS_TRIGGER_LISTENER, report);
		}
	}
}
