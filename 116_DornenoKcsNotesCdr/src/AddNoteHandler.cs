/*
 * Runs a Rebus saga that saves a note from an AddNoteRequest and answers with an AddNoteResponse
 * on the NOTE hub queue. CreateNote either inserts a new note with its related entities or saves
 * over an existing note, and it sets _isEntityUpdated in the second case. For the four
 * announcement note types that carry a notification DTO, the saga stores the request in
 * AddNoteSaga and sends an AddNotificationMessageRequest to its own queue, with the saga Id as
 * UniqueId, then waits. The matching AddNotificationMessageResponse restores the request from saga
 * data and sends the reply. Every path that sends an AddNoteResponse or a business-exception
 * message also marks the saga complete.
 */
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Notes.Entities;
using Dorneno.Kcs.Notes.Dtos;
using Dorneno.Kcs.Notes.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Sagas;
using System.Linq;
using System.Collections.Generic;

namespace Dorneno.Kcs.Notes.Cdr
{
    public class AddNoteHandler : Saga<AddNoteSaga>, IAmInitiatedBy<AddNoteRequest>, IHandleMessages<AddNoteRequest>, IHandleMessages<AddNotificationMessageResponse>
    {
        #region Properties

        /// <summary>
        /// Held only on this handler instance and not in saga data, so a later message handled by
        /// the saga can find it null; the notification response handler then restores it from
        /// Data.AddNoteRequest.
        /// </summary>
        AddNoteRequest RequestMessage { get; set; }

        public IBus Bus { get { return this._bus; } }
        private readonly IBus _bus;

        ILog _logger;

        #endregion Properties

        #region Constructor

        public AddNoteHandler(IBus bus)
        {
            this._bus = bus;
            this._logger = LogManager.GetLogger(typeof(AddNoteHandler));
        }

        #endregion Constructor

        #region IAmInitiatedBy<AddNoteRequest>

        /// <summary>
        /// Each of the three message types is matched to saga data by comparing its UniqueId with
        /// the saga Id, which Handle(AddNoteRequest) sets and then sends out as UniqueId.
        /// </summary>
        protected override void CorrelateMessages(ICorrelationConfig<AddNoteSaga> config)
        {
            config.Correlate<AddNotificationMessageResponse>(m => m.UniqueId, d => d.Id);
            config.Correlate<ActionResponse>(m => m.UniqueId, d => d.Id);
            config.Correlate<AddNoteRequest>(m => m.UniqueId, d => d.Id);
        }

        #endregion IAmInitiatedBy<AddNoteRequest>

        #region IHandleMessages<AddNoteRequest>

