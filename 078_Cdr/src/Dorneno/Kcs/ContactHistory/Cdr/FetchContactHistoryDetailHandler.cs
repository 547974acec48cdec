/*
 * Answers a detail request for one contact moment. It reloads the record by the Id of the
 * request's partial dto, decides whether to pass it through ContactMoment.ToPrivateDto, attaches
 * its messages and sends a FetchDetailResponse to the request's return address. Handle sets the UI
 * culture first, so resource lookups during the fetch use the requester's language. Any exception
 * is logged and no response is sent.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using Dorneno.Kcs.ContactHistory.Dtos;
using Dorneno.Kcs.ContactHistory.Entities;
using Dorneno.Kcs.ContactHistory.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Users.Authorization;


namespace Dorneno.Kcs.ContactHistory.Cdr
{
	/// <summary>
	/// Retrieves detailed information about a contactmoment. Whether private information is retrieved 
	/// depends on access rights.
	/// </summary>
	public class FetchContactHistoryDetailHandler : IHandleMessages<FetchContactHistoryDetailRequest>
	{
		ILog _logger;
		readonly IBus _bus;
		private const string partialRightsAccessType = "1";

		public FetchContactHistoryDetailHandler (IBus bus)
		{
			_bus = bus;
			_logger = LogManager.GetLogger (typeof(FetchContactHistoryDetailHandler));
		}

		public async Task Handle (FetchContactHistoryDetailRequest message)
		{
			try
			{
				Resources.CultureLanguageId = message.UICulture;
				await FetchContactHistoryDetail (message);
			}

			catch (Exception ex)
			{
				_logger.Error (ex);
			}
		}
			
		private async Task FetchContactHistoryDetail(FetchContactHistoryDetailRequest message)
		{
			ContactMomentDto momentDto = message.PartialDto as ContactMomentDto;
			// A request without a ContactMomentDto or without an Id, or an Id that no longer
			// resolves, ends here with no reply at all.
			if(momentDto != null && !String.IsNullOrEmpty(momentDto.Id))
			{
				momentDto = Global.GetContactHistoryById(message.PartialDto.Id);
				if (momentDto != null) {

					// Stays null when the user cannot manage local groups, and the privilege list
					// below then stays empty.
					bool? hasPartialViewRight = null;
					List<LocalGroupPrivilege> localGroupPrivilegeList = new List<LocalGroupPrivilege> ();

					if (Global.IsUserAuthorizeForCanManageLocalGroup (message)) {
						localGroupPrivilegeList = Global.GetLocalGroupPrivilegeListFromUserId (message.UserId);
						hasPartialViewRight = AuthorizationManager.HasPartialViewRights (localGroupPrivilegeList, momentDto.HandlerDto.UserId);
					}

					// The private-field step is skipped only when the user has local group
					// privileges and HasPartialViewRights returned false. Every other case goes
					// through ToPrivateDto, including users who cannot manage local groups.
					if (localGroupPrivilegeList.Count == 0 || !hasPartialViewRight.HasValue || hasPartialViewRight.Value) {
						string privateFieldList = AuthorizationManager.GetPrivateFieldList (EntityFqdn.ContactHistory, message.UserId, GetType ().Namespace);
						momentDto = ContactMoment.ToPrivateDto (momentDto, privateFieldList);
					}

					momentDto.ObjectSource = GetType ().Namespace;
					momentDto.ContactMessages = Global.FetchMessages (momentDto);

					await SendFetchContactHistoryDetailResponse (momentDto, message);
				}
			}
		}
			
		private async Task SendFetchContactHistoryDetailResponse (ContactMomentDto momentDto, FetchDetailRequest message)
		{
			if(momentDto != null)
				momentDto.ObjectSource = GetType ().Namespace;
			
			var fetchDetailResponse = new FetchDetailResponse
			{
				Handler = GetType().FullName,
				MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
				DetailDto = momentDto,
				SessionId = message.SessionId,
				UniqueId = message.UniqueId
			};
			var response = fetchDetailResponse.InstantiateFrom (message);
			await AldevikBus.Send (_bus, message.ReturnAddress, response);
		}
	}
}
