/*
 * Handles a request to assign a ticket to a new set of handlers and answers it with a response on
 * the ticket hub queue. Handle calls AssignTicket, which loads the ticket by id, stores the
 * assignment history row and the new handler rows, deactivates the ticket's other handlers, saves
 * the ticket with a new change date, records handler history and sends the notification email.
 * Handle then sends SUCCESS or Failed back, carrying the request's session, user and unique ids.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Tickets.Dtos;
using Dorneno.Kcs.Tickets.Entities;
using Dorneno.Kcs.Tickets.Messages;
using log4net;
using NHibernate;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Messages;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Kcs.Tickets.Cdr
{   
    /// <summary>
    /// Summary description for <see cref="AssignTicketHandler"/>
    /// </summary>    
    public class AssignTicketHandler : IHandleMessages<AssignTicketRequest>
    {
        #region member variables

        /// <summary>
        /// Logger named after this handler type; it records the exception caught in Handle and the
        /// debug line written before each response.
        /// </summary>
        private ILog _logger;

        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AssignTicketHandler"/> class.
        /// </summary>
        public AssignTicketHandler(IBus bus)
        {
            _bus = bus;
            _logger = log4net.LogManager.GetLogger(typeof(AssignTicketHandler));
        }

        private readonly IBus _bus;
        public IBus Bus => _bus;

        #endregion

        #region public methods
        /// <summary>
        /// Handle the specified request message asynchronously.
        /// </summary>
        /// <param name="requestMessage">
        /// Request message.
        /// </param>
        public async Task Handle(AssignTicketRequest requestMessage)
        {
            // Any exception from the assignment or from the first send is logged and turned into a
            // Failed response; if that second send throws as well, the exception leaves Handle and
            // reaches the bus.
            try
            {
                var result = await AssignTicket(requestMessage);
                await SendAssignTicketResponseMessage(result, requestMessage);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                await SendAssignTicketResponseMessage(ActionResult.Failed, requestMessage);
            }
        }

        #endregion

        #region private methods        
        /// <summary>
        /// Assign Ticket
        /// </summary>
        /// <param name="requestMessage">
        /// Request message.
        /// </param>
        private async Task<ActionResult> AssignTicket(AssignTicketRequest requestMessage)
        {
            // Stays Failed unless every step below completes. A request with no assignment
            // history, an empty or null handler list, or a ticket id that matches no row is
            // answered with Failed and nothing is written.
            var defaultResult = ActionResult.Failed;


            // Check if message is not null
            if (requestMessage.AssignHistory != null &&
                requestMessage.HandlerList != null && requestMessage.HandlerList.Any())
            {
                // Both managers are disposed when their blocks end, also when an exception
                // propagates out to Handle.
                using (var pm = new PersistenceManager())
                {
                    using (var cdrPersistenceManager = pm.CdrPersistenceManager())
                    {
                        IQuery query =
                            cdrPersistenceManager.Session.CreateQuery(
                                "select t from Dorneno.Kcs.Tickets.Entities.Ticket t where t.Id=:TicketId");
                        query.SetParameter("TicketId", requestMessage.AssignHistory.TicketId);
                        query.SetTimeout(-1);
                        var ticketEntities =
                            query.List<Ticket>();

                        // Only the first matching ticket is used later; an empty list leaves the
                        // result Failed.
                        if (ticketEntities != null && ticketEntities.Count > 0)
                        {
                            //  save
                            var assignHistory = TicketHistory.FromDto(requestMessage.AssignHistory);
                            cdrPersistenceManager.Save(assignHistory);

                            // Each handler is given the ticket id from the assignment history
                            // rather than from its own DTO, a creation time of now and the active
                            // flag before it is saved.
                            var ticketHandlers = TicketHandler.FromDto(requestMessage.HandlerList);
                            foreach (var ticketHandler in ticketHandlers)
                            {
                                ticketHandler.TicketId = requestMessage.AssignHistory.TicketId;
                                ticketHandler.CreatedOn = DateTime.Now;
                                ticketHandler.IsActive = true;
                                cdrPersistenceManager.Save(ticketHandler);
                            }

                            // Deactivates every other handler row of the same ticket, leaving only
                            // this request's list active. For example, if ticket 7 had handlers 3
                            // and 4 and the new handlers have ids 9 and 10, the update sets
                            // IsActive to false where TicketId is 7 and Id is not in (9, 10), so 3
                            // and 4 are turned off.
                            var queryUpdateTicketHandler = cdrPersistenceManager.Session
                                .CreateQuery(
                                    "update Dorneno.Kcs.Tickets.Entities.TicketHandler set IsActive = :IsActive where TicketId=:TicketId and Id not in (:TicketHandlerIds)");
                            queryUpdateTicketHandler.SetParameter("IsActive", false);
                            queryUpdateTicketHandler.SetParameter("TicketId", requestMessage.AssignHistory.TicketId);
                            var ticketHandlerIds = ticketHandlers.Select(h => h.Id).ToList();
                            queryUpdateTicketHandler.SetParameterList("TicketHandlerIds", ticketHandlerIds);
                            queryUpdateTicketHandler.SetTimeout(-1);
                            queryUpdateTicketHandler.ExecuteUpdate();

                            //  update ticket
                            var ticketEntity = ticketEntities[0];

                            // The session is closed first; afterwards the loaded ticket is changed
                            // and saved again through the same manager.
                            cdrPersistenceManager.CloseSession();

                            // The handler, related-entity, field-data and third-party collections
                            // are set to null on the entity, and only the change date is given a
                            // new value before the save.
                            ticketEntity.HandlerList = null;
                            ticketEntity.RelatedEntityList = null;
                            ticketEntity.FieldDataList = null;
                            ticketEntity.ThirdParties = null;
                            ticketEntity.LastChangedDate = DateTime.Now;
                            cdrPersistenceManager.Save(ticketEntity);

                            // Save ticket history
                            requestMessage.CurrentHandlerTextList = SendEmailHelper.GetCurrentHandlerListText(requestMessage.HandlerList);
                            // Handler history is written with the ticket entity as it was just
                            // saved, so its collections are null at this point.
                            await Common.SaveAssignHandlerHistory(requestMessage, ticketEntity, _bus);

                            //Code to send assign ticket notification email
                            var ticketDto = Ticket.ToDto(ticketEntity);
                            // The entity's handler list was set to null above, so the request's
                            // handler list and the handler text computed earlier are copied onto
                            // the DTO for the email.
                            ticketDto.HandlerList = requestMessage.HandlerList;
                            ticketDto.CreatedByText = SendEmailHelper.GetEmployeeNameById(ticketDto.CreatedBy);
                            ticketDto.CurrentHandlerTextList = requestMessage.CurrentHandlerTextList;
                            await SendEmailHelper.SendTicketHandlerNotificationEmail(ticketDto, requestMessage, _bus, true);
                            // SUCCESS is set only after the email call returns. An exception in
                            // any earlier step skips this line, and Handle sends Failed even when
                            // rows were already saved.
                            defaultResult = ActionResult.SUCCESS;
                        }
                    }
                }
            }

            return defaultResult;
        }

        /// <summary>
        /// Send ticket assigned response.
        /// </summary>
        /// <param name="result">
        /// Operation result.
        /// </param>
        /// <param name="forwardTicketRequest">
        /// AssignTicketRequest message.
        /// </param>
        private async Task SendAssignTicketResponseMessage(ActionResult result,
                                                     AssignTicketRequest forwardTicketRequest)
        {
            _logger.Debug("Sending CreateTicketResponse");

            // EntityId uses the null-conditional operator, so a request without assignment history
            // still yields a response with a null entity id. MessageId reads the correlation id
            // header of the message being handled, so this must run inside a bus message context.
            var ticketResponse = new AssignTicketResponse
                                {
                                    Result = result,
                                    EntityId = forwardTicketRequest.AssignHistory?.TicketId,
                                    Handler = GetType().FullName,
                                    MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
                                    SessionId = forwardTicketRequest.SessionId,
                                    UserId = forwardTicketRequest.UserId,
                                    UniqueId = forwardTicketRequest.UniqueId
                                };
            var forwardTicketResponse = MessageExtension
                .InstantiateFrom<AssignTicketRequest, AssignTicketResponse>(
                    ticketResponse, forwardTicketRequest);
            await AldevikBus.Send(_bus, HubQueueName.TICKET, forwardTicketResponse);
        }
        #endregion
    }
}
