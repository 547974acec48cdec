/*
 * Turns phone call messages into report insert requests for the reports trigger queue.
 * CreateAndSend tests the message type: a TransferCallRequest, a HangupCallRequest or an
 * EndCallEvent each yield a LogReportDataRequest carrying the call Id as Extension and the raw
 * caller id. Other message types send nothing. The send tasks are started without being awaited,
 * so CreateAndSend returns before they finish.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Reports.Dtos;
using Dorneno.Kcs.Reports.Messages;
using Rebus.Bus;
using System;
using System.Threading.Tasks;

namespace Dorneno.Prinolor.Phone
{
	public static class ReportHelper
	{

		internal static void CreateAndSend(IBus bus, Message requestMessage)
		{
			// Passes null for both employee ids.
			CreateAndSend(bus, requestMessage, null, null);
		}

		internal static void CreateAndSend(IBus bus, Message requestMessage, string CallTransferedFromEmpId, string CallTransferedToEmpId)
		{
			Dorneno.Kcs.Phone.Messages.TransferCallRequest request = requestMessage as Dorneno.Kcs.Phone.Messages.TransferCallRequest;
			// The three type checks are separate ifs, not else branches, so each is tried in turn.
			if (request != null)
			{
				CreateAndSendTransferMessage(bus, request, CallTransferedFromEmpId, CallTransferedToEmpId);
			}

			Dorneno.Kcs.Phone.Messages.HangupCallRequest request1 = requestMessage as Dorneno.Kcs.Phone.Messages.HangupCallRequest;
			if (request1 != null)
				CreateAndSendHangupMessage(bus, request1.CallDto);

			Dorneno.Kcs.Phone.Messages.EndCallEvent hangupMsg = requestMessage as Dorneno.Kcs.Phone.Messages.EndCallEvent;
			if (hangupMsg != null)
				CreateAndSendHangupMessage(bus, hangupMsg.CallDto);
		}

		private static async Task CreateAndSendTransferMessage(IBus bus, Dorneno.Kcs.Phone.Messages.TransferCallRequest requestMessage, string CallTransferedFromEmpId, string CallTransferedToEmpId)
		{
			// Send message to ReportTrigger listener without waiting for response.

			LogReportDataRequest report = new LogReportDataRequest()
			{
				EntityDto = new PhoneDto { Extension = requestMessage.CallDto.Id, CallerId = requestMessage.CallDto.CallerId.RawCallerId },
				Action = LogReportAction.Insert 
			};

			await AldevikBus.Send(bus, ComponentQueueName.REPORTS_TRIGGER_LISTENER, report);
		}

		/// <summary>
		/// CallDto and its CallerId must be non-null; otherwise the NullReferenceException faults
		/// the returned task and does not surface in CreateAndSend.
		/// </summary>
		private static async Task CreateAndSendHangupMessage(IBus bus, Kcs.Phone.Dtos.CallDto CallDto)
		{
			LogReportDataRequest report = new LogReportDataRequest()
			{
				EntityDto = new PhoneDto { Extension = CallDto.Id, CallerId = CallDto.CallerId.RawCallerId },
				Action = LogReportAction.Insert 
			};

			await AldevikBus.Send(bus, ComponentQueueName.REPORTS_TRIGGER_LISTENER, report);
		}
	}
}
