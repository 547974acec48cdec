/*
 * Handles an UnlockDocumentRequest by deleting a stored user-document relationship for the
 * requested DocumentId. A reply is sent only when the request has no FromHandler. Any exception is
 * logged and turned into a DocumentBusinessExceptionMessage that is sent on the bus, so the caller
 * gets either a response or an error message. Both persistence managers are opened and disposed
 * within a single call.
 */
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Documents.Entities;
using Dorneno.Kcs.Documents.Messages;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

namespace Dorneno.Kcs.Documents.Coordinator
{
    /// <summary>
    /// Handler for UnlockDocument messages.
    /// </summary>
    public class UnlockDocumentHandler :      
        IHandleMessages<UnlockDocumentRequest>
    {
        private static readonly object SynchRoot = new object();
        private ILog _logger;
        private readonly IBus _bus;
        /// <summary>
        /// Gets the bus.
        /// </summary>
        /// <value>
        /// The bus.
        /// </value>
        public IBus Bus
        {
            get { return _bus; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UnlockDocumentHandler"/> class.
        /// </summary>
        /// <param name="bus">The bus.</param>
        public UnlockDocumentHandler(IBus bus)
        {
            _bus = bus;
            // The logger is used only in the catch block of Handle.
            _logger = LogManager.GetLogger(typeof(UnlockDocumentHandler));
        }

        public async Task Handle(UnlockDocumentRequest requestMessage)
        {
            try
            {
                // Runs synchronously before any reply. If it throws, control goes to the catch
                // block and no UnlockDocumentResponse is sent.
                UnLockDocument(requestMessage);
                // Requests passed on by another handler carry FromHandler and get no reply. Only
                // direct callers are answered.
                if (string.IsNullOrEmpty(requestMessage.FromHandler))
                {
                    var replymessage1 = new UnlockDocumentResponse
                                            {
                                                Handler = GetType().FullName,
                                                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                                                SessionId = requestMessage.SessionId,
                                                UserId = requestMessage.UserId,
                                                UICulture = requestMessage.UICulture
                                            };
                    // The object sent is the one returned by InstantiateFrom, not replymessage1
                    // itself.
                    var replyMessage = replymessage1.InstantiateFrom(requestMessage);
                    await AldevikBus.Reply(Bus, replyMessage);
                }
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                // Without a bus the error is only logged and nothing is reported back.
                if (Bus == null) return;
                var message = ExceptionTransmitter.GetMessageUsingException<DocumentBusinessExceptionMessage>(requestMessage, exception);
                await AldevikBus.Send(Bus, message);
            }
        }

        private void UnLockDocument(UnlockDocumentRequest message)
        {
            // The nested using blocks dispose both managers even when the query or delete throws.
            using (var persistenceManager = new PersistenceManager())
            {
                using (var nativePersistenceManager = persistenceManager.NativePersistenceManager())
                {
                    // Selects every relationship row for the document, without regard to the user.
                    var query = nativePersistenceManager.Session.CreateQuery("select u from Dorneno.Kcs.Documents.Entities.UserDocumentRelationship u where u.DocumentId = :DocumentId");
                    query.SetParameter("DocumentId", message.DocumentId);
                    query.SetTimeout(-1);//NOTE: DSWE-1763 The DELETE error when some user open the case and leave without enough time to create the Delete statement which is 90 secs
                    var queryList = query.List<UserDocumentRelationship>();
                    // Only the first row found is deleted. When there are none, nothing is deleted
                    // and the request still counts as successful.
                    if (queryList != null && queryList.Count > 0) 
                    {
                        nativePersistenceManager.Delete(queryList[0]);
                    }
                }
            }
        }
    }
}
