/*
 * Relays phone-system bus messages to the web hub and records call activity in the reports. Rebus
 * delivers each listed response or event to the matching Handle method. All but one handler pass
 * the message to a KcsHub client method obtained through HubHelper; the TokenFailedResponse
 * handler makes that call without the message. Call-related handlers then write a report entry,
 * but only when the message carries a call object. The load-balance update touches no hub and only
 * replaces the static LoadBalanceManager configuration.
 */
using System;
using System.Linq;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Web;
using Dorneno.Kcs.Phone.Messages;
using Dorneno.Kcs.Reports.Dtos;
using Rebus.Handlers;
using Dorneno.Kcs.Reports.Messages;

namespace Dorneno.Kcs.Phone.Web
{
	/// <summary>
	/// Rebus routes each message to the Handle overload for its type, so a new message type needs
	/// both an interface entry here and a matching Handle method.
	/// </summary>
	public class HubHandler : 
		IHandleMessages<CancelCallResponse>,
		IHandleMessages<HangupCallResponse>,
		IHandleMessages<HoldCallResponse>,
		IHandleMessages<PickupCallResponse>,
		IHandleMessages<PlaceCallResponse>,
		IHandleMessages<RegisterPeerResponse>,
		IHandleMessages<TransferCallResponse>,
		IHandleMessages<UnholdCallResponse>,
		IHandleMessages<UnregisterPeerResponse>,
		IHandleMessages<CallStatusChangedEvent>,
		IHandleMessages<EndCallEvent>,
		IHandleMessages<NewCallEvent>,
		IHandleMessages<RecallEvent>,
		IHandleMessages<UpdatePhoneStatusResponse>,
		IHandleMessages<FetchPhoneStatusResponse>,
		IHandleMessages<LoadBalanceConfigurationUpdated>,
		IHandleMessages<TransferSessionEvent>,
		IHandleMessages<TokenFailedResponse>,
		IHandleMessages<FetchStatisticResponse>,
		IHandleMessages<LinkPhoneNumberResponse>
	{
		public async System.Threading.Tasks.Task Handle(CancelCallResponse message)
		{
			await HubHelper.GetClient<KcsHub>().cancelCallResponse(message);
		}

		public async System.Threading.Tasks.Task Handle(HangupCallResponse message)
		{
			// The hub call is awaited before reporting, so if it throws, the report entry for this
			// hangup is never written.
			await HubHelper.GetClient<KcsHub>().hangupCallResponse(message);

			// Hangup responses may carry no call, in which case only the hub is notified.
			if (message.CallDto != null)
			{
				ReportHelper.LogPhoneActivity(message.CallDto.CallId, "", CallStatusEnum.Hangup);
			}
		}

		public async System.Threading.Tasks.Task Handle(HoldCallResponse message)
		{
			await HubHelper.GetClient<KcsHub>().holdCallResponse(message);

			if (message.CallDto != null)
			{
				ReportHelper.LogPhoneActivity(message.CallDto.CallId, "", CallStatusEnum.Hold);
			}
		}

		public async System.Threading.Tasks.Task Handle(PickupCallResponse message)
		{
			await HubHelper.GetClient<KcsHub>().pickupCallResponse(message);

			if (message.CallDto != null)
			{
				// A pickup is recorded as a new incoming call tagged with the handler that
				// answered it, whereas NewCallEvent records the same kind of call with no handler.
				ReportHelper.LogNewPhoneCall(message.CallDto, Reports.Dtos.CallType.Incoming, message.CallDto.HandlerId);
			}
		}

		public async System.Threading.Tasks.Task Handle(PlaceCallResponse message)
		{
			await HubHelper.GetClient<KcsHub>().placeCallResponse(message);

			// Placed calls report from ResultCall rather than CallDto; a null result means nothing
			// is logged.
			if (message.ResultCall != null)
			{
				ReportHelper.LogNewPhoneCall(message.ResultCall, Reports.Dtos.CallType.Outbound, message.ResultCall.HandlerId);
			}
		}
		
		public async System.Threading.Tasks.Task Handle(RegisterPeerResponse message)
		{
			await HubHelper.GetClient<KcsHub>().registerPeerResponse(message);
		}

		public async System.Threading.Tasks.Task Handle(TransferCallResponse message)
		{
			await HubHelper.GetClient<KcsHub>().transferCallResponse(message);
		}

		public async System.Threading.Tasks.Task Handle(UnholdCallResponse message)
		{
			await HubHelper.GetClient<KcsHub>().unholdCallResponse(message);

			if (message.CallDto != null)
			{
				// Resuming from hold is recorded as the Speaking status, not as a separate unhold
				// state.
				ReportHelper.LogPhoneActivity(message.CallDto.CallId, "", CallStatusEnum.Speaking);
			}
		}

		public async System.Threading.Tasks.Task Handle(UnregisterPeerResponse message)
		{
			await HubHelper.GetClient<KcsHub>().unregisterPeerCallResponse(message);
		}

		public async System.Threading.Tasks.Task Handle(CallStatusChangedEvent message)
		{
			await HubHelper.GetClient<KcsHub>().callStatusChangedEvent(message);

			if (message.CallDto != null)
			{
				// The call's own status is converted to CallStatusEnum, so the logged activity
				// matches whatever state the event reports; an explicit enum cast does not check
				// that the value is a defined member.
				ReportHelper.LogPhoneActivity(message.CallDto.CallId, "", (CallStatusEnum)message.CallDto.Status);
			}
		}

		public async System.Threading.Tasks.Task Handle(EndCallEvent message)
		{
			await HubHelper.GetClient<KcsHub>().endCallEvent(message);

			if (message.CallDto != null)
			{
				ReportHelper.LogPhoneActivity(message.CallDto.CallId, "", CallStatusEnum.Hangup);
			}
		}

		public async System.Threading.Tasks.Task Handle(NewCallEvent message)
		{
			// Numbers are rewritten in place before forwarding, so both the hub clients and the
			// report receive the parsed form.
			if (message.CallDto != null && message.CallDto.CallerId != null)
			{
				message.CallDto.CallerId.Id = SupportClasses.Phone.PhoneNumberParser.ParseNumber(message.CallDto.CallerId.Id);
				// Only the first caller-details entry has its number parsed; a null or empty list
				// is left untouched.
				if (message.CallDto.CallerId.CallerDetails != null && message.CallDto.CallerId.CallerDetails.Any())
				{
					message.CallDto.CallerId.CallerDetails[0].PhoneNumber = SupportClasses.Phone.PhoneNumberParser.ParseNumber(message.CallDto.CallerId.CallerDetails[0].PhoneNumber);
				}
			}

			await HubHelper.GetClient<KcsHub>().newCallEvent(message);

			if (message.CallDto != null)
			{
				// The handler is passed as null because the call has not been answered yet;
				// PickupCallResponse later logs it with the handler.
				ReportHelper.LogNewPhoneCall(message.CallDto, CallType.Incoming, null);
			}
		}

		public async System.Threading.Tasks.Task Handle(RecallEvent message)
		{
			await HubHelper.GetClient<KcsHub>().recallEvent(message);
		}

		public async System.Threading.Tasks.Task Handle(UpdatePhoneStatusResponse message)
		{
			await HubHelper.GetClient<KcsHub>().updatePhoneStatusResponse(message);
		}

		public async System.Threading.Tasks.Task Handle(FetchPhoneStatusResponse message)
		{
			await HubHelper.GetClient<KcsHub>().fetchPhoneStatusResponse(message);
		}

		public async System.Threading.Tasks.Task Handle(LoadBalanceConfigurationUpdated message)
		{
			// The static configuration is swapped on a thread-pool thread, and the handler
			// completes only after the assignment has run.
			await System.Threading.Tasks.Task.Run(() =>
			{
				LoadBalanceManager.LoadBalanceConfiguration = message.LoadBalanceConfig;
			});
		}


		public async System.Threading.Tasks.Task Handle(TokenFailedResponse message)
		{
			// The failed-token response is signalled without any of the message's contents.
			await HubHelper.GetClient<KcsHub>().tokenFailedResponse();
		}

		public async System.Threading.Tasks.Task Handle(FetchStatisticResponse message)
		{
			await HubHelper.GetClient<KcsHub>().fetchStatisticResponse(message);
		}

		public async System.Threading.Tasks.Task Handle(TransferSessionEvent message)
		{
			await HubHelper.GetClient<KcsHub>().transferSessionEventResponse(message);
		}

		public async System.Threading.Tasks.Task Handle(LinkPhoneNumberResponse message)
		{
			await HubHelper.GetClient<KcsHub>().linkPhoneNumberResponse(message);
		}
	}
}
