/*
 * Deletes contact history records (ContactMoment entities) from the CDR store and replies with the
 * outcome on the contact history hub queue. Handle resolves the IDs from the request. Up to 200
 * records are deleted inline. For a larger set it replies Success at once and defers the same
 * message, flagged as a scheduler request, by the delay PrivacySettings.GetScheduleTime returns.
 * When that deferred copy comes back, its records are deleted, a bulk-delete note is sent to the
 * requesting user through the notes queue, and a second response goes to the hub.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.ContactHistory.Messages;
using log4net;
using Rebus.Bus;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Core.ITOps;
using NHibernate;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.ContactHistory.Entities;
using Dorneno.Kcs.Core.Repository;
using Rebus;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Notes.Dtos;
using Dorneno.Kcs.Notes.Messages;

namespace Dorneno.Kcs.ContactHistory.Cdr
{
    public class DeleteContactHistoryHandler : IHandleMessages<DeleteContactHistoryRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;
        public IBus Bus => _bus;

        public DeleteContactHistoryHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(DeleteContactHistoryHandler));
        }

        /// <summary>
        /// The result stays Failed unless a deletion path finishes. Any exception is logged and
        /// swallowed, so the closing response is still attempted with the result reached so far.
        /// </summary>
        public async Task Handle(DeleteContactHistoryRequest message)
        {
            var result = ActionResult.Failed;

            try
            {
                // A single ContactHistoryId takes precedence over ContactHistoryIdList, and blank
                // entries in the list are dropped.
                List<string> contactHistoryIdList = GetContactHistoryIdList(message);
                // With nothing to delete, a Failed response is sent and the method returns early,
                // so the closing response is not sent a second time.
                if (contactHistoryIdList == null || !contactHistoryIdList.Any())
                {
                    _logger.Warn("No valid contact history IDs found for deletion.");
                    await SendDeleteContactHistoryResponse(result, message);
                    return;
                }

                // Only the deferred copy of an oversized request reaches this branch. Its elapsed
                // time in minutes goes into the user's note, and its deletion result also goes
                // into the closing response.
                if (message.IsSchedulerRequest)
                {
                    _logger.Debug($"Processing scheduled deletion for {contactHistoryIdList.Count} contact history records.");
                    var startTime = System.DateTime.Now;
                    result = DeleteContactHistoriesByIds(contactHistoryIdList);
                    _logger.Debug($"Completed scheduled deletion for {contactHistoryIdList.Count} contact history records with result: {result}.");
                    var totalTime = (System.DateTime.Now - startTime).TotalMinutes;
                    await SendContactHistoryDeletionNotification(result, message, totalTime);
                }
                else
                {
                    // The threshold is inclusive: 200 IDs are deleted now, while 201 are deferred.
                    if (contactHistoryIdList.Count <= 200)
                    {
                        result = DeleteContactHistoriesByIds(contactHistoryIdList);
                    }
                    else
                    {
                        // Success here only means the deletion was scheduled; the real outcome
                        // reaches the user later through the note and the second response.
                        result = ActionResult.Success;
                        var scheduleTime = PrivacySettings.GetScheduleTime();

                        // The flag must be set before deferring, or the returned copy would land
                        // in this branch again and be deferred without end.
                        message.IsSchedulerRequest = true;

                        _logger.Debug($"Scheduling deletion for {contactHistoryIdList.Count} contact history records at {scheduleTime}.");

                        // GetScheduleTime returns a delay from now, not a time of day. For
                        // example, at 14:30 with a 19:00 schedule the message is delayed by 4h30m.
                        await Bus.DeferLocal(scheduleTime, message);
                    }
                }
            }
            catch (System.Exception exp)
            {
                _logger.Error(exp);
            }

            await SendDeleteContactHistoryResponse(result, message);
        }

        /// <summary>
        /// On success the text gets the count, the current time and the minutes taken; the failure
        /// text gets only the count and time. The count is taken from ContactHistoryIdList as sent,
        /// so it includes any blank entries that were filtered before deletion.
        /// </summary>
        private async Task SendContactHistoryDeletionNotification(ActionResult result, DeleteContactHistoryRequest request,double totalMinutes)
        {
            string notificationMessage = result == ActionResult.Success ? string.Format(Resources.ToString("BULK_CONTACTHISTORY_DELETE_MESSAGE_SUCCESS"), request.ContactHistoryIdList.Count, System.DateTime.Now, totalMinutes) : string.Format(Resources.ToString("BULK_CONTACTHISTORY_DELETE_MESSAGE_FAILED"), request.ContactHistoryIdList.Count, System.DateTime.Now);

            var noteEntityDto = new NoteEntityDto
            {
                Description = notificationMessage,
                NoteType = NoteType.BulkDeleteNotification,
                Title = notificationMessage,
                CreatedById = request.UserId,
                Status = NoteStatus.Active,
                OnDateTime = System.DateTime.Now
            };

            // The same note DTO is embedded in the notification, which is published to the
            // requesting user as an employee handler.
            var notificationMessageDto = new NotificationMessageDto
            {
                Publish = PublishTo.User,
                HandlerType = HandlerType.Employee,
                NoteEntity = noteEntityDto,
                HandlerId = request.UserId
            };

            var addNoteRequest = new AddNoteRequest
            {
                NoteEntityDto = noteEntityDto,
                NotificationMessageDto = notificationMessageDto,
                FromHandler = "Dorneno.Kcs.ContactHistory.Cdr",
                SessionId = SessionTokenManager.StaticSystemSessionId,
                UserId = request.UserId
            };
            _logger.Debug($"Sending bulk delete notification for {request.ContactHistoryIdList.Count} contact history records with result: {result} with message: {notificationMessage}");
            await AldevikBus.Send(_bus, ComponentQueueName.NOTES_CDR, addNoteRequest);
        }

        /// <summary>
        /// Records are loaded and deleted in batches of ten IDs. For example, 25 IDs give batches
        /// at offsets 0, 10 and 20 with sizes 10, 10 and 5.
        /// </summary>
        private ActionResult DeleteContactHistoriesByIds(List<string> idLists)
        {
            ActionResult result = ActionResult.Failed;

            _logger.Debug($"Starting deletion of {idLists.Count} contact history records.");
            try
            {
                using (PersistenceManager persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                    {
                        // The query is built once, and its IdList parameter is rebound for each
                        // batch.
                        IQuery query = cdrPersistenceManager.Session.CreateQuery("select cm from Dorneno.Kcs.ContactHistory.Entities.ContactMoment cm WHERE cm.Id IN (:IdList)");

                        for (int i = 0; i < idLists.Count; i += 10)
                        {
                            query.SetParameterList("IdList", idLists.Skip(i).Take(10).ToList());
                            query.SetTimeout(-1);
                            IList<ContactMoment> result1 = query.List<ContactMoment>();

                            // IDs with no matching row simply produce fewer entities; they do not
                            // fail the batch.
                            if (result1 != null)
                            {
                                cdrPersistenceManager.Delete(result1);
                            }
                        }

                        // Success is reached only after every batch has been processed without an
                        // exception. An exception in any batch is logged by the catch below, and
                        // the method returns Failed.
                        result = ActionResult.Success;
                    }
                }

                _logger.Debug($"Completed deletion of {idLists.Count} contact history records with result: {result}.");
            }
            catch (System.Exception exp)
            {
                _logger.Error(exp);
            }

            return result;
        }

        /// <summary>
        /// Identity fields are copied from the request. EntityId carries only the single
        /// ContactHistoryId field, never the list.
        /// </summary>
        private async Task SendDeleteContactHistoryResponse(ActionResult result, DeleteContactHistoryRequest message)
        {
            var messageResponse = new DeleteContactHistoryResponse
            {
                Result = result,
                UserId = message.UserId,
                MessageId = message.MessageId,
                UICulture = message.UICulture,
                LogOnName = message.LogOnName,
                EntityId = message.ContactHistoryId,
                Handler = GetType().FullName
            };

            await AldevikBus.Send(_bus, HubQueueName.CONTACTHISTORY, messageResponse);
        }

        /// <summary>
        /// A null message yields an empty list, so the caller treats it like a request with no IDs.
        /// </summary>
        private static List<string> GetContactHistoryIdList(DeleteContactHistoryRequest message)
        {
            if (message == null)
            {
                return new List<string>();
            }

            if (!string.IsNullOrEmpty(message.ContactHistoryId))
            {
                return new List<string> { message.ContactHistoryId };
            }

            return message.ContactHistoryIdList?.Where(id => !string.IsNullOrEmpty(id)).ToList() ?? new List<string>();
        }
    }
}
