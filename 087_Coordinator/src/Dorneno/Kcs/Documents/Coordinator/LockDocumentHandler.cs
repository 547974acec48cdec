/*
 * Locks a document for a user by keeping one UserDocumentRelationship row per document, then
 * replies to the sender with a LockDocumentResponse. Handle calls LockDocument under a
 * process-wide lock; if a row for the document already belongs to another user, LockDocument
 * raises a BusinessException. Handle catches that and any other failure, logs it, and sends a
 * DocumentBusinessExceptionMessage instead of replying. Because every exception is caught here,
 * Rebus always sees the message as handled, so its retry and error-queue handling never applies to
 * this handler.
 */
using System;
using System.Collections.Generic;
using log4net;
using NHibernate;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Documents.Entities;
using Dorneno.Kcs.Documents.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Kcs.Documents.Coordinator
{
    /// <summary>
    /// Class to handle lock document.
    /// </summary>
    public class LockDocumentHandler : IHandleMessages<LockDocumentRequest>
    {
        //------------------------------------------------------------
        #region Private Fields

        private static readonly object SynchRoot = new object();
        private readonly IBus _bus;
        private ILog _logger;
        #endregion Private Fields

        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }

        #region ------------------------------ Constructor ------------------------------

        /// <summary>
        /// Initializes a new instance of the <see cref="LockDocumentHandler"/> class.
        /// </summary>
        public LockDocumentHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(LockDocumentHandler));
        }
        #endregion Constructor

        //------------------------------------------------------------
        #region Public Methods
        /// <summary>
        /// Handles the message request.
        /// </summary>
        /// <param name="requestMessage">request message</param>
        public async System.Threading.Tasks.Task Handle(LockDocumentRequest requestMessage)
        {
            try
            {                
                // LockDocument runs first, and the reply is built only after it returns without
                // throwing, so a rejected lock never produces a LockDocumentResponse.
                this.LockDocument(requestMessage);
                LockDocumentResponse lockDocumentResponse = new LockDocumentResponse();
                lockDocumentResponse.Handler = GetType().FullName;
                // The response's MessageId is the incoming message's correlation id header, which
                // ties the reply to the original request.
                lockDocumentResponse.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
                lockDocumentResponse.SessionId = requestMessage.SessionId;
                lockDocumentResponse.UserId = requestMessage.UserId;
                lockDocumentResponse.UICulture = requestMessage.UICulture;
                // The message actually replied with is the object InstantiateFrom returns, built
                // from the request and the filled-in response, not lockDocumentResponse itself.
                LockDocumentResponse responseMessage = lockDocumentResponse.InstantiateFrom<LockDocumentRequest, LockDocumentResponse>(requestMessage);
                await AldevikBus.Reply(Bus, responseMessage);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // The error message is sent only when a bus was injected; otherwise the failure is
                // only logged.
                if (Bus != null)
                {
                    BusinessExceptionMessage exceptionMessage = ExceptionTransmitter.GetMessageUsingException<DocumentBusinessExceptionMessage>(requestMessage, ex);
                    await AldevikBus.Send(Bus, exceptionMessage);
                }
            }
        }

        #endregion Public Methods

        //------------------------------------------------------------
        #region Private Methods
        /// <summary>
        /// Locks the document for the requesting user.
        /// </summary>
        /// <param name="message">Lock document Request Message</param>
        private void LockDocument(LockDocumentRequest message)
        {
            BusinessException businessException = null;
            // The static lock serializes the query-then-save sequence across all handler instances
            // in this process, so two concurrent requests for the same document cannot both find
            // no row and both insert one.
            lock (SynchRoot)
            {
                using (PersistenceManager persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager nativePersistence = persistenceManager.NativePersistenceManager())
                    {                        
                        IQuery query = nativePersistence.Session.CreateQuery("select u from Dorneno.Kcs.Documents.Entities.UserDocumentRelationship u where u.DocumentId = :DocumentId");
                        query.SetParameter("DocumentId", message.DocumentId);
                        query.SetTimeout(-1); //Timeout for persisting the object.
                        IList<UserDocumentRelationship> list = query.List<UserDocumentRelationship>();
                        // Only the first returned row is examined; an empty or null list means the
                        // document is not locked yet.
                        if (list != null && list.Count > 0)
                        {                           
                            // object.Equals also handles null ids. Example: the row has UserId 7;
                            // a request from user 7 saves the row unchanged and succeeds, so
                            // repeating a lock is harmless, while a request from user 9 gets the
                            // exception.
                            if (!Equals(list[0].UserId, message.UserId))
                            {
                                businessException = new BusinessException("The document is already locked by another user.");
                            }
                            else
                            {
                                list[0].UserId = message.UserId;
                                nativePersistence.Save(list[0]);
                            }
                        }
                        else
                        {
                            // With no existing row, the new row marks the document as locked by
                            // the requesting user.
                            UserDocumentRelationship removeDocumentRelationship = new UserDocumentRelationship()
                            {
                                UserId = message.UserId,
                                DocumentId = message.DocumentId
                            };
                            nativePersistence.Save(removeDocumentRelationship);
                        }
                    }
                }
            }
            // The exception is thrown only after the lock is released and both persistence
            // managers are disposed, so a rejected request holds neither.
            if (businessException != null)
            {
                throw businessException;
            }
        }

        #endregion
    }
}
