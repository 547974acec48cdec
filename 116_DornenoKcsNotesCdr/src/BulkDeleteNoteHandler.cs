/*
 * Deletes a batch of notes named by id, together with the notification messages that point at
 * them, and replies to the note hub queue with Success or Failure. Handle checks the request,
 * calls BulkDeleteNote, then calls SendBulkDeleteNoteResponse, and both helpers read the same
 * request. BulkDeleteNote opens one CDR persistence manager and makes two passes over the id list,
 * ten ids per query: the first pass deletes every matching NotificationMessageEntity, and the
 * second deletes every matching NoteEntity. The response copies the session, user and unique ids
 * from the request and takes its MessageId from the Rebus correlation header, so it has to be sent
 * while a message is being handled.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Castle.Windsor;
using log4net;
using Rebus.Bus;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Notes.Entities;
using Dorneno.Kcs.Notes.Messages;
using Rebus.Handlers;
using NHibernate;

namespace Dorneno.Kcs.Notes.Cdr
{
    [Schema(ClassType.Handler)]
    public sealed class BulkDeleteNoteHandler : IHandleMessages<BulkDeleteNoteRequest>
    {
        public IBus _bus { get; set; }
        private ILog _logger;

        /// <summary>
        /// Constructor to initiate
        /// </summary>
        /// <param name="bus">Represents the bus</param>
        public BulkDeleteNoteHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(BulkDeleteNoteHandler));
        }
        /// <summary>/// Handles bulk delete Note/// </summary>
        /// <param name="requestMessage">Represents the request message</param>
        public async Task Handle(BulkDeleteNoteRequest requestMessage)
        {
            try
            {
                // A null request ends the call without deleting anything and without sending any
                // response. A null NoteIdList still gets the Success reply, because BulkDeleteNote
                // does nothing in that case.
                if(requestMessage != null)
                {
                    BulkDeleteNote(requestMessage);
                    await SendBulkDeleteNoteResponse(ActionResult.Success, requestMessage);
                }

            }
            catch (System.Exception ex)
            {
                // Any exception from the delete or from sending Success lands here. The Failure
                // reply is attempted only when a bus is set, so a Success send that throws can be
                // followed by a Failure send.
                _logger.Error(ex);

                if (_bus != null)
                    await SendBulkDeleteNoteResponse(ActionResult.Failure, requestMessage);
            }
        }

        private void BulkDeleteNote(BulkDeleteNoteRequest requestMessage)
        {
            if (requestMessage.NoteIdList != null)
            {
                using (var pm = new PersistenceManager())
                {
                    using (IPersistenceManager persistenceManager = pm.CdrPersistenceManager())
                    {
                        _logger.Debug("Count of Bulk delete Notes : " + requestMessage.NoteIdList.Count);
                        IQuery iquery = persistenceManager.Session.CreateQuery(
                        "select n from Dorneno.Kcs.Notes.Entities.NotificationMessageEntity n where n.NoteEntity.Id in (:NoteId)");
                        // Ids are bound in slices of ten. With 25 ids the loop runs with skip 0,
                        // 10 and 20 and binds 10, 10 and 5 ids; with an empty list it runs zero
                        // times.
                        int skip = 0;
                        while (skip < requestMessage.NoteIdList.Count)
                        {
                            iquery.SetParameterList("NoteId", requestMessage.NoteIdList.Skip(skip).Take(10).ToList());
                            iquery.SetTimeout(-1);
                            IList<NotificationMessageEntity> entityList = iquery.List<NotificationMessageEntity>();
                            if (entityList != null)
                            {
                                // Notification messages reference a note through NoteEntity, so
                                // this pass covers every id before any note is removed.
                                persistenceManager.Delete(entityList);
                            }
                            skip += 10;
                        }
                        _logger.Debug("NotificationMessageEntity Bulk delete Notes successful");

                        // Query to fetch the notes which has to be deleted
                        IQuery iquery1 = persistenceManager.Session.CreateQuery(
                        "select n from Dorneno.Kcs.Notes.Entities.NoteEntity n where n.Id in (:NoteId)");

                        int skip1 = 0;
                        while (skip1 < requestMessage.NoteIdList.Count)
                        {
                            iquery1.SetParameterList("NoteId", requestMessage.NoteIdList.Skip(skip1).Take(10).ToList());
                            iquery1.SetTimeout(-1);
                            IList<NoteEntity> entityList = iquery1.List<NoteEntity>();
                            if (entityList != null)
                            {
                                persistenceManager.Delete(entityList);
                            }
                            skip1 += 10;
                        }
                        _logger.Debug("NoteEntity Bulk delete Notes successful");
                    }
                }
            }
        }
        private async Task SendBulkDeleteNoteResponse(ActionResult result, BulkDeleteNoteRequest requestMessage)
        {
            // MessageId reads the rbs2-corr-id header of the message being handled.
            // MessageContext.Current is only set during Rebus message handling, so this method
            // must run inside Handle, and a missing header makes the indexer throw.
            var responseMessage = new BulkDeleteNoteResponse()
            {
                Handler = this.GetType().FullName,
                Result = result,
                SessionId = requestMessage.SessionId,
                UserId = requestMessage.UserId,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                UniqueId = requestMessage.UniqueId
            };
            BulkDeleteNoteResponse response = responseMessage.InstantiateFrom(requestMessage);
            _logger.Debug("Sending Bulk delete Notes response ");
            // send response
            await AldevikBus.Send(_bus, HubQueueName.NOTE, response);
        }
    }
}
