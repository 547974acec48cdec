/*
 * Handles a request that records an attempt on a ticket. When the request carries attempt history,
 * AttemptTicket loads the ticket by id, saves the attempt history row, clears the ticket's
 * collections, sets its change date, saves it and records attempt history. Handle then sends the
 * result to the ticket hub queue; an exception is logged and answered with Failed.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Tickets.Dtos;
using Dorneno.Kcs.Tickets.Entities;
using Dorneno.Kcs.Tickets.Messages;
using log4net;
using NHibernate;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Rebus.Handlers;
using Rebus.Bus;
using Rebus.Messages;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Tickets.Cdr
{
    /// <summary>
    /// Summary description for <see cref="AttemptTicketHandler"/>
    /// </summary>    
    public class AttemptTicketHandler : IHandleMessages<AttemptTicketRequest>
    {
        #region member variables

        private ILog _logger;

        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AttemptTicketHandler"/> class.
        /// </summary>
        public AttemptTicketHandler(IBus bus)
        {
            _bus = bus;
            _logger = log4net.LogManager.GetLogger(typeof(AttemptTicketHandler));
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
        public async Task Handle(AttemptTicketRequest requestMessage)
        {
            try
            {
                // When attempt history is null the try body does nothing, so the request gets no
                // response at all.
                if (requestMessage.AttemptHistory != null)
                {
                    var result = await AttemptTicket(requestMessage);
                    await SendAttemptTicketResponseMessage(result, requestMessage);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the attempt or from the first send become a Failed response; if
                // sending that response also throws, the exception leaves Handle.
                _logger.Error(ex);
                await SendAttemptTicketResponseMessage(ActionResult.Failed, requestMessage);
            }
        }

        #endregion

        #region private methods        
        /// <summary>
        /// Attempt Ticket
        /// </summary>
        /// <param name="requestMessage">
        /// Request message.
        /// </param>
        private async Task<ActionResult> AttemptTicket(AttemptTicketRequest requestMessage)
        {
            // Starts as Failed; a ticket id that matches no row leaves it Failed with nothing
            // written.
            var actionResult = ActionResult.Failed;

            // Repeats the check made in Handle, so this method also returns Failed on its own when
            // there is no attempt history.
            if (requestMessage.AttemptHistory != null)
            {
                using (var pm = new PersistenceManager())
                {
                    using (var cdrPersistenceManager = pm.CdrPersistenceManager())
                    {
                        IQuery query =
                            cdrPersistenceManager.Session.CreateQuery(
                                "select cn from Dorneno.Kcs.Tickets.Entities.Ticket cn where cn.Id=:TicketId");
                        query.SetParameter("TicketId", requestMessage.AttemptHistory.TicketId);
                        query.SetTimeout(-1);
                        var ticketEntities =
                            query.List<Ticket>();

                        if (ticketEntities != null && ticketEntities.Any())
                        {
                            //  save
                            var attemptHistory = TicketHistory.FromDto(requestMessage.AttemptHistory);
                            cdrPersistenceManager.Save(attemptHistory);
                            // SUCCESS is set as soon as the history row is saved, before the
                            // ticket update. An exception in the steps below still reaches Handle,
                            // which then sends Failed instead.
                            actionResult = ActionResult.SUCCESS;

                            //  update ticket
                            cdrPersistenceManager.CloseSession();
                            // Only the first matching ticket is used. The session is already
                            // closed when its collections are set to null and its change date is
                            // set, and it is then saved through the same manager.
                            var ticketEntity = ticketEntities[0];

                            ticketEntity.HandlerList = null;
                            ticketEntity.RelatedEntityList = null;
                            ticketEntity.FieldDataList = null;
                            ticketEntity.ThirdParties = null;
                            ticketEntity.LastChangedDate = DateTime.Now;
                            cdrPersistenceManager.Save(ticketEntity);

                            // Save ticket history
                            await Common.SaveAttemptHistory(requestMessage, ticketEntity, _bus);
                        }
                    }
                }
            }

            return actionResult;
        }

        /// <summary>
        /// Send ticket attempted response.
        /// </summary>
        /// <param name="result">
        /// Operation result.
        /// </param>
        /// <param name="requestMessage">
        /// AttemptTicketRequest message.
        /// </param>
        private async Task SendAttemptTicketResponseMessage(ActionResult result,
                                                      AttemptTicketRequest requestMessage )
        {
            _logger.Debug("Sending AttemptTicketResponse");

            // EntityId is the attempt history's own Id, not the ticket id, and is read without a
            // null check. MessageId comes from the correlation id header of the message being
            // handled.
            var ticketResponse = new AttemptTicketResponse
                                {
                                    Result = result,
                                    EntityId = requestMessage.AttemptHistory.Id,
                                    Handler = GetType().FullName,
                                    MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
                                    SessionId = requestMessage.SessionId
                                };
            var forwardTicketResponse = MessageExtension
                .InstantiateFrom<AttemptTicketRequest, AttemptTicketResponse>(
                    ticketResponse, requestMessage);
            // Goes to the ticket hub queue, the same destination the assign handler uses.
            await AldevikBus.Send(_bus, HubQueueName.TICKET, forwardTicketResponse);
        }
        #endregion
    }
}
