/*
 * Handles a Rebus request to unlink related entities from a ticket and then replies on the ticket
 * hub queue. Handle loads the source ticket by id through a CDR persistence session and deletes
 * each of the ticket's related-entity records whose EntityId matches a destination object id. It
 * then sends a Success response that carries the incoming message's correlation data. If anything
 * throws, no response is sent and the exception is logged and rethrown.
 */
using Rebus.Bus;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using NHibernate;
using Rebus.Handlers;
using Rebus.Pipeline;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Tickets.Entities;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Tickets.Dtos;

namespace Dorneno.Kcs.Tickets.Cdr
{
    public class UnlinkRelatedEntityHandler : IHandleMessages<UnlinkRelatedEntityRequest>
    {
        private static readonly log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(UnlinkRelatedEntityHandler));
        private readonly IBus _bus;
        public UnlinkRelatedEntityHandler(IBus bus)
        {
            _bus = bus;
        }

        public async Task Handle(UnlinkRelatedEntityRequest requestMessage)
        {
            try
            {
                // When there is no source, or the destination list is null or empty, nothing is
                // deleted but a Success response is still sent.
                if (requestMessage.SourceObject != null && requestMessage.DestinationObjects != null && requestMessage.DestinationObjects.Any())
                {
                    using (var persistenceManagerFactory = new PersistenceManager())
                    {
                        using (var persistenceManager = persistenceManagerFactory.CdrPersistenceManager())
                        {
                            // Interpolating typeof(Ticket) puts the type's full name into the HQL
                            // as the entity name, while the id is bound as a named parameter.
                            var query = $"SELECT t FROM {typeof(Ticket)} t WHERE t.Id=:id";
                            var ticketQuery = persistenceManager.Session.CreateQuery(query);
                            ticketQuery.SetParameter("id", requestMessage.SourceObject.ObjectId);
                            ticketQuery.SetTimeout(-1);
                            // Distinct collapses repeated references to the same entity instance,
                            // so tickets[0] is simply the first match.
                            var tickets = ticketQuery.List<Ticket>().Distinct().ToList();

                            if (tickets != null && tickets.Any())
                            {
                                var ticket = tickets[0];
                                if (ticket != null && ticket.RelatedEntityList != null && ticket.RelatedEntityList.Any())
                                {
                                    foreach (var unlinkRelatedEntity in requestMessage.DestinationObjects)
                                    {
                                        // Only the first related entity whose EntityId matches is
                                        // deleted for each destination. Destination ids with no
                                        // match are skipped silently, so a list with EntityIds A,
                                        // A, B and destinations A, C loses one A only.
                                        var relatedEntity = ticket.RelatedEntityList.FirstOrDefault(r => r.EntityId == unlinkRelatedEntity.ObjectId);
                                        if (relatedEntity != null)
                                        {
                                            persistenceManager.Delete(relatedEntity);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // This runs after both persistence scopes have been disposed, and it runs even
                // when nothing matched.
                await SendUnlinkRelatedEntityResponse(requestMessage);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and rethrown, so Rebus sees the message as failed and
                // retries it under its own retry policy.
                _logger.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// Runs the same lookup as Handle and returns the first match, or null after logging a
        /// warning when no ticket has that id.
        /// </summary>
        private Ticket GetTicketById(string id)
        {
            Ticket result = null;
            using (var persistenceManagerFactory = new PersistenceManager())
            {
                using (var persistenceManager = persistenceManagerFactory.CdrPersistenceManager())
                {
                    var query = $"SELECT t FROM {typeof(Ticket)} t WHERE t.Id=:id";
                    var ticketQuery = persistenceManager.Session.CreateQuery(query);
                    ticketQuery.SetParameter("id", id);
                    ticketQuery.SetTimeout(-1);
                    var tickets = ticketQuery.List<Ticket>().Distinct().ToList();
                    if (tickets.Any())
                    {
                        result = tickets[0];
                    }
                    else
                    {
                        _logger.WarnFormat("Ticket with id '{0}' was not found", id);
                    }
                }
            }
            return result;
        }

        private async Task SendUnlinkRelatedEntityResponse(Message requestMessage)
        {
            _logger.Debug("Sending SendUnlinkRelatedEntityResponse");
            // MessageId comes from the Rebus correlation header of the message being handled, so
            // MessageContext.Current must be available here. Result is always Success.
            var responseMessage = new UnlinkRelatedEntityResponse
            {
                Result = ActionResult.Success,
                Handler = GetType().FullName,
                SessionId = requestMessage.SessionId,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                UniqueId = requestMessage.UniqueId,
            }.InstantiateFrom(requestMessage);
            // The response goes to the TICKET hub queue through the AldevikBus helper, not through
            // a direct reply on the bus.
            await AldevikBus.Send(_bus, HubQueueName.TICKET, responseMessage);
        }
    }
}
