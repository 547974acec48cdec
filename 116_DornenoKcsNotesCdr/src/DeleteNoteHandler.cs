/*
 * Deletes a note together with its direct child notes and each one's notification messages, then
 * tells the requester whether it worked. A DeleteNoteRequest goes straight to the first Handle. A
 * ProcessBaseInfomationRequest is turned into a DeleteNoteRequest and passed to that same Handle.
 * The delete runs in DeleteNoteEntity, which uses GetNoteEntityList to find the notes inside one
 * CDR persistence manager. SendDeleteNoteResponse picks the reply queue from the request's
 * FromHandler value.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using log4net;
using NHibernate;
using Rebus.Bus;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Notes.Entities;
using Dorneno.Kcs.Notes.Messages;
using Rebus.Handlers;

namespace Dorneno.Kcs.Notes.Cdr
{
    /// <summary>
    /// Represents class to delete Note
    /// </summary>
    public class DeleteNoteHandler : IHandleMessages<DeleteNoteRequest>, IHandleMessages<ProcessBaseInfomationRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        /// <summary>
        /// Represents the add Note Request Message
        /// </summary>
        private AddNoteRequest RequestMessage { get; set; }

        /// <summary>
        /// Returns the current bus;
        /// </summary>
        public IBus Bus { get { return _bus; } }

        /// <summary>
        /// Constructor to initalize this instance
        /// </summary>
        /// <param name="bus">Represents the bus object</param>
        public DeleteNoteHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(DeleteNoteHandler));
        }
        /// <summary>
        /// Handles Delete note
        /// </summary>
        /// <param name="requestMessage">Represents the request message</param>
        public async Task Handle(DeleteNoteRequest requestMessage)
        {
            try
            {
                // A null request returns without a reply. A request whose NoteEntityDto is null or
                // has an empty Id gets a Failure reply and touches no data.
                if (requestMessage != null)
                {
                    if (requestMessage.NoteEntityDto != null && !string.IsNullOrEmpty(requestMessage.NoteEntityDto.Id))
                    {
                        // The delete and the Success reply run on a thread-pool task. The reply
                        // is awaited, so a failure while sending it is caught here.
                        await Task.Run(async () =>
                        {
                            DeleteNoteEntity(requestMessage.NoteEntityDto.Id);
                            await SendDeleteNoteResponse(ActionResult.Success, requestMessage);
                        });
                    }
                    else
                        await SendDeleteNoteResponse(ActionResult.Failure, requestMessage);
                }
            }
            catch (System.Exception ex)
            {
                // Reached when the delete or the Success send throws. If sending this Failure
                // reply also throws, that exception leaves Handle uncaught.
                _logger.Error(ex);
                await SendDeleteNoteResponse(ActionResult.Failure, requestMessage);
            }
        }
        /// <summary>
        /// Handles delete note request from other components
        /// </summary>
        /// <param name="requestMessage">Represents the Request message</param>
        public async Task Handle(ProcessBaseInfomationRequest requestMessage)
        {
            // Only EntityId, session, user, culture, message id and FromHandler are carried over.
            // LogOnName and UniqueId are not set here, so the reply can only echo what the new
            // request holds for them.
            DeleteNoteRequest deleteTaskRequest = new DeleteNoteRequest()
            {
                NoteEntityDto = new Dtos.NoteEntityDto() { Id = (requestMessage.EntityId) },
                SessionId = requestMessage.SessionId,
                UICulture = requestMessage.UICulture,
                UserId = requestMessage.UserId,
                MessageId = requestMessage.MessageId,
                FromHandler = requestMessage.FromHandler
            };
            await Handle(deleteTaskRequest);
        }
        #region Private
        /// <summary>
        /// Sends Delete Note Response
        /// </summary>
        /// <param name="result">Represents the action status</param>
        private async Task SendDeleteNoteResponse(ActionResult result, Message requestMessage)
        {
            // The reply echoes the request's session, user, message id, culture, log-on name and
            // unique id back to the sender.
            DeleteNoteResponse responseMessage = new DeleteNoteResponse
             {
                 Result = result,
                 SessionId = requestMessage.SessionId,
                 UserId = requestMessage.UserId,
                 MessageId = requestMessage.MessageId,
                 UICulture = requestMessage.UICulture,
                 LogOnName = requestMessage.LogOnName,
                 UniqueId=requestMessage.UniqueId
             };

            // Routing by FromHandler works in three ways. A null or empty value sends to the note
            // hub queue, and any other name sends to that component's queue.
            // Dorneno.Kcs.Tasks.Cdr, in any casing, gets no reply at all: a FromHandler of
            // dorneno.kcs.tasks.cdr makes string.Compare return 0, so neither branch runs.
            if (string.IsNullOrEmpty(requestMessage.FromHandler))
            {
                // send response to hub
                await AldevikBus.Send(Bus, HubQueueName.NOTE, responseMessage);
            }
            else if (string.Compare(requestMessage.FromHandler, "Dorneno.Kcs.Tasks.Cdr", System.StringComparison.OrdinalIgnoreCase) != 0)
            {
                // send response to the sender queue
                await AldevikBus.Send(Bus, ComponentQueueName.GetName(requestMessage.FromHandler), responseMessage);
            }
        }

        /// <summary>
        /// Delete Note Entity
        /// </summary>
        /// <param name="noteId">Represents the Note Id</param>
        private void DeleteNoteEntity(string noteId)
        {
            using (var pm = new PersistenceManager())
            {
                using (IPersistenceManager persistenceManager = pm.CdrPersistenceManager())
                {
                    // The list holds the note itself and every note whose ParentId equals that id.
                    // Children of those child notes are not matched by the query.
                    IList<NoteEntity> noteEntity = GetNoteEntityList(noteId, persistenceManager);
                    if (noteEntity != null && noteEntity.Count > 0)
                    {
                        // For each note, its notification messages are deleted before the note,
                        // because they reference it through NoteEntity. Each note needs its own
                        // message query, which costs one round trip per note.
                        foreach (var item in noteEntity)
                        {
                            IQuery iquery = persistenceManager.Session.CreateQuery(
                            "select n from Dorneno.Kcs.Notes.Entities.NotificationMessageEntity n where n.NoteEntity.Id=:NoteId");
                            iquery.SetParameter("NoteId", item.Id);
                            iquery.SetTimeout(-1);
                            IList<NotificationMessageEntity> entityList = iquery.List<NotificationMessageEntity>();
                            if (entityList != null)
                            {
                                persistenceManager.Delete(entityList);
                                _logger.Debug("NotificationMessage related entities are deleted.");
                            }

                            persistenceManager.Delete(item);
                            _logger.Debug("NoteEntity deletion successful");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fetch Note entity list
        /// </summary>
        /// <param name="noteId">Represents the note Id</param>
        /// <param name="persistenceManager">Represents the IPersistency Manager</param>
        /// <returns>IList<NoteEntity></returns>
        private IList<NoteEntity> GetNoteEntityList(string noteId, IPersistenceManager persistenceManager)
        {
            IList<NoteEntity> noteEntities = new List<NoteEntity>();
            // A null or empty id skips the query and returns an empty list, so DeleteNoteEntity
            // deletes nothing.
            if (!string.IsNullOrEmpty(noteId))
            {
                IQuery iquery = persistenceManager.Session.CreateQuery(
                "select n from Dorneno.Kcs.Notes.Entities.NoteEntity n where n.Id =:NoteId or n.ParentId=:ParentId");
                iquery.SetTimeout(-1);
                // The same id is bound to both parameters, so one query matches the note by Id and
                // its children by ParentId.
                iquery.SetParameter("NoteId", noteId);
                iquery.SetParameter("ParentId", noteId);
                noteEntities = iquery.List<NoteEntity>();
            }
            return noteEntities;
        }
        #endregion

    }
}
