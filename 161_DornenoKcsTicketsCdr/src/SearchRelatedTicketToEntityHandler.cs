/*
 * Answers a request for the tickets linked to one entity. When the request's SearchRelatedObject
 * is set, it sends a search-started notice and gathers ticket ids from three links: related-entity
 * rows, tickets whose main entity is the object, and third-party rows. It loads those tickets,
 * keeping only ticket types the user may view, and turns each into a trimmed DTO filtered by
 * related rights. The DTOs go out in batches, followed by a search-completed notice. Errors are
 * logged and sent as a business exception message; the isSearchStartedMessageSent flag pairs each
 * completed notice with an earlier started one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rebus.Handlers;
using Dorneno.Kcs.Tickets.Messages;
using Rebus.Bus;
using Dorneno.Kcs.Core.Global;
using Rebus.Pipeline;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Exceptions;
using log4net;
using Dorneno.Kcs.Core.Repository;

using Dorneno.Kcs.Tickets.Entities;
using Hb = NHibernate.Linq;
using Dorneno.Kcs.Tickets.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Interfaces.Repository;


namespace Dorneno.Kcs.Tickets.Cdr
{
    public class SearchRelatedTicketToEntityHandler : IHandleMessages<SearchRelatedTicketToEntity>
    {
        ILog _logger;
        /// <summary>
        /// Set when a started notice goes out and cleared when the matching completed notice goes
        /// out, so at most one completed notice follows each started notice.
        /// </summary>
        bool isSearchStartedMessageSent;
        IBus _bus;

        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }

        public SearchRelatedTicketToEntityHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedTicketToEntityHandler));
        }

        /// <summary>
        /// A null SearchRelatedObject ends handling silently: no started, response or completed
        /// message is sent.
        /// </summary>
        public async Task Handle(SearchRelatedTicketToEntity message)
        {
            _logger.Debug("Handling SearchRelatedTicketToEntity");
            try
            {
                if (message.SearchRelatedObject != null)
                {
                    await SendSearchStartedNotification(message);
                    await SearchRelatedTicket(message);
                    await SendSearchCompletedNotification(message);
                }
            }
            catch(Exception ex)
            {
                _logger.Error(ex);
                // Only sends the exception message, and then the completed notice, when a bus is
                // present.
                if (Bus != null)
                {
                    BusinessExceptionMessage msg = ExceptionTransmitter.GetMessageUsingException<TicketBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(Bus, HubQueueName.TICKET, msg);

                    // If the failure came after the started notice, this still closes the search
                    // for the receiver; if the completed notice was already sent, the cleared flag
                    // stops a second one.
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        async Task SearchRelatedTicket(SearchRelatedTicketToEntity requestMessage)
        {
            List<BaseDto> ticketDtoList = GetTicketList(requestMessage);

            await SendResponseMessage(ticketDtoList, requestMessage);
        }

        /// <summary>
        /// Returns an empty list when there is no related object, no linked ticket id, or no ticket
        /// type the user may view, so callers never get null.
        /// </summary>
        private List<BaseDto> GetTicketList(SearchRelatedTicketToEntity requestMessage)
        {
            List<BaseDto> ticketDtoList = new List<BaseDto>();
            if (requestMessage.SearchRelatedObject != null)
            {
                List<string> ticketIdList = GetTicketIdList(requestMessage.SearchRelatedObject);
                if (ticketIdList != null && ticketIdList.Any())
                {
                    // Restricts the result to ticket types the requesting user may view in their
                    // UI culture; an empty set skips the database query entirely.
                    List<string> ticketTypeIds = Common.GetTicketTypeIdListWithViewRight(HandlerSettings.TicketsConfigurationDto, requestMessage.UserId, requestMessage.UICulture);
                    if (ticketTypeIds != null && ticketTypeIds.Count > 0)
                    {
                        using (PersistenceManager pm = new PersistenceManager())
                        {
                            using (IPersistenceManager localPm = pm.CdrPersistenceManager())
                            {
                                // Two IN filters do the work in one query: the ticket must be
                                // among the linked ids and of a viewable type.
                                var query = localPm.Session.CreateQuery("select t from Dorneno.Kcs.Tickets.Entities.Ticket t where t.Id in (:IdList) AND t.TicketTypeId IN (:TicketTypeIdList)");
                                query.SetParameterList("IdList", ticketIdList);
                                query.SetParameterList("TicketTypeIdList", ticketTypeIds);
                                query.SetTimeout(-1);
                                List<Ticket> ticketList = query.List<Ticket>().Distinct().ToList();

                                if (ticketList != null && ticketList.Any())
                                {                      
                                    foreach (Ticket ticket in ticketList)
                                    {
                                        // The third-party detail, names and type text are filled
                                        // while the DTO is still complete, before its lists are
                                        // cleared below.
                                        TicketDto dto = Ticket.ToDto(ticket);
                                        dto.ThirdPartyDetail = Common.GetThirdPartyDetail(dto);
                                        dto.ThirdPartyNames = Common.GetThirdPartyNames(dto);
                                        dto.TicketTypeText = Common.GetTicketTypeText(ticket.TicketTypeId);
                                        // Drops inactive handlers from the DTO.
                                        dto.HandlerList = dto.HandlerList.Where(h => h.IsActive).ToList();

                                        // Sends a reduced DTO: related entities and third parties
                                        // are removed, ObjectSource becomes this class's namespace
                                        // "Dorneno.Kcs.Tickets.Cdr", and Partial marks it as
                                        // incomplete.
                                        dto.RelatedEntityList = null;
                                        dto.ThirdParties = null;
                                        dto.ObjectSource = this.GetType().Namespace;
                                        dto.Partial = true;

                                        // A ticket of a viewable type is still left out unless the
                                        // user also holds the related right for this request.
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
            }
            return ticketDtoList;
        }

		/// <summary>
		/// Merges ticket ids from three sources and removes duplicates. For example, related-entity
		/// rows give T1 and T2, the main-entity query gives T2, and third-party rows give T3, so
		/// the result is T1, T2, T3. Returns an empty list when the object, its ObjectId or its
		/// ObjectType is missing.
		/// </summary>
		private List<string> GetTicketIdList(SearchRelatedObject searchRelatedObject)
		{
			List<string> ticketIdList = new List<string>();
			if (searchRelatedObject != null && !string.IsNullOrEmpty(searchRelatedObject.ObjectId) && !string.IsNullOrEmpty(searchRelatedObject.ObjectType))
			{
				using (PersistenceManager pm = new PersistenceManager())
				{
					using (IPersistenceManager localPm = pm.CdrPersistenceManager())
					{
						// Matches related-entity rows on both the entity id and the object source,
						// so the same id from another source does not match.
						var query = localPm.Session.CreateQuery("select t from Dorneno.Kcs.Tickets.Entities.RelatedEntity t where t.EntityId= :EntityId and t.ObjectSource = :ObjectSource");
						query.SetParameter("EntityId", searchRelatedObject.ObjectId);
						query.SetParameter("ObjectSource", searchRelatedObject.ObjectSource);
						query.SetTimeout(-1);
						List<RelatedEntity> relatedEntityList = query.List<RelatedEntity>().Distinct().ToList();
						if (relatedEntityList != null && relatedEntityList.Any())
						{
							// Applies the EntityId match again in memory with C# string equality,
							// so only rows whose id equals ObjectId exactly remain.
							relatedEntityList = relatedEntityList.Where(x => x.EntityId == searchRelatedObject.ObjectId).ToList();
							ticketIdList = relatedEntityList.Select(t => t.TicketId).ToList();
						}

						// Also counts tickets whose main entity is this object; this query filters
						// on the id alone, not on the source.
						var maintEntityQuery = localPm.Session.CreateQuery("select t from Dorneno.Kcs.Tickets.Entities.Ticket t where t.MainEntityId=:MainEntityId");
						maintEntityQuery.SetTimeout(-1);
						maintEntityQuery.SetParameter("MainEntityId", searchRelatedObject.ObjectId);
						var maintEntityTicket = maintEntityQuery.List<Ticket>();
						if (maintEntityTicket != null && maintEntityTicket.Any())
						{
							ticketIdList.AddRange(maintEntityTicket.Select(t => t.Id).ToList());
						}

						// The third-party link also matches on id plus source, through the
						// EntitySource column.
						var thirdPartyQuery = localPm.Session.CreateQuery("select t from Dorneno.Kcs.Tickets.Entities.TicketThirdParty t where t.EntityId=:EntityId and t.EntitySource = :ObjectSource");
						thirdPartyQuery.SetParameter("EntityId", searchRelatedObject.ObjectId);
						thirdPartyQuery.SetParameter("ObjectSource", searchRelatedObject.ObjectSource);
						thirdPartyQuery.SetTimeout(-1);
						List<TicketThirdParty> thirdPartyQueryList = thirdPartyQuery.List<TicketThirdParty>().Distinct().ToList();
						if (thirdPartyQueryList != null && thirdPartyQueryList.Any())
						{
							ticketIdList.AddRange(thirdPartyQueryList.Select(t => t.TicketId).ToList());
						}
					}
				}
			}
			return ticketIdList.Distinct().ToList();
		}

        /// <summary>
        /// Sends one SearchRelatedResponse for each chunk that Split makes using
        /// HandlerSettings.ResultPerResponse, and copies the session, user, culture and unique id
        /// so the receiver can match each chunk to its request.
        /// </summary>
        async Task SendResponseMessage(List<BaseDto> ticketDtoList, SearchRelatedTicketToEntity requestMessage)
        {
            List<List<BaseDto>> splitResult = ticketDtoList.Split(HandlerSettings.ResultPerResponse);
            foreach (List<BaseDto> list in splitResult)
            {
                SearchRelatedResponse response = new SearchRelatedResponse().InstantiateFrom<SearchRelatedTicketToEntity, SearchRelatedResponse>(requestMessage);
                response.Handler = GetType().FullName;
				// Uses the Rebus correlation-id header of the message being handled, so all
				// responses share the request's correlation.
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

        async Task SendSearchStartedNotification(SearchRelatedTicketToEntity requestMessage)
        {
            SearchStarted msg = new SearchStarted().InstantiateFrom<SearchRelatedTicketToEntity, SearchStarted>(new SearchStarted() { Handler = GetType().FullName, ContentType = EntityFqdn.Ticket, MessageId = MessageContext.Current.Headers["rbs2-corr-id"], UniqueId = requestMessage.UniqueId }, requestMessage);
            // Sets the flag before sending, so that if this send throws, the catch in Handle still
            // sends a completed notice.
            isSearchStartedMessageSent = true;
            await AldevikBus.Send(Bus, HubQueueName.TICKET, msg);
        }

        async Task SendSearchCompletedNotification(SearchRelatedTicketToEntity requestMessage)
        {
            if (isSearchStartedMessageSent)
            {
                SearchCompleted cmsg = new SearchCompleted().InstantiateFrom<SearchRelatedTicketToEntity, SearchCompleted>(new SearchCompleted() { Handler = GetType().FullName, ContentType = EntityFqdn.Ticket, MessageId = MessageContext.Current.Headers["rbs2-corr-id"], UniqueId = requestMessage.UniqueId }, requestMessage);
                // Clears the flag before sending, so a failed send here that reaches Handle's
                // catch does not try a second completed notice.
                isSearchStartedMessageSent = false;
                await AldevikBus.Send(Bus, HubQueueName.TICKET, cmsg);
            }
        }

    }
}
