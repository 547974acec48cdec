/*
 * Answers a ticket-detail request. It loads the ticket by id, keeps only its active handlers,
 * attaches its history and works out whether the requesting user may treat it as their own. It
 * then counts attempts, passes the DTO to Common.UpdateTicketInformation and replies on the ticket
 * hub queue. A ticket that isn't found still gets a response, with a null Ticket. After the reply,
 * an entity-history "accessed" request is sent. Errors on the main path are logged and rethrown,
 * while the history and ownership lookups swallow their own errors and fall back to null and
 * false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.SystemComponents.Dtos;
using Dorneno.Kcs.Tickets.Dtos;
using Dorneno.Kcs.Tickets.Entities;
using Dorneno.Kcs.Tickets.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;

namespace Dorneno.Kcs.Tickets.Cdr
{
	public class FetchDetailRequestHandler : IHandleMessages<FetchTicketDetailRequest>
	{
		private static readonly ILog _logger = LogManager.GetLogger(typeof (FetchTicketDetailRequest));
		private readonly IBus _bus;

		public FetchDetailRequestHandler(IBus bus)
		{
			_bus = bus;
		}

		public async Task Handle(FetchTicketDetailRequest requestMessage)
		{
			_logger.DebugFormat("Received FetchTicketDetailRequest for ticket id '{0}'", requestMessage.TicketId);
			try
			{
				TicketDto ticketDto = GetTicketById(requestMessage);
				if (ticketDto != null)
				{
					// Attempts is the number of history entries with status Attempted: five
					// entries of which two are Attempted give 2, and missing history gives 0.
					ticketDto.Attempts = ticketDto.HistoryList == null ? 0 : ticketDto.HistoryList.Count(h => h.Status == TicketStatus.Attempted);
					Common.UpdateTicketInformation(ticketDto, true);
					ticketDto.ObjectSource = this.GetType().Namespace;
				}
				// The response is sent even when the ticket wasn't found, carrying a null Ticket.
				await SendTicketResponse(ticketDto, requestMessage);

				// The access is recorded after replying, whether or not the ticket existed.
				await EntityHistoryHelper.SendEntityHistoryRequest(requestMessage, requestMessage.TicketId.ToString(), typeof(Ticket).FullName, typeof(FetchDetailRequestHandler).Namespace, EntityHistoryAction.EntityAccessed, _bus);
			}
			catch (Exception e)
			{
				_logger.Error(e);
				// Rethrown after logging, so a failure before the response leaves the requester
				// without one.
				throw;
			}
		}

		/// <summary>
		/// Get ticket with the id from db.
		/// </summary>
		/// <param name="message"></param>
		/// <returns></returns>
		private TicketDto GetTicketById(FetchTicketDetailRequest message)
		{
			TicketDto ticketDto = null;

			using (var pm = new PersistenceManager())
			{
				using (IPersistenceManager cdrPm = pm.CdrPersistenceManager())
				{
					// Fetch ticket information
					string queryString = "SELECT t FROM Dorneno.Kcs.Tickets.Entities.Ticket t WHERE t.Id=:TicketId";
					var query = cdrPm.Session.CreateQuery(queryString);
					query.SetParameter("TicketId", message.TicketId);
					query.SetTimeout(-1);
					// Distinct drops repeated entity references from the result, and the first
					// remaining ticket is used.
					List<Ticket> tickets = query.List<Ticket>().Distinct().ToList();
					if (tickets.Any())
					{
						ticketDto = Ticket.ToDto(tickets[0]);
						// Inactive handlers are removed from the DTO before IsMyTicket runs, so
						// the returned HandlerList shows only active handlers.
						ticketDto.HandlerList = ticketDto.HandlerList.Where(h => h.IsActive).ToList();
						// Opens a second persistence manager while the one above is still open.
						ticketDto.HistoryList = GetTicketHistory(message.TicketId);
						ticketDto.IsMyTicket = IsMyTicket(ticketDto, message);
					}
					else
					{
						_logger.WarnFormat("Ticket with id '{0}' was not found", message.TicketId);
					}
				}
			}
			return ticketDto;
		}

		/// <summary>
		/// True when an active handler on the ticket is one of the user's own handler ids.
		/// Otherwise it is true only if the user holds CanHandleMyDepartmentTicket for this ticket
		/// type and an active handler is one of the user's department handler ids. Any exception
		/// yields false.
		/// </summary>
		private bool IsMyTicket(TicketDto ticketDto, FetchTicketDetailRequest message)
		{
			bool isMyTicket = false;
			try
			{
				List<string> myHandlerIdList = Common.GetMyHandlerIds(message.UserId);
				isMyTicket = ticketDto.HandlerList.Exists(h => h.IsActive && myHandlerIdList.Contains(h.HandlerId));

				// Controlleer of de gebruiker het recht heeft om alle tickets werkvoorraad of afdeling te behandelen
				if (!isMyTicket)
				{
					bool hasRight = Common.HasRight(OperationType.CanHandleMyDepartmentTicket, message.UserId, ticketDto.TicketTypeId, message.UICulture);
					if (hasRight)
					{
						List<string> myDepartmentHandlerIdList = Common.GetMyDepartmentHandlerIds(message.UserId);
						isMyTicket = ticketDto.HandlerList.Exists(h => h.IsActive && myDepartmentHandlerIdList.Contains(h.HandlerId));
					}
				}
			}
			catch (Exception e)
			{
				_logger.Error(e);
			}
			return isMyTicket;
		}

        /// <summary>
        /// Returns null, not an empty list, when the ticket has no history rows or the query fails,
        /// which is why the caller checks HistoryList for null.
        /// </summary>
        private List<TicketHistoryDto> GetTicketHistory(string ticketId)
        {
            List<TicketHistoryDto> historyDto = null;

            try
            {
                using (var pm = new PersistenceManager())
                {
                    using (IPersistenceManager cdrPm = pm.CdrPersistenceManager())
                    {
                        // Fetch ticket history information
                        var query = cdrPm.Session.CreateQuery("SELECT th FROM Dorneno.Kcs.Tickets.Entities.TicketHistory th WHERE th.TicketId=:TicketId");
                        query.SetParameter("TicketId", ticketId);
                        query.SetTimeout(-1);

                        // remove duplicate ticket history
                        List<TicketHistory> tickletHistories = query.List<TicketHistory>().Distinct().ToList();

                        if (tickletHistories.Any())
                        {
                            historyDto = TicketHistory.ToDto(tickletHistories);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }

            return historyDto;
        }

		/// <summary>
		/// Send Response.
		/// </summary>
		/// <param name="ticketDto"></param>
		/// <param name="requestMessage"></param>
		private async Task SendTicketResponse(TicketDto ticketDto, Message requestMessage)
		{
			_logger.Debug("Sending TicketDetailResponse");
			var responseMessage = new FetchTicketDetailResponse
				{
					Handler = this.GetType().FullName,
					MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
					Ticket = ticketDto,
					SessionId = requestMessage.SessionId,
					UniqueId = requestMessage.UniqueId,
					TicketDetailResponseStatus = "Responsed"
				}.InstantiateFrom(requestMessage);
			await AldevikBus.Send(_bus, HubQueueName.TICKET, responseMessage);
		}
	}
}
