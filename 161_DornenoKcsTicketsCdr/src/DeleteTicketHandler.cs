/*
 * Handles a delete-ticket request. It looks the ticket up by id through the persistence manager
 * returned by CdrPersistenceManager and deletes the first match. It then sends an entity-history
 * "deleted" request and a Success DeleteTicketResponse on the ticket hub queue. A null id or an id
 * with no matching row gets a Failure response instead. Any exception is logged rather than
 * rethrown and, when a bus is present, is sent on the same queue as a ticket business-exception
 * message.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.Tickets.Entities;
using Dorneno.Kcs.Tickets.Messages;
using log4net;
using NHibernate;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.SystemComponents.Dtos;
using Dorneno.Kcs.Tickets.Dtos;

namespace Dorneno.Kcs.Tickets.Cdr
{
	public class DeleteTicketHandler : IHandleMessages<DeleteTicketRequest>
	{
		private readonly IBus _bus;
		private ILog _logger;

		public IBus Bus
		{
			get { return _bus; }
		}

		public DeleteTicketHandler(IBus bus)
		{
			_bus = bus;
			_logger = LogManager.GetLogger(typeof (DeleteTicketHandler));
		}

		public async Task Handle(DeleteTicketRequest requestMessage)
		{
			try
			{
				// A null TicketId skips the database and answers Failure, and an unknown id also
				// answers Failure, so the requester gets the same result for both.
				if (requestMessage.TicketId != null)
				{
					using (PersistenceManager pm = new PersistenceManager())
					{
						using (IPersistenceManager cdrPm = pm.CdrPersistenceManager())
						{
							var query = cdrPm.Session.CreateQuery("select t from Dorneno.Kcs.Tickets.Entities.Ticket t where t.Id=:TicketId");
							query.SetParameter("TicketId", requestMessage.TicketId);
							query.SetTimeout(-1);
							IList<Ticket> tickets = query.List<Ticket>();

							//Delete the ticket if found.
							if (tickets != null && tickets.Count > 0)
							{
								// Only the first matching ticket is deleted; the history request
								// and then the success response are sent after the Delete call
								// returns.
								cdrPm.Delete(tickets[0]);
								await EntityHistoryHelper.SendEntityHistoryRequest(requestMessage, requestMessage.TicketId, typeof(Ticket).FullName, typeof(DeleteTicketHandler).Namespace, EntityHistoryAction.EntityDeleted, _bus);
								await SendDeleteTicketResponseMessage(ActionResult.Success, requestMessage);
							}
							else
							{
								await SendDeleteTicketResponseMessage(ActionResult.Failure, requestMessage);
							}
						}
					}
				}
				else
				{
					await SendDeleteTicketResponseMessage(ActionResult.Failure, requestMessage);
				}
			}
			catch (Exception e)
			{
				// The exception is swallowed here: the requester receives a
				// TicketBusinessExceptionMessage on the ticket hub queue instead of a
				// DeleteTicketResponse, and nothing at all is sent if the bus is null.
				_logger.Error(e);
				if (_bus != null)
				{
					BusinessExceptionMessage busMessage = ExceptionTransmitter.GetMessageUsingException<TicketBusinessExceptionMessage>(requestMessage, e);
					await AldevikBus.Send(_bus, HubQueueName.TICKET, busMessage);
				}
			}
		}

		/// <summary>
		/// MessageId comes from the correlation-id header of Rebus's MessageContext.Current, so
		/// this must run while a message is being handled; EntityId echoes the requested id even on
		/// Failure.
		/// </summary>
		private async Task SendDeleteTicketResponseMessage(ActionResult result, DeleteTicketRequest requestMessage)
		{
			_logger.Debug("Sending DeleteTicketResponse");
			DeleteTicketResponse responseMessage = new DeleteTicketResponse
			                                       	{
			                                       		Result = result,
			                                       		EntityId = requestMessage.TicketId,
			                                       		Handler = this.GetType().FullName,
			                                       		MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
			                                       		SessionId = requestMessage.SessionId,
			                                       		UserId = requestMessage.UserId,
			                                       		UniqueId = requestMessage.UniqueId
			                                       	}.InstantiateFrom(requestMessage);
			await AldevikBus.Send(_bus, HubQueueName.TICKET, responseMessage);
		}
	}
}