        /// <summary>
        /// Only a request that starts a new saga is processed; one that correlates to existing saga
        /// data falls through without a reply. Failures are logged, reported as a
        /// NoteBusinessExceptionMessage on the NOTE hub queue, and end the saga.
        /// </summary>
        public async Task Handle(AddNoteRequest message)
        {
            try
            {
                this.RequestMessage = message;

                if (this.IsNew)
                {
                    // This Id goes out as UniqueId on the notification request and comes back in
                    // its response, which is how the response finds this saga.
                    this.Data.Id = Guid.NewGuid();
                    bool result = CreateNote();
                    // Unknown is what an immediate reply reports, since no notification result
                    // exists yet.
                    this.Data.NotificationMessageStatus = ActionResult.Unknown;

                    if (result)
                    {
                        // Only these announcement types create a notification message; other new
                        // notes are answered at once.
                        if (RequestMessage.NoteEntityDto.NoteType == Dtos.NoteType.InterneMededeling ||
                            RequestMessage.NoteEntityDto.NoteType == Dtos.NoteType.InterneMededelingFaseOverschrijdend ||
                            RequestMessage.NoteEntityDto.NoteType == Dtos.NoteType.ExterneMededeling ||
                            RequestMessage.NoteEntityDto.NoteType == Dtos.NoteType.ExterneMededelingFaseOverschrijdend)
                        {
                            NotificationMessageDto notificationMessageDto = RequestMessage.NotificationMessageDto;
                            // An announcement without a notification DTO, or without that DTO's
                            // note reference, is answered as a plain success.
                            if (notificationMessageDto != null && notificationMessageDto.NoteEntity != null && RequestMessage.NoteEntityDto != null)
                            {
                                // Links the notification to the id that CreateNote has just
                                // written back onto the note DTO.
                                notificationMessageDto.NoteEntity.Id = RequestMessage.NoteEntityDto.Id;
                                //Store the Request Message to SAGA datamodel
                                this.Data.AddNoteRequest = this.RequestMessage;
                                // The saga is not completed here; it stays open until the
                                // notification response arrives.
                                SendAddNotificationRequestMessage(notificationMessageDto);
                            }
                            else
                            {
                                await SendAddNoteResponseMessage(NoteActionResult.Success, RequestMessage.NoteEntityDto);
                            }

                        }
                        else if (!this._isEntityUpdated)
                        {
                            await SendAddNoteResponseMessage(NoteActionResult.Success, RequestMessage.NoteEntityDto);
                        }

                        // For other note types an update sends no AddNoteResponse from here. Only
                        // an update of an existing note goes on to the link-detail step, whether
                        // or not it is an announcement.
                        if (!this._isEntityUpdated)
                        {
                            return;
                        }

                        //Sends the message to update the Link Details
                        var updateLink = new UpdateLinkDetail();
                        updateLink.Update(RequestMessage.NoteEntityDto);
                        return;
                    }

                    // Reached when CreateNote returns false, that is, when the request has no note
                    // DTO or that DTO converts to no entity; the reply carries Error and no DTO.
                    await SendAddNoteResponseMessage(NoteActionResult.Error, null);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // The business-exception message is built from both the failing request and the
                // exception.
                BusinessExceptionMessage message1 = ExceptionTransmitter.GetMessageUsingException<Messages.NoteBusinessExceptionMessage>(message, ex);
                await AldevikBus.Send(Bus, HubQueueName.NOTE, message1);
                MarkAsComplete();
            }
        }

        /// <summary>
        /// Set only by CreateNote when it saves over an existing note; it decides whether Handle
        /// sends a non-announcement reply at once and whether it runs the link-detail step.
        /// </summary>
        private bool _isEntityUpdated = false;

        /// <summary>
        /// Sends the Notificationmessage for the notification can process it
        /// </summary>
        /// <param name="notificationMessageDto"></param>
        private void SendAddNotificationRequestMessage(NotificationMessageDto notificationMessageDto)
        {
            // FromHandler is this namespace, so AddNotificationMessageHandler routes its reply
            // through ComponentQueueName to the queue named for it; UniqueId carries the saga Id
            // for correlation.
            AddNotificationMessageRequest addNotificationMessageRequest = new AddNotificationMessageRequest
            {
                NotificationMessageDto = notificationMessageDto,
                UserId = RequestMessage.UserId,
                MessageId = this.Data.Id.ToString(),
                LogOnName = RequestMessage.LogOnName,
                UICulture = RequestMessage.UICulture,
                FromHandler = GetType().Namespace,
                SessionId = RequestMessage.SessionId,
                UniqueId = this.Data.Id.ToString()
            };
            this._logger.Debug("Sending Add NotificationMessage request");
            // Blocks until the send finishes; SendLocal puts the request on this endpoint's own
            // input queue.
            Bus.SendLocal(addNotificationMessageRequest).GetAwaiter().GetResult();
            this._logger.Debug("Sent Add NotificationMessage request");
        }

        #endregion IHandleMessages<AddNoteRequest>

        #region IHandleMessages<AddNotificationMessageResponse>

        /// <summary>
        /// Records the notification result in saga data, then replies Success with that status
        /// attached for internal announcements and for any other type. External announcement types
        /// get no reply here and the saga is left open. A null message does nothing, and a request
        /// that cannot be restored is only logged.
        /// </summary>
        public async Task Handle(AddNotificationMessageResponse message)
        {
            if (message != null)
            {
                this._logger.Debug("NotificationMessage Response = " + message.ActionResult.ToString());
                this.Data.NotificationMessageStatus = message.ActionResult;
                if (RequestMessage == null)
                {
                    RequestMessage = this.Data.AddNoteRequest;
                }

                if (RequestMessage != null)
                {
                    if (RequestMessage.NoteEntityDto != null)
                    {
                        if (RequestMessage.NoteEntityDto.NoteType == Dtos.NoteType.ExterneMededeling ||
                            RequestMessage.NoteEntityDto.NoteType == Dtos.NoteType.ExterneMededelingFaseOverschrijdend)
                        {
                            return;
                        }
                    }

                    // Result is Success whatever the notification outcome; the outcome travels
                    // separately as NotificationMessageStatus.
                    await SendAddNoteResponseMessage(NoteActionResult.Success, RequestMessage.NoteEntityDto);
                }
                else
                {
                    this._logger.Debug("AddNotificationMessageResponse received, request message is NULL");
                }
            }
        }

        #endregion IHandleMessages<AddNotificationMessageResponse>

        #region Private Methods

        /// <summary>
        /// Create Note
        /// </summary>
        /// <returns></returns>
        private bool CreateNote()
        {
            // Returns true once the note is saved, either as new or over an existing note, and
            // false when the DTO is missing or FromDto yields null. It also writes the saved id
            // and display fields back onto the request DTO, which later becomes the reply.
            bool result = false;
            if (RequestMessage.NoteEntityDto != null)
            {
                //Entity news states are new and open
                RequestMessage.NoteEntityDto.Status = NoteStatus.Open;
                NoteEntity noteEntity = NoteEntity.FromDto(RequestMessage.NoteEntityDto);
                if (noteEntity != null)
                {
                    SetCreatedById(RequestMessage.UserId, noteEntity);
                    // An empty Id means a new note; any other Id is treated as an update of a
                    // stored note.
                    if (string.IsNullOrEmpty(noteEntity.Id))
                    {
                        // Relations are cleared so the note row is saved alone; the related
                        // entities are saved afterwards against the new id, because the DTO still
                        // holds them.
                        noteEntity.RelatedEntities = null;
                        noteEntity.RelatedNotes = null;

                        using (PersistenceManager manager = new PersistenceManager())
                        using (IPersistenceManager persistenceManager = manager.CdrPersistenceManager())
                        {
                            persistenceManager.Save(noteEntity);

                            this._logger.Debug("Note has been saved");

                            // The id that the entity holds after Save is copied to the DTO. For
                            // example, a note saved with id N1 makes both the reply and its
                            // related entities use N1.
                            this.RequestMessage.NoteEntityDto.Id = noteEntity.Id;
                            this.RequestMessage.NoteEntityDto.Partial = true;
                            this.RequestMessage.NoteEntityDto.RelatedEntityFqdn = EntityFqdn.NOTECLASSLINK;
                            this.RequestMessage.NoteEntityDto.ObjectSource = GetType().Namespace;
                            this.RequestMessage.NoteEntityDto.DescriptionPlaintext = HtmlParser.ToPlaintext(this.RequestMessage.NoteEntityDto.Description);

                            // Uses the same persistence manager as the note save, inside the same
                            // using block.
                            SaveNoteRelatedEntity(noteEntity.Id, RequestMessage.NoteEntityDto.RelatedEntities, persistenceManager);

                            this._logger.Debug("Note detail has been saved");
                        }

                    }
                    else
                    {
                        // An update saves the entity as sent, without clearing RelatedEntities or
                        // RelatedNotes, and saves no related entities separately.
                        using (PersistenceManager manager = new PersistenceManager())
                        using (IPersistenceManager persistenceManager = manager.CdrPersistenceManager())
                        {
                            persistenceManager.Save(noteEntity);
                        }
                        this._logger.Debug("Note has been modified");
                        this.RequestMessage.NoteEntityDto.Id = noteEntity.Id;
                        this.RequestMessage.NoteEntityDto.Partial = true;

                        this.RequestMessage.NoteEntityDto = this.RequestMessage.NoteEntityDto;
                        this.RequestMessage.NoteEntityDto.RelatedEntityFqdn = EntityFqdn.NOTECLASSLINK;
                        this.RequestMessage.NoteEntityDto.ObjectSource = GetType().Namespace;
                        this.RequestMessage.NoteEntityDto.DescriptionPlaintext = HtmlParser.ToPlaintext(this.RequestMessage.NoteEntityDto.Description);

                        // When the update comes with a notification DTO, the stored viewer records
                        // of the note's notification are deleted.
                        if (this.RequestMessage.NotificationMessageDto != null)
                        {
                            RemoveNotificationViewer(noteEntity.Id);
                        }
                        this._isEntityUpdated = true;
                    }

                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// gets the created by id, if this an update
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="noteEntity"></param>
        private void SetCreatedById(string userId, NoteEntity noteEntity)
        {
            // For a new note the creator is the requesting user. For an update it copies
            // CreatedById from the stored row, so the update keeps the stored creator. If no row
            // matches or the query throws, the DTO's own value stays and the error is only logged.
            try
            {
                if (string.IsNullOrEmpty(noteEntity.Id))
                {
                    noteEntity.CreatedById = userId;
                    return;
                }
                using (PersistenceManager manager = new PersistenceManager())
                using (IPersistenceManager persistenceManager = manager.CdrPersistenceManager())
                {
                    var query = persistenceManager.Session.CreateQuery("select n from Dorneno.Kcs.Notes.Entities.NoteEntity n where n.Id= :noteId");
                    query.SetParameter("noteId", noteEntity.Id);
                    query.SetTimeout(-1);
                    List<NoteEntity> noteEntityList = query.List<NoteEntity>().Distinct().ToList();
                    if (noteEntityList != null && noteEntityList.Any())
                    {
                        noteEntity.CreatedById = noteEntityList[0].CreatedById;
                    }
                }
            }
            catch (Exception ex)
            {
                this._logger.Error(ex);
            }
        }

        /// <summary>
        /// Remove related notificationviewer entity when note is updated and is send as  notificationmessage
        /// </summary>
        /// <param name="noteEnityId"></param>
        private void RemoveNotificationViewer(string noteEnityId)
        {
            // Deletes every viewer record of the first notification message linked to the note. No
            // match does nothing, and errors are logged and swallowed, so the note update still
            // counts as successful.
            try
            {
                using (PersistenceManager manager = new PersistenceManager())
                using (IPersistenceManager persistenceManager = manager.CdrPersistenceManager())
                {
                    var query = persistenceManager.Session.CreateQuery("select nm FROM Dorneno.Kcs.Notes.Entities.NotificationMessageEntity nm where nm.NoteEntity.Id=:NoteEntityId");
                    query.SetParameter("NoteEntityId", noteEnityId);
                    query.SetTimeout(-1);
                    var resultList = query.List<NotificationMessageEntity>();
                    if (resultList != null && resultList.Count > 0)
                    {
                        if (resultList[0].NotificationMessageViewerEntityList.Any())
                        {
                            persistenceManager.Delete(resultList[0].NotificationMessageViewerEntityList);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this._logger.Error(ex);
            }
        }

        /// <summary>
        /// Save new note relatedentities
        /// </summary>
        /// <param name="noteId"></param>
        /// <param name="noteRelatedEntityDtoList"></param>
        /// <param name="persistenceManager"></param>
        private void SaveNoteRelatedEntity(string noteId, List<NoteRelatedEntityDto> noteRelatedEntityDtoList, Core.Interfaces.Repository.IPersistenceManager persistenceManager)
        {
            // A null or empty list saves nothing. Each DTO gets the note id before conversion and
            // receives the saved entity's id afterwards, so the reply shows the stored relations.
            if (noteRelatedEntityDtoList == null || noteRelatedEntityDtoList.Count <= 0)
            {
                return;
            }

            foreach (NoteRelatedEntityDto noteRelatedEntityDto in noteRelatedEntityDtoList)
            {
                noteRelatedEntityDto.NoteEntityId = noteId;
                NoteRelatedEntity noteRelatedEntity = NoteRelatedEntity.FromDto(noteRelatedEntityDto);
                persistenceManager.Save(noteRelatedEntity);
                noteRelatedEntityDto.Id = noteRelatedEntity.Id;
            }
        }

        /// <summary>
        /// Sends the Response message to signal the proces has been ended
        /// </summary>
        /// <param name="result"></param>
        private async Task SendAddNoteResponseMessage(NoteActionResult result, NoteEntityDto noteEntityDto, string taskId = null)
        {
            // Copies session, user, culture and UniqueId from the current request, so
            // RequestMessage must be set; taskId defaults to null.
            AddNoteResponse addNoteResponse = new AddNoteResponse
            {
                Result = result,
                NotificationMessageStatus = this.Data.NotificationMessageStatus,
                NoteEntityDto = noteEntityDto,
                TaskId = taskId,
                SessionId = RequestMessage.SessionId,
                Handler = this.GetType().FullName,
                UserId = RequestMessage.UserId,
                MessageId = RequestMessage.MessageId,
                UICulture = RequestMessage.UICulture,
                LogOnName = RequestMessage.LogOnName,
                UniqueId = RequestMessage.UniqueId,
            };
            await AldevikBus.Send(Bus, HubQueueName.NOTE, addNoteResponse);
            // Every reply ends the saga.
            this.MarkAsComplete();
        }

        #endregion Private Methods
    }
}
