/*
 * Stores a viewer record for a notification message and replies with an
 * AddNotificationMessageViewerResponse on the NOTE hub queue. The viewer's user id is taken from
 * the request envelope and the entity is saved. With HideForEveryone, the parent notification
 * message is also marked hidden within the same persistence session. A missing DTO or a failed
 * conversion is answered with Error. Exceptions are logged and, when a bus is set, answered with
 * Error. A null request gets no reply.
 */
using System;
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
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Notes.Cdr
{
    public class AddNotificationMessageViewerHandler : IHandleMessages<AddNotificationMessageViewerRequest>
    {
        #region Properties

        public IBus Bus { get { return this._bus; } }
        private readonly IBus _bus;

        ILog _logger;

        #endregion Properties

        #region Constructor

        public AddNotificationMessageViewerHandler(IBus bus)
        {
            this._bus = bus;
            this._logger = LogManager.GetLogger(typeof(AddNotificationMessageViewerHandler));
        }

        #endregion Constructor

        #region IHandleMessages<AddNotificationMessageViewerRequest>

        public async Task Handle(AddNotificationMessageViewerRequest requestMessage)
        {
            try
            {
                if (requestMessage != null)
                {
                    if (requestMessage.NotificationMessageViewerDto != null)
                    {
                        // The envelope's UserId overwrites whatever user the DTO carried, so the
                        // record belongs to the sending user.
                        requestMessage.NotificationMessageViewerDto.UserId = requestMessage.UserId;
                        NotificationMessageViewerEntity notificationMessageViewerEntity = NotificationMessageViewerEntity.FromDto(requestMessage.NotificationMessageViewerDto);
                        if (notificationMessageViewerEntity != null)
                        {
                            using (PersistenceManager manager = new PersistenceManager())
                            using (IPersistenceManager persistenceManager = manager.CdrPersistenceManager())
                            {
                                persistenceManager.Save(notificationMessageViewerEntity);

                                // Hiding works on the parent record: the first notification
                                // message with the viewer's NotificationMessageId gets IsHidden
                                // and is saved again.
                                if (requestMessage.HideForEveryone)
                                {
                                    // A viewer without a NotificationMessageId hides nothing but
                                    // still gets Success.
                                    if (notificationMessageViewerEntity.NotificationMessageId != null)
                                    {
                                        var query = persistenceManager.Session.CreateQuery("select nm FROM Dorneno.Kcs.Notes.Entities.NotificationMessageEntity nm where nm.Id=:NotificationMessageId");
                                        query.SetParameter("NotificationMessageId", notificationMessageViewerEntity.NotificationMessageId);
                                        query.SetTimeout(-1);
                                        IList<NotificationMessageEntity> notificationMessageEntityList = query.List<NotificationMessageEntity>();
                                        // No matching message is not an error; Success is still
                                        // sent.
                                        if (notificationMessageEntityList != null && notificationMessageEntityList.Any())
                                        {
                                            notificationMessageEntityList[0].IsHidden = true;
                                            persistenceManager.Save(notificationMessageEntityList[0]);
                                        }
                                    }
                                }
                            }
                            // The reply is awaited, so a failed send reaches the catch below.
                            await Task.Run(async () =>
                            {
                                await SendAddNotificationMessageViewerResponse(ActionResult.Success, requestMessage);
                            });
                            
                            return;
                        }
                        // FromDto gave null, so the viewer is not saved.
                        await SendAddNotificationMessageViewerResponse(ActionResult.Error, requestMessage);
                        return;
                    }
                    // The request had no viewer DTO.
                    await SendAddNotificationMessageViewerResponse(ActionResult.Error, requestMessage);
                }
            }
            catch (Exception ex)
            {
                this._logger.Error(ex);
                if (Bus != null)
                {
                    await SendAddNotificationMessageViewerResponse(ActionResult.Error, requestMessage);
                }
            }
        }

        /// <summary>
        /// Unlike the notification reply, this one carries SessionId but no UniqueId and always
        /// goes to the NOTE hub queue.
        /// </summary>
        private async Task SendAddNotificationMessageViewerResponse(ActionResult result, Message requestMessage)
        {
            AddNotificationMessageViewerResponse response = new AddNotificationMessageViewerResponse
            {
                ActionResult = result,
                MessageId = requestMessage.MessageId,
                UICulture = requestMessage.UICulture,
                LogOnName = requestMessage.LogOnName,
                Handler = GetType().FullName,
                SessionId = requestMessage.SessionId,
                UserId = requestMessage.UserId
            };
            await AldevikBus.Send(Bus, HubQueueName.NOTE, response);
        }

        #endregion
    }
}
