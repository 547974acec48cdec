/*
 * Closes a ticket when a HandleTicketRequest arrives and answers the ticket hub with a
 * HandleTicketResponse carrying Success or Failed. Handle runs HandleTicket and sends its result;
 * if anything throws, it logs the error and sends Failed instead. HandleTicket works in one CDR
 * persistence context. It loads the ticket by id, saves the handling history, may replace the
 * active handler with the requesting user, and marks the ticket "afgesloten" with a close date and
 * result text. It then hands the history to Common.SaveHandleHistory and finally sets the ticket's
 * status field row to "afgesloten".
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Tickets.Entities;
using Dorneno.Kcs.Tickets.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.Tickets.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Tickets.Cdr
{
    public class HandleTicketHandler : IHandleMessages<HandleTicketRequest>
    {
        private readonly ILog _logger;
        private readonly IBus _bus;

        public IBus Bus => _bus;

        public HandleTicketHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(HandleTicketHandler));
        }

        /// <summary>
        /// Any exception from HandleTicket, including a database error, is logged and turned into a
        /// Failed response, so the requester still gets an answer.
        /// </summary>
        public async Task Handle(HandleTicketRequest requestMessage)
        {
            try
            {
                var result = await HandleTicket(requestMessage);
                await SendHandleTicketResponseMessage(result, requestMessage);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                await SendHandleTicketResponseMessage(ActionResult.Failed, requestMessage);
            }
        }

        /// <summary>
        /// Returns Success only when the ticket id matches a ticket. A null HandleHistory returns
        /// Failed without touching the database. An unknown ticket id also returns Failed, but the
        /// status-field update further down still runs for it.
        /// </summary>
        private async Task<ActionResult> HandleTicket(HandleTicketRequest requestMessage)
        {
            var result = ActionResult.Failed;
            if (requestMessage.HandleHistory != null)
            {
                using (var pm = new PersistenceManager())
                {
                    using (var pmCdr = pm.CdrPersistenceManager())
                    {
                        // The query returns a list, and only its first element is treated as the
                        // ticket.
                        var c =
                            pmCdr.Session.CreateQuery(
                                "select cn from Dorneno.Kcs.Tickets.Entities.Ticket cn where cn.Id=:TicketId");
                        c.SetParameter("TicketId", requestMessage.HandleHistory.TicketId);
                        c.SetTimeout(-1);
                        var cnResult = c.List<Ticket>();

                        if (cnResult != null && cnResult.Any())
                        {
                            // The history row is saved before any handler or state change, and
                            // result becomes Success at this point. A later exception still turns
                            // the reply into Failed through the catch in Handle.
                            TicketHistory handle = TicketHistory.FromDto(requestMessage.HandleHistory);
                            pmCdr.Save(handle);
                            result = ActionResult.Success;
                            Ticket caseNote = cnResult[0];
                            // Takes the first handler flagged active, or null when none is active.
                            TicketHandler handler = caseNote.HandlerList.FirstOrDefault(x => x.IsActive);
                            // The handler is replaced when the setting is on and the active
                            // handler's id differs from the requester, which includes a ticket
                            // with no active handler. Example: active handler 12 and UserId 30
                            // deactivates every handler and adds handler 30 as active; with UserId
                            // 12 nothing changes.
                            if (HandlerSettings.UpdateHandlerOnHandle && handler?.HandlerId != requestMessage.UserId)
                            {
                                // One bulk HQL update clears IsActive on every handler row of the
                                // ticket, so the handler saved next is the only active one.
                                var handlerQry = pmCdr.Session
                                    .CreateQuery(
                                        "update Dorneno.Kcs.Tickets.Entities.TicketHandler set IsActive = :IsActive where TicketId=:TicketId");
                                handlerQry.SetParameter("IsActive", false);
                                handlerQry.SetParameter("TicketId", caseNote.Id);
                                handlerQry.SetTimeout(-1);
                                handlerQry.ExecuteUpdate();
                                TicketHandler newHandler = new TicketHandler
                                {
                                    TicketId = caseNote.Id,
                                    HandlerId = requestMessage.UserId,
                                    HandlerType = HandlerType.Employee,
                                    Reason = "afgesloten",
                                    CreatedOn = DateTime.Now,
                                    IsActive = true
                                };
                                pmCdr.Save(newHandler);
                            }

                            // The session is closed before the loaded ticket is edited, and its
                            // collection properties are set to null, so the ticket is saved with
                            // only its own fields changed.
                            pmCdr.CloseSession();
                            caseNote.HandlerList = null;
                            caseNote.RelatedEntityList = null;
                            caseNote.FieldDataList = null;
                            caseNote.ThirdParties = null;
                            caseNote.LastChangedDate = DateTime.Now;
                            caseNote.ClosedDate = DateTime.Now;
                            caseNote.State = "afgesloten";
                            // Example: Reason "Solved" and ReasonFreeText "called back" give
                            // "Solved", a platform line break, then "called back".
                            caseNote.Result = requestMessage.HandleHistory.Reason + Environment.NewLine +
                                              requestMessage.HandleHistory.ReasonFreeText;
                            pmCdr.Save(caseNote);
                            // Runs only after the ticket has been saved. It receives this
                            // handler's bus.
                            await Common.SaveHandleHistory(requestMessage, caseNote, this._bus);
                            
                        }

                        // This runs whenever HandleHistory is set, whether or not the ticket was
                        // found. It never changes the returned result.
                        var d =
                            pmCdr.Session.CreateQuery(
                                "select tfd from Dorneno.Kcs.Tickets.Entities.TicketFieldData tfd where tfd.FieldId=:StatusFieldId and " +
                                "tfd.TicketId=:TicketId");
                        d.SetParameter("StatusFieldId", requestMessage.HandleHistory.StatusFieldId); // State
                        d.SetParameter("TicketId", requestMessage.HandleHistory.TicketId); // State
                        d.SetTimeout(-1);
                        var tfdf = d.List<TicketFieldData>();
                        // zet de state van de ticket op afgesloten
                        if (tfdf != null && tfdf.Any())
                        {
                            // Only the first matching field row is updated. With no match, the
                            // status field is left as it is.
                            TicketFieldData fieldData = tfdf[0];
                            fieldData.Data = "afgesloten";
                            pmCdr.Save(fieldData);
                        }
                    }
                }
            }

            return result;
        }

        private async Task SendHandleTicketResponseMessage(ActionResult result, HandleTicketRequest handleTicketRequest)
        {
            _logger.Debug("Sending HandleTicketResponse");
            // MessageId is read from the Rebus correlation-id header of the message now being
            // handled, so this only works inside a message context.
            var handleTicketResponse = new HandleTicketResponse
            {
                Result = result,
                Handler = GetType().FullName,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                SessionId = handleTicketRequest.SessionId,
                UserId = handleTicketRequest.UserId,
                UniqueId = handleTicketRequest.UniqueId
            }.InstantiateFrom(handleTicketRequest);
            // The response goes to the ticket hub queue.
            await AldevikBus.Send(_bus, HubQueueName.TICKET, handleTicketResponse);
        }
    }
}
