/*
 * Saves a notification message for a note and answers with an AddNotificationMessageResponse. The
 * DTO is converted to an entity and given the id of any notification already stored for the same
 * note, so the save targets that record, and then the entity is saved. The reply copies the
 * request's UniqueId for correlation. It goes either to the queue derived from FromHandler or to
 * this endpoint's own queue. Any exception is logged and answered with Error when a request
 * exists.
 */
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Notes.Entities;
using Dorneno.Kcs.Notes.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Notes.Cdr
{
    public class AddNotificationMessageHandler : IHandleMessages<AddNotificationMessageRequest>
    {
        #region Properties

        public IBus Bus { get { return this._bus; } }
        private readonly IBus _bus;
        ILog _logger;

        #endregion Properties

        #region Constructor

        public AddNotificationMessageHandler(IBus bus)
        {
            this._bus = bus;
            this._logger = LogManager.GetLogger(typeof(AddNotificationMessageHandler));
        }

        #endregion Constructor

        #region IHandleMessages<AddNotificationMessageRequest>

        public async Task Handle(AddNotificationMessageRequest requestMessage)
        {
            try
            {
                if (requestMessage != null && requestMessage.NotificationMessageDto != null)
                {
                    NotificationMessageEntity notificationMessageEntity = NotificationMessageEntity.FromDto(requestMessage.NotificationMessageDto);
                    if (notificationMessageEntity != null)
                    {
                        using (PersistenceManager manager = new PersistenceManager())
                        using (IPersistenceManager persistenceManager = manager.CdrPersistenceManager())
                        {
                            // The lookup uses its own persistence manager and returns an empty
                            // string when the note has no stored notification. NoteEntity must be
                            // set, or this line throws and the catch answers Error.
                            notificationMessageEntity.Id = GetExistingNotificationId(notificationMessageEntity.NoteEntity.Id);
                            persistenceManager.Save(notificationMessageEntity);
                        }
                        await SendAddNotificationMessageResponse(ActionResult.Success, requestMessage);
                        return;
                    }
                    // FromDto returned null, so nothing is saved and Error is sent.
                    await SendAddNotificationMessageResponse(ActionResult.Error, requestMessage);
                    return;
                }
                // Reached when the request or its notification DTO is null.
                await SendAddNotificationMessageResponse(ActionResult.Error, requestMessage);
            }
            catch (Exception ex)
            {
                // Errors are logged and answered with an Error response so a waiting saga gets a reply.
                this._logger.Error(ex);
                if (requestMessage != null)
                {
                    await SendAddNotificationMessageResponse(ActionResult.Error, requestMessage);
                }
            }
        }

        /// <summary>
        /// Returns the id of the first notification message whose note matches, or an empty string
        /// when none does.
        /// </summary>
        private string GetExistingNotificationId(string noteEntityId)
        {
            string result = string.Empty;
            using (PersistenceManager manager = new PersistenceManager())
            using (IPersistenceManager persistenceManager = manager.CdrPersistenceManager())
            {
                var query = persistenceManager.Session.CreateQuery("select nm FROM Dorneno.Kcs.Notes.Entities.NotificationMessageEntity nm where nm.NoteEntity.Id=:NoteEntityId");
                query.SetParameter("NoteEntityId", noteEntityId);
                query.SetTimeout(-1);
                var resultList = query.List<NotificationMessageEntity>();
                if (resultList != null && resultList.Any())
                {
                    result = resultList[0].Id;
                }
            }
            return result;
        }

        /// <summary>
        /// UniqueId is copied from the request so that AddNoteHandler's saga, which correlates on
        /// it, receives this response.
        /// </summary>
        private async Task SendAddNotificationMessageResponse(ActionResult result, Message requestMessage)
        {
            AddNotificationMessageResponse response = new AddNotificationMessageResponse
            {
                ActionResult = result,
                MessageId = requestMessage.MessageId,
                UICulture = requestMessage.UICulture,
                LogOnName = requestMessage.LogOnName,
                UserId = requestMessage.UserId,
                Handler = GetType().FullName,
                UniqueId = requestMessage.UniqueId,
            };
            // A set FromHandler takes the queue-name branch and an empty one goes back on
            // the local queue, which is how replies to AddNoteHandler reach it.
            if (!String.IsNullOrEmpty(requestMessage.FromHandler))
            {
                //send to handler
                await AldevikBus.Send(Bus, ComponentQueueName.GetName(requestMessage.FromHandler), response);
            }
            else
            {
                //publish locally
                await Bus.SendLocal(response);
            }
        }
        #endregion IHandleMessages<AddNotificationMessageRequest>

    }
}
