/*
 * Replies to a ticket-filter request on the ticket hub queue. The reply carries the filter
 * definitions deserialized from the TICKETFILTERCONFIGURATION setting that are enabled and
 * permitted for the requesting user, sorted by title. TicketFilters is null when the setting is
 * empty, holds no filters, or can't be read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.Tickets.Core;
using Dorneno.Kcs.Tickets.Dtos;
using Dorneno.Kcs.Tickets.Messages;
using Dorneno.Kcs.Users.Authorization;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.Tickets.Cdr
{
	public class GetTicketFilterHandler : IHandleMessages<GetTicketFilterRequest>
	{
		private static readonly ILog _logger = LogManager.GetLogger(typeof(GetTicketFilterHandler));
		private IBus _bus;

		public GetTicketFilterHandler(IBus bus)
		{
			_bus = bus;
		}

		public async Task Handle(GetTicketFilterRequest message)
		{
			GetTicketFilterResponse responseMessage = new GetTicketFilterResponse
			{
				Handler = this.GetType().FullName,
				MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
				SessionId=message.SessionId,
				UniqueId=message.UniqueId
			};
      responseMessage = responseMessage.InstantiateFrom(message);
			// TicketFilters is set after InstantiateFrom, and the logged count falls back to 0
			// when it is null.
			responseMessage.TicketFilters = GetTicketFileters(message);
			_logger.DebugFormat("Sending GetTicketFilterResponse {0} ", responseMessage.TicketFilters != null ? responseMessage.TicketFilters.Count : 0);

			await AldevikBus.Send(_bus, HubQueueName.TICKET, responseMessage);
		}

		private List<TicketFilterDto> GetTicketFileters(GetTicketFilterRequest message)
		{
			List<TicketFilterDto> filterDtos = null;
			try
			{
				string ticketFilters = HandlerSettings.AppSettings["TICKETFILTERCONFIGURATION"];
				
				if (!string.IsNullOrEmpty(ticketFilters))
				{
					List<TicketFilterDto> filters=Serialization.Deserialize <List<TicketFilterDto>>(ticketFilters);
					if (filters != null && filters.Any())
					{
						filterDtos = new List<TicketFilterDto>();
						foreach (TicketFilterDto filter in filters)
						{
							if (filter.Enabled && IsFilterAllowed(filter.Handlers, message.UserId))
							{
								filterDtos.Add(filter);
							}
						}

						// Sorting happens after filtering; if every filter is disabled or
						// disallowed the result is an empty list, not null.
						filterDtos = filterDtos.OrderBy(f => f.Title).ToList();
					}
				}
			}
			catch (Exception e)
			{
				_logger.Error(e);
			}

			return filterDtos;
		}

		/// <summary>
		/// handlers is a ';'-separated list. An entry with no '|' or ending in '|0' is a user id;
		/// in any other entry the first part is a user group, expanded into its user ids. For
		/// "u1;g7|1;u2|0" the allowed ids are u1, u2 and the members of g7. A null or empty string
		/// allows every user, and the final match is case-sensitive.
		/// </summary>
		private bool IsFilterAllowed(string handlers, string userId)
		{
			bool isfilterAllowed = false;
			if (string.IsNullOrEmpty(handlers))
			{
				isfilterAllowed = true;
			}
			else
			{
				List<string> allowedUserIds = new List<string>();
				string[] groupUsers = handlers.Split(new char[] { ';' });
				foreach (string groupUser in groupUsers)
				{
					string[] splitGroupUser = groupUser.Split(new char[] { '|' });
					if (splitGroupUser.Length == 1 || splitGroupUser[1] == "0")
					{
						allowedUserIds.Add(splitGroupUser[0]);
					}
					else
					{
						List<string> userIds = AuthorizationManager.GetUserIdListByUserGroup(splitGroupUser[0]);
						if (userIds != null && userIds.Any())
						{
							allowedUserIds.AddRange(userIds);
						}
					}
				}

				allowedUserIds = allowedUserIds.Distinct().ToList();
				isfilterAllowed = allowedUserIds.Contains(userId);
			}

			return isfilterAllowed;
		}
	}
}
