/*
 * Answers a pending-ticket-count request with one count of the requesting user's open tickets,
 * sent on the ticket hub queue. The count is the sum of two COUNT queries. One covers tickets of
 * types the user may view that have one of the user's own handler ids active on them; the other
 * covers tickets of types with department rights that have one of the user's department handler
 * ids active. Tickets in state 'afgesloten' are left out of both. Errors are logged and rethrown,
 * so no response is sent on failure.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.Tickets.Messages;
using log4net;
using NHibernate;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Dtos;
using System;
using System.Linq;

namespace Dorneno.Kcs.Tickets.Cdr
{
    public class PendingTicketHandler : IHandleMessages<FetchPendingTicketCountRequest>
    {
        private readonly IBus _bus;

        public IBus Bus { get { return _bus; } }

        ILog _logger;

        public PendingTicketHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(PendingTicketHandler));
        }

        public async Task Handle(FetchPendingTicketCountRequest message)
        {
            List<PendingItemsCountDto> pendingTicketDtoList = GetPendingTicketCount(message);
            await SendResponse(pendingTicketDtoList);
        }

        private List<PendingItemsCountDto> GetPendingTicketCount(FetchPendingTicketCountRequest message)
        {
            List<PendingItemsCountDto> pendingTicketDtoList = new List<PendingItemsCountDto>();
            try
            {
                using (PersistenceManager pm = new PersistenceManager())
                {
                    using (IPersistenceManager cdrPm = pm.CdrPersistenceManager())
                    {
                        // count starts at 0 so either branch can be skipped; a user with no
                        // matching type rights still gets a count of 0.
                        int count = 0;

                        List<string> typetekstList = Common.GetTicketTypeIdListWithViewRight(HandlerSettings.TicketsConfigurationDto, message.UserId, message.UICulture);
                        if (typetekstList != null && typetekstList.Any())
                        {
                            List<string> handlerIdList = Common.GetMyHandlerIds(message.UserId);
                            // COUNT(t.Id) counts joined rows, so a ticket with two of the user's
                            // handler ids active on it adds 2. The conditions on th in WHERE drop
                            // tickets for which the LEFT JOIN found no handler.
                            var Query = cdrPm.Session.CreateQuery("SELECT COUNT(t.Id) FROM Dorneno.Kcs.Tickets.Entities.Ticket t LEFT JOIN t.HandlerList th WHERE (th.HandlerId IN (:HandlerIdList) " +
                                "AND th.IsActive =:IsActive) " +
                                "AND t.State != 'afgesloten' " +
                                "AND t.TicketTypeId IN (:TicketTypeIdList)");
                            Query.SetParameterList("HandlerIdList", handlerIdList);
                            Query.SetParameter("IsActive", true);
                            Query.SetParameterList("TicketTypeIdList", typetekstList);
                            Query.SetTimeout(-1);
                            count = Convert.ToInt32(Query.UniqueResult());
                        }

                        // Voor afdelingsrechten
                        List<string> typetekstListAfdelingsRecht = Common.GetTicketTypeIdListWithDepartmentRight(HandlerSettings.TicketsConfigurationDto, message.UserId, message.UICulture);
                        if (typetekstListAfdelingsRecht != null && typetekstListAfdelingsRecht.Any())
                        {
                            List<string> handlerIdList = Common.GetMyDepartmentHandlerIds(message.UserId);
                            // This query runs only when the user has at least one department
                            // handler id.
                            if (handlerIdList.Any())
                            {
                                var Query = cdrPm.Session.CreateQuery("SELECT COUNT(t.Id) FROM Dorneno.Kcs.Tickets.Entities.Ticket t LEFT JOIN t.HandlerList th WHERE (th.HandlerId IN (:HandlerIdList) " +
                                    "AND th.IsActive =:IsActive) " +
                                    "AND t.State != 'afgesloten' " +
                                    "AND t.TicketTypeId IN (:TicketTypeIdList)");
                                Query.SetParameterList("HandlerIdList", handlerIdList);
                                Query.SetParameter("IsActive", true);
                                Query.SetParameterList("TicketTypeIdList", typetekstListAfdelingsRecht);
                                Query.SetTimeout(-1);
                                // The department count is added to the own count, and a ticket
                                // matching both branches counts in each: 3 own plus 2 department
                                // gives 5.
                                count = Convert.ToInt32(Query.UniqueResult()) + count;
                            }
                        }

                        // The list holds exactly one entry, even when count is 0.
                        pendingTicketDtoList.Add(new PendingItemsCountDto { ItemType = PendingItemType.Ticket, UserID = message.UserId, Count = count });
                        _logger.Debug("Count of user [" + message.UserId + "] pending tickets: " + count);
                    }
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
                // Rethrown, so Handle never reaches SendResponse after a failure.
                throw;
            }

            return pendingTicketDtoList;
        }

        /// <summary>
        /// The response carries only the handler name, the correlation-id header value as MessageId
        /// and the count list; the user appears only inside the DTO.
        /// </summary>
        private async Task SendResponse(List<PendingItemsCountDto> pendingTicketDtoList)
        {
            var response = new FetchPendingItemCountResponse
            {
                Handler = this.GetType().FullName,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId].ToString(),
                PendingItemsCountDtoList = pendingTicketDtoList
            };
            await AldevikBus.Send(_bus, HubQueueName.TICKET, response);
        }
    }
}
