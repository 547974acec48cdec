/*
 * Computes per-type ticket counts for a user and the user's department and sends them back over
 * the bus. Handle opens one persistence session and runs two queries limited to ticket types the
 * user may view: open tickets with an active department handler, and tickets created or closed
 * since local midnight. The six filters split those lists in memory by state, first handler or
 * creator, and GetTicketByList turns each result into counts per type and a total. On any failure
 * a response with empty statistics is sent instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Tickets.Entities;
using Dorneno.Kcs.Tickets.Messages;
using log4net;
using NHibernate;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Tickets.Cdr
{
    public class FetchStatisticHandler : IHandleMessages<FetchStatisticRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;
        public FetchStatisticHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(FetchStatisticHandler));
        }

        public async System.Threading.Tasks.Task Handle(FetchStatisticRequest message)
        {
            try
            {
                _logger.Debug("Received fetch statistic request");
                using (var perManager = new PersistenceManager())
                {
                    using (var iPerManager = perManager.CdrPersistenceManager())
                    {
                        var ticketTypeIdList = Common.GetTicketTypeIdListWithViewRight(HandlerSettings.TicketsConfigurationDto, message.UserId, message.UICulture);
                        // The member ids serve both as a query parameter and later as the
                        // in-memory department filter.
                        var departmentMemberList = GetMemberOfDepartment(message.UserId);
                        // The WHERE on th keeps only tickets with an active handler from the
                        // department; the separately fetched handler list stays complete.
                        var query = iPerManager.Session.CreateQuery(
                            @"SELECT t FROM Dorneno.Kcs.Tickets.Entities.Ticket t
                                LEFT JOIN FETCH t.HandlerList 
                                INNER JOIN t.HandlerList th 
                                WHERE th.HandlerId IN (:HandlerList) AND th.IsActive =:IsActive AND t.State !=:State AND t.TicketTypeId IN (:TicketTypIdList)");
                        query.SetParameterList("HandlerList", departmentMemberList);
                        query.SetParameter("State", "afgesloten");
                        query.SetParameter("IsActive", true);
                        query.SetParameterList("TicketTypIdList", ticketTypeIdList);
                        query.SetTimeout(-1);
                        // The fetch join and the inner join give a row for each pairing of a
                        // matching handler with a fetched handler, so a ticket repeats; within one
                        // session NHibernate hands back the same instance for the same entity, so
                        // Distinct removes repeats by reference.
                        var openedTicketList = query.List<Ticket>().Distinct().ToList();

                        // Local midnight; a ticket counts when created or closed at or after it.
                        var todayDate = DateTime.Today;
                        var handledCreatedOrClosedQ = iPerManager.Session.CreateQuery(
                            @"SELECT t FROM Dorneno.Kcs.Tickets.Entities.Ticket t 
                                WHERE (t.CreatedDate >=:CreatedDate OR t.ClosedDate >=:ClosedDate) AND t.TicketTypeId IN (:TicketTypIdList)");
                        handledCreatedOrClosedQ.SetParameter("CreatedDate", todayDate);
                        handledCreatedOrClosedQ.SetParameter("ClosedDate", todayDate);
                        handledCreatedOrClosedQ.SetParameterList("TicketTypIdList", ticketTypeIdList);
                        handledCreatedOrClosedQ.SetTimeout(-1);
                        var handledCreatedOrClosedList = handledCreatedOrClosedQ.List<Ticket>().Distinct().ToList();

                        // Awaited inside both using blocks, so the session that loaded the tickets
                        // is still open while the filters read their handler lists, which the
                        // second query does not fetch eagerly.
                        await SendFetchStatisticResponse(openedTicketList, handledCreatedOrClosedList, departmentMemberList, message);
                    }
                }
            }
            catch (Exception ex)
            {
                // Empty lists make every filter return zero counts, so the requester still gets a
                // complete, empty statistics reply.
                await SendFetchStatisticResponse(new List<Ticket>(), new List<Ticket>(), new List<string>(), message);
                _logger.Error(ex);
            }
        }
        private async System.Threading.Tasks.Task SendFetchStatisticResponse(IList<Ticket> openedTicketList,
            IList<Ticket> handledOrCreatedTicketList, List<string> departmentMemberList, FetchStatisticRequest requestMessage)
        {
            var responseMessage = new FetchStatisticResponse
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                OpenedTicketOnMyName = GetOpenedTicketOnMyName(openedTicketList, requestMessage.UserId),
                OpenedTicketOnMyDepartment = GetOpenedTicketOnMyDepartment(openedTicketList, departmentMemberList),
                HandledTicketByMe = GetHandledTicketOnMyName(handledOrCreatedTicketList, requestMessage.UserId),
                HandledTicketByDepartment = GetHandledTicketOnMyDepartment(handledOrCreatedTicketList, departmentMemberList),
                CreatedTicketByMe = GetCreatedTicketByMe(handledOrCreatedTicketList, requestMessage.UserId),
                CreatedTicketByDepartment = GetCreatedTicketByDepartment(handledOrCreatedTicketList, departmentMemberList),
                SessionId = requestMessage.SessionId,
                UniqueId = requestMessage.UniqueId,
            }.InstantiateFrom(requestMessage);

            await AldevikBus.Send(_bus, HubQueueName.TICKET, responseMessage);

            _logger.Debug("Sent fetch statistic response");
        }
        /// <summary>
        /// The first entry of HandlerList must be the user, and tickets without handlers are
        /// excluded. A null or empty input list passes through unchanged and counts as zero.
        /// </summary>
        private StatisticDto GetOpenedTicketOnMyName(IList<Ticket> ticketList, string userId)
        {
            if ((ticketList != null) && ticketList.Any())
            {
                ticketList = ticketList.Where(c => (c.State != "afgesloten") 
                                                   && (c.HandlerList != null) 
                                                   && (c.HandlerList.Count > 0) 
                                                   && (c.HandlerList.ToList()[0].HandlerId == userId)).ToList();
            }

            return GetTicketByList(ticketList);
        }
        /// <summary>
        /// Same test against the member list. The query only required some active department
        /// handler, so a ticket whose first handler is outside the department is dropped here.
        /// </summary>
        private StatisticDto GetOpenedTicketOnMyDepartment(IList<Ticket> ticketList, List<string> departmentMemberList)
        {
            if ((ticketList != null) && ticketList.Any())
            {
                ticketList = ticketList.Where(c => (c.State != "afgesloten")
                                                   && (c.HandlerList != null)
                                                   && (c.HandlerList.Count > 0)
                                                   && departmentMemberList.Contains(c.HandlerList.ToList()[0].HandlerId)).ToList();
            }

            return GetTicketByList(ticketList);
        }
        /// <summary>
        /// Uses the created-or-closed-today list, keeping those in state "afgesloten" whose first
        /// handler is the user; a ticket created today in another state is not counted.
        /// </summary>
        private StatisticDto GetHandledTicketOnMyName(IList<Ticket> ticketList, string userId)
        {
            if ((ticketList != null) && ticketList.Any())
            {
                ticketList = ticketList.Where(c => (c.State == "afgesloten") 
                                                   && (c.HandlerList != null) 
                                                   && (c.HandlerList.Count > 0) 
                                                   && (c.HandlerList.ToList()[0].HandlerId == userId)).ToList();
            }

            return GetTicketByList(ticketList);
        }
        private StatisticDto GetHandledTicketOnMyDepartment(IList<Ticket> ticketList, List<string> departmentMemberList)
        {
            if ((ticketList != null) && ticketList.Any())
            {
                ticketList = ticketList.Where(c => (c.State == "afgesloten")
                                                   && (c.HandlerList != null)
                                                   && (c.HandlerList.Count > 0)
                                                   && departmentMemberList.Contains(c.HandlerList.ToList()[0].HandlerId)).ToList();
            }

            return GetTicketByList(ticketList);
        }
        /// <summary>
        /// That list also holds tickets only closed today, so the creation date is checked again to
        /// keep just those the user created today.
        /// </summary>
        private StatisticDto GetCreatedTicketByMe(IList<Ticket> ticketList, string userId)
        {
            if ((ticketList != null) && ticketList.Any())
            {
                var todayDate = DateTime.Today;
                ticketList = ticketList.Where(c => (c.CreatedBy == userId) && (c.CreatedDate >= todayDate)).ToList();
            }

            return GetTicketByList(ticketList);
        }
        private StatisticDto GetCreatedTicketByDepartment(IList<Ticket> ticketList, List<string> departmentMemberList)
        {
            if ((ticketList != null) && ticketList.Any())
            {
                var todayDate = DateTime.Today;
                ticketList = ticketList.Where(c => departmentMemberList.Contains(c.CreatedBy) && (c.CreatedDate >= todayDate)).ToList();
            }

            return GetTicketByList(ticketList);
        }
        /// <summary>
        /// Groups by type id in order of first appearance and adds an item per type with its title
        /// and count; the recount over the whole list equals the group size, so each group yields
        /// an item. Two tickets of type X and one of type Y give items X=2, Y=1 and TotalCount 3. A
        /// null or empty list gives no items and zero.
        /// </summary>
        private StatisticDto GetTicketByList(IList<Ticket> ticketList)
        {
            var statisticDto = new StatisticDto { StatisticItems = new List<StatisticItemDto>(), TotalCount = 0 };
            
            if ((ticketList != null) && ticketList.Any())
            {
                var groupedTypeList = ticketList.GroupBy(t => t.TicketTypeId).ToList();
                foreach (var ticketType in groupedTypeList)
                {
                    var count = ticketList.Count(c => c.TicketTypeId == ticketType.Key);
                    if (count > 0)
                    {
                        statisticDto.StatisticItems.Add(new StatisticItemDto
                        {
                            Type = GetTypeName(ticketType.Key),
                            Count = count
                        });
                    }
                }

                statisticDto.TotalCount = statisticDto.StatisticItems.Sum(c => c.Count);
            }
            
            return statisticDto;
        }
        /// <summary>
        /// A type id missing from the loaded configuration gives an empty string, so its item still
        /// appears with a blank type.
        /// </summary>
        private string GetTypeName(string ticketTypeId)
        {
            var typeName = string.Empty;
            var ticketDto = HandlerSettings.TicketsConfigurationDto.TicketTypes.FirstOrDefault(t => t.Id == ticketTypeId);
            if (ticketDto != null)
            {
                typeName = ticketDto.Title;
            }

            return typeName;
        }
        private List<string> GetMemberOfDepartment(string userId)
        {
            var departmentId = Common.GetDepartmentId(userId);
            return Common.GetMemberOfIds(departmentId);
        }
    }
}
