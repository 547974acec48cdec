/*
 * Assigns an email to the requesting user by storing a UserMailRelationship that pairs the
 * request's EmailUniqueId with its UserId, then replies with a LockEmailResponse. LockEmail runs
 * inside a static lock, so concurrent requests handled by this process do the lookup and save one
 * at a time. It reuses the first existing row for that email and overwrites its UserId, or creates
 * a new row when none exists. On failure Handle logs the error and sends an
 * EmailBusinessExceptionMessage in place of the response.
 */
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Email.Entities;
using Dorneno.Kcs.Email.Messages;
using log4net;
using NHibernate;
using Rebus.Bus;
using Rebus.Handlers;
using RebusHost;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace Dorneno.Kcs.Email.Coordinator
{
    public class LockEmailHandler : IHandleMessages<LockEmailRequest>
    {
        private log4net.ILog _logger;
        private readonly IBus _bus;
        public IBus Bus
        {
            get { return _bus; }
        }

        public LockEmailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(LockEmailHandler));
        }

        public async Task Handle(LockEmailRequest requestMessage)
        {
            try
            {
                // LockEmail runs first, so if it throws, no LockEmailResponse is built and the
                // catch answers with the exception message.
                LockEmail(requestMessage);
                var response = new LockEmailResponse
                {
                    Handler = GetType().FullName,
                    MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                    SessionId = requestMessage.SessionId,
                    UserId = requestMessage.UserId,
                    UICulture = requestMessage.UICulture
                }.InstantiateFrom<LockEmailRequest, LockEmailResponse>(requestMessage);
                await AldevikBus.Reply(Bus, response);
            }
            catch (System.Exception ex)
            {
                _logger.Error(ex);
                // Without a bus the exception is logged and swallowed.
                if(Bus == null) return;
                var exceptionMessage = ExceptionTransmitter.GetMessageUsingException<EmailBusinessExceptionMessage>(requestMessage, ex);
                await AldevikBus.Send(Bus, exceptionMessage);
            }
        }

        private void LockEmail(LockEmailRequest message)
        {
            BusinessException businessException = null;
            lock (SynchRoot)
            {
                using (var persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager iPersistenceManager = persistenceManager.NativePersistenceManager())
                    {
                        IQuery query = iPersistenceManager.Session.CreateQuery("select u from Dorneno.Kcs.Email.Entities.UserMailRelationship u where u.EmailUniqueId = :EmailUniqueId");
                        query.SetParameter("EmailUniqueId", message.EmailUniqueId);
                        query.SetTimeout(-1);
                        IList<UserMailRelationship> userMailRelationships = query.List<UserMailRelationship>();
                        if (userMailRelationships != null && userMailRelationships.Count > 0)
                        {
                            // Only the first matching row is changed: if user A holds the email
                            // and user B sends a lock, the row's UserId becomes B, so the latest
                            // request wins; any further rows for the same email keep their UserId.
                            userMailRelationships[0].UserId = message.UserId;
                            iPersistenceManager.Save<UserMailRelationship>(userMailRelationships[0]);
                        }
                        else
                        {
                            // No row exists yet for this email, so a new one pairs it with the
                            // requesting user.
                            var userMailRelationshipNew = new UserMailRelationship
                            {
                                UserId = message.UserId,
                                EmailUniqueId = message.EmailUniqueId
                            };
                            iPersistenceManager.Save<UserMailRelationship>(userMailRelationshipNew);
                        }
                    }
                }
            }

            if (businessException != null)
            {
                throw businessException;
            }
        }

        /// <summary>
        /// Static, so this one lock object is shared by every LockEmailHandler instance in the
        /// process.
        /// </summary>
        private static readonly object SynchRoot = new object();
    }
}
