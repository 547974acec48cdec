/*
 * Sets or clears the LockedByUser flag of one session on request. The session is found by the
 * request's SessionIdentifier, its flag is set from the request's SessionStatus, and it is saved.
 * Sessions whose flag is true drop out of the pending-session checks and counts in this namespace,
 * which match only LockedByUser false. Success sends no reply; a failure is logged and reported as
 * a business exception message to the TASK hub queue.
 */
using Castle.Core.Internal;
using Castle.Windsor;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Sessions.Entities;
using Dorneno.Kcs.Sessions.Messages;
using log4net;
using NHibernate;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Sessions.Native
{
    [Schema(ClassType.PUBLIC_SCHEMA)]
    public sealed class LockOrUnlockSessionHandler : IHandleMessages<LockOrUnlockSessionRequest>
    {
        private readonly IBus _bus;
        public IBus Bus => _bus;
        private ILog _logger;
        public LockOrUnlockSessionHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(LockOrUnlockSessionHandler));
        }

        /// <summary>
        /// Sets the lock status of the requested session
        /// </summary>
        /// <param name="requestMessage"></param>
        /// <returns></returns>
        public async Task Handle(LockOrUnlockSessionRequest requestMessage)
        {
            try
            {
                _logger.Debug("Session Lock status is "+requestMessage.SessionStatus.ToString());
                // An empty id or an unknown session ends quietly here: nothing is saved and
                // nothing is sent.
                LockSession(requestMessage);
                _logger.Debug("Successfully Locked the Status of session");
            }
            catch (Exception ex)
            {

                _logger.Error(ex);
                // Only the exception message is sent here; no response message follows it.
                if (Bus != null)
                {
                    BusinessExceptionMessage message = ExceptionTransmitter.GetMessageUsingException<SessionBusinessExceptionMessage>(requestMessage, ex);
                    await AldevikBus.Send(Bus, HubQueueName.TASK, message);
                }
            }

        }

        private void LockSession(LockOrUnlockSessionRequest requestMessage)
        {
            string sessionId = requestMessage.SessionIdentifier;
            if (string.IsNullOrEmpty(sessionId))
            {
                return;
            }
            using (PersistenceManager persistenceManager = new PersistenceManager())
            {
                // The lookup and the save share this persistence scope, which is disposed right
                // after the update.
                using (var persManager = persistenceManager.NativePersistenceManager())
                {
                    Session currentSessionObject = GetExistingSessionObjectList(sessionId, persManager);
                    if (currentSessionObject != null)
                    {
                        UpdateSessionData(currentSessionObject, persManager, requestMessage);
                    }

                }
            }

        }
        private void UpdateSessionData(Session session, IPersistenceManager persistenceManager, LockOrUnlockSessionRequest requestMessage)
        {
            if (session == null)
            {
                return;
            }

            // The request value is written as it is: true removes the session from the pending
            // queries and false brings it back. Sending the current value again saves it
            // unchanged.
            session.LockedByUser = requestMessage.SessionStatus;
            persistenceManager.Save(session);
        }

        /// <summary>
        /// Returns the first session whose Id matches, or null when none does.
        /// </summary>
        private Dorneno.Kcs.Sessions.Entities.Session GetExistingSessionObjectList(string sessionId, IPersistenceManager persistenceManager)
        {
            Session session = null;
            IQuery query = persistenceManager.Session.CreateQuery("select s from Dorneno.Kcs.Sessions.Entities.Session s where s.Id =:sessionId");
            query.SetParameter<string>("sessionId", sessionId);
            query.SetTimeout(-1);
            IList<Session> sessionObjectList = query.List<Session>();
            if (sessionObjectList != null && sessionObjectList.Count > 0)
            {
                session = sessionObjectList[0];
            }

            return session;
        }
    }
}
