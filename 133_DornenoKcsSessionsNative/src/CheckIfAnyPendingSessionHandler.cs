/*
 * Answers whether a user still has open work. For each request it looks in the database for any
 * session assigned to the request's UserId that is not HANDLED and not locked by a user. It then
 * sends a reply carrying that flag and the request's SessionId to the TASK hub queue. The database
 * check runs inside the same Task.Run as the send, so a query failure and a send failure end in
 * the same logging catch.
 */
using System;
using System.Threading.Tasks;
using Castle.Windsor;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Sessions.Dtos;
using Dorneno.Kcs.Sessions.Entities;
using Dorneno.Kcs.Sessions.Messages;
using NHibernate;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System.Collections.Generic;

namespace Dorneno.Kcs.Sessions.Native
{
    public class CheckIfAnyPendingSessionHandler : IHandleMessages<CheckIfAnyPendingSessionForUserRequest>
    {
        private readonly IBus _bus;
        public IBus Bus => _bus;
        private ILog _logger;
        public CheckIfAnyPendingSessionHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CheckIfAnyPendingSessionHandler));
        }

        public async Task Handle(CheckIfAnyPendingSessionForUserRequest message)
        {
            try
            {
                // The response send inside Task.Run is awaited, so its errors reach this catch.
                // Errors are only logged, and no reply is sent.
                await Task.Run(async () =>
                {
                    // HasPendingSession runs first, synchronously, as the argument to the send, so
                    // the reply is built only after the query has finished.
                    await SendResponseMessage(HasPendingSession(message), message.SessionId);
                });

            }
            catch (Exception ex)
            {

                _logger.Error(ex);
            }
        }

        private async Task SendResponseMessage(bool hasPendingSession, string sessionId)
        {
            // MessageId is copied from the incoming Rebus correlation id header so the requester
            // can pair this reply with its request.
            var responseMessage = new CheckIfAnyPendingSessionForUserResponse()
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                HasPendingSession = hasPendingSession,
                SessionId = sessionId
            };

            await AldevikBus.Send(Bus, HubQueueName.TASK, responseMessage);
        }

        private bool HasPendingSession(CheckIfAnyPendingSessionForUserRequest requestMessage)
        {
            using (PersistenceManager _persistenceManager = new PersistenceManager())
            {
                using (var persManager = _persistenceManager.NativePersistenceManager())
                {
                    // Example: a user with one HANDLED session and one open, unlocked session gets
                    // one row back, so the result is true. If that open session has LockedByUser
                    // set to true, no row matches and the result is false.
                    IQuery query = persManager.Session.CreateQuery("select s from Dorneno.Kcs.Sessions.Entities.Session s where s.CurrentStatus !=:CurrentStatus and s.CurrentUserId =:CurrentUserId and s.LockedByUser =:LockedStatus");
                    query.SetTimeout(-1);
                    query.SetParameter<SessionStatus>("CurrentStatus", SessionStatus.HANDLED);
                    query.SetParameter<string>("CurrentUserId", requestMessage.UserId);
                    query.SetParameter<bool>("LockedStatus", false);
                    IList<Session> sessionObjectList = query.List<Session>();
                    if (sessionObjectList != null && sessionObjectList.Count > 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
