/*
 * Answers a request whose related objects are themselves tickets. It first normalises the object
 * list with SearchValidator for the ticket type and the message's MainItem. It keeps the ids of
 * entries that resolve to tickets and loads those tickets, limited to types the user may view.
 * Each ticket becomes a trimmed, rights-checked DTO, and the DTOs are sent in batches between
 * search-started and search-completed notices. The isSearchStartedMessageSent flag pairs each
 * completed notice with a started one, including on the error path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rebus.Handlers;
using Dorneno.Kcs.Tickets.Messages;
using Rebus.Bus;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Exceptions;
using Rebus.Pipeline;
using log4net;
using NHibernate;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Tickets.Entities;
using Dorneno.Kcs.Tickets.Dtos;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Entities;
using Hb = NHibernate.Linq;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.Core.Dtos;
using Newtonsoft.Json;
using Dorneno.Kcs.Core.Interfaces.Repository;

namespace Dorneno.Kcs.Tickets.Cdr
{
    public class SearchRelatedTicketToNativeHandler : IHandleMessages<SearchRelatedTicketToNative>
    {
        readonly IBus _bus;
        ILog _logger;
        /// <summary>
        /// Shared by the started and completed senders: it is true only between a started notice
        /// and its completed notice.
        /// </summary>
        bool isSearchStartedMessageSent;

        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }

        public SearchRelatedTicketToNativeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedTicketToNativeHandler));
        }

        public async Task Handle(SearchRelatedTicketToNative message)
        {
            _logger.Debug("Handling SearchRelatedTicketToNative");
            try
            {
                // Replaces the incoming list with the validator's result; a null or empty result
                // ends handling without any notice.
                message.SearchRelatedObjectList = SearchValidator.ParseRelatedNativeObjects(EntityFqdn.Ticket, message.MainItem, message.SearchRelatedObjectList);

                if (message.SearchRelatedObjectList != null && message.SearchRelatedObjectList.Any())
                {
                    await SendSearchStartedNotification(message);
                    await SearchRelatedTicket(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch(Exception ex)
            {
                _logger.Error(ex);
                if (Bus != null)
                {
                    BusinessExceptionMessage msg = ExceptionTransmitter.GetMessageUsingException<TicketBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, HubQueueName.TICKET, msg);

                    // Closes a search that had started before the failure; if completion was
                    // already sent, the cleared flag makes this a no-op.
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        /// <summary>
        /// Ids come only from the request itself; this handler runs no link-table query, unlike the
        /// entity-based handler.
        /// </summary>
        async Task SearchRelatedTicket(SearchRelatedTicketToNative requestMessage)
        {
            List<string> ticketIds = GetTicketIds(requestMessage);

            List<BaseDto> ticketDtoList = GetTicketList(ticketIds, requestMessage);

            if (ticketDtoList != null)
            {
                await SendResponseMessage(ticketDtoList, requestMessage);
            }
        }

        async Task SendResponseMessage(List<BaseDto> ticketDtoList, SearchRelatedTicketToNative requestMessage)
        {
            List<List<BaseDto>> splitResult = ticketDtoList.Split(HandlerSettings.ResultPerResponse);
            foreach (List<BaseDto> list in splitResult)
            {
                SearchRelatedResponse response = new SearchRelatedResponse().InstantiateFrom<SearchRelatedTicketToNative, SearchRelatedResponse>(requestMessage);
                response.Handler = GetType().FullName;
                response.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
                response.SessionId = requestMessage.SessionId;
                response.UniqueId = requestMessage.UniqueId;
                response.DtoList = list;
                response.UserId = requestMessage.UserId;
                response.UICulture = requestMessage.UICulture;
                response.ResponseEntityType = EntityFqdn.Ticket;

                await AldevikBus.Send(Bus, HubQueueName.TICKET, response);
            }
        }

        /// <summary>
        /// Returns an empty list when there are no ids or the user may view no ticket type; in that
        /// case no query runs.
        /// </summary>
        private List<BaseDto> GetTicketList(List<string> ticketIds, SearchRelatedTicketToNative requestMessage)
        {
            List<BaseDto> ticketDtoList = new List<BaseDto>();
            if (ticketIds != null && ticketIds.Count > 0)
            {
                List<string> ticketTypeIds = Common.GetTicketTypeIdListWithViewRight(HandlerSettings.TicketsConfigurationDto, requestMessage.UserId, requestMessage.UICulture);
                if (ticketTypeIds != null && ticketTypeIds.Count > 0)
                {
                    using (PersistenceManager pm = new PersistenceManager())
                    {
                        using (IPersistenceManager localPm = pm.CdrPersistenceManager())
                        {
                            // The ticket must be both requested and of a viewable type; a repeated
                            // id in the list still returns that ticket only once from the IN
                            // filter.
                            var query = localPm.Session.CreateQuery("select t from Dorneno.Kcs.Tickets.Entities.Ticket t where t.Id in (:TicketIds) AND t.TicketTypeId IN (:TicketTypeIdList)");
                            query.SetTimeout(-1);
                            query.SetParameterList("TicketTypeIdList", ticketTypeIds);
                            query.SetParameterList("TicketIds", ticketIds);

                            IList<Ticket> ticketListFromCdr = query.List<Ticket>();
                            if (ticketListFromCdr != null && ticketListFromCdr.Any())
                            {
                                foreach (Ticket ticket in ticketListFromCdr)
                                {
                                    TicketDto dto = Ticket.ToDto(ticket);
                                    // The derived fields are computed from the full DTO before its
                                    // related-entity and third-party lists are cleared below.
                                    dto.ThirdPartyDetail = Common.GetThirdPartyDetail(dto);
                                    dto.ThirdPartyNames = Common.GetThirdPartyNames(dto);
                                    dto.TicketTypeText = Common.GetTicketTypeText(ticket.TicketTypeId);
                                    // Keeps only active handlers on the DTO.
                                    dto.HandlerList = dto.HandlerList.Where(h => h.IsActive).ToList();

                                    // Returns a reduced DTO: its lists are cleared, ObjectSource
                                    // is set to "Dorneno.Kcs.Tickets.Cdr", and Partial is set to
                                    // mark it as incomplete.
                                    dto.RelatedEntityList = null;
                                    dto.ThirdParties = null;
                                    dto.ObjectSource = this.GetType().Namespace;
                                    dto.Partial = true;

                                    // Each ticket must also pass the related-right check for this
                                    // request before it is returned.
                                    if (Common.HasRelatedRight(dto, requestMessage))
                                    {
                                        ticketDtoList.Add(dto);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return ticketDtoList;
        }

        /// <summary>
        /// Keeps the ObjectId of each entry that has an id and whose ObjectType maps to the ticket
        /// type; other entity types are skipped, and order and duplicates are kept.
        /// </summary>
        List<string> GetTicketIds(SearchRelatedTicketToNative requestMessage)
		{
			List<string> ticketIds = new List<string>();
			if (requestMessage.SearchRelatedObjectList != null && requestMessage.SearchRelatedObjectList.Count > 0)
			{
				foreach (SearchRelatedObject srObj in requestMessage.SearchRelatedObjectList)
				{
					if (!string.IsNullOrEmpty(srObj.ObjectId) && srObj.ObjectType.ToEntityFqdn() == EntityFqdn.Ticket)
					{
						ticketIds.Add(srObj.ObjectId);
					}
				}
			}
			return ticketIds;
		}

        async Task SendSearchStartedNotification(SearchRelatedTicketToNative requestMessage)
        {
            SearchStarted msg = new SearchStarted().InstantiateFrom<SearchRelatedTicketToNative, SearchStarted>(new SearchStarted() { Handler = GetType().FullName, ContentType = EntityFqdn.Ticket, MessageId = MessageContext.Current.Headers["rbs2-corr-id"], UniqueId = requestMessage.UniqueId }, requestMessage);
            // Set before sending, so that if the send throws, the catch in Handle still issues a
            // completed notice.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, HubQueueName.TICKET, msg);
        }

        async Task SendSearchCompletedNotification(SearchRelatedTicketToNative requestMessage)
        {
            if (isSearchStartedMessageSent)
            {
                SearchCompleted cmsg = new SearchCompleted().InstantiateFrom<SearchRelatedTicketToNative, SearchCompleted>(new SearchCompleted() { Handler = GetType().FullName, ContentType = EntityFqdn.Ticket, MessageId = MessageContext.Current.Headers["rbs2-corr-id"], UniqueId = requestMessage.UniqueId }, requestMessage);
                // Cleared before sending, so that a failure here which reaches the catch in Handle
                // does not send a second completed notice.
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, HubQueueName.TICKET, cmsg);
            }
        }
    }
}
