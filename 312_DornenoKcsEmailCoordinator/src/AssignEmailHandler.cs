/*
 * Assigns an email, identified by its unique id, to a selected user and answers the sender. Handle
 * calls AssignEmail, which either updates an existing UserMailRelationship or saves a new one. It
 * then replies with an AssignEmailResponse carrying the ActionResult, the handler's type name, the
 * incoming correlation id as MessageId, and the request's session, user and culture. On any
 * exception it logs the error and, when a bus is present, sends an EmailBusinessExceptionMessage
 * built from the request and the exception instead of the reply. The exception is not rethrown, so
 * Rebus does not retry the message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using log4net;
using NHibernate.Linq;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Messages;
using Rebus.Pipeline;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Email.Entities;


namespace Dorneno.Kcs.Email.Coordinator
{
    public class AssignEmailHandler : IHandleMessages<AssignEmailRequest>
    {
        private ILog _logger;

        private readonly IBus _bus;
        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }

        public AssignEmailHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(AssignEmailHandler));
        }

        public async Task Handle(AssignEmailRequest requestMessage)
        {
            try
            {
                // AssignEmail runs synchronously here, and a null requestMessage throws inside it
                // and is handled by the catch below.
                var actionResult = AssignEmail(requestMessage);
                // MessageId echoes the request's correlation id header, so the sender can match
                // this response to its request.
                var response = MessageExtension.InstantiateFrom<AssignEmailRequest, AssignEmailResponse>(new AssignEmailResponse
                {
                    Result = actionResult,
                    Handler = GetType().FullName,
                    MessageId = MessageContext.Current.Headers[Headers.CorrelationId],
                    SessionId = requestMessage.SessionId,
                    UserId = requestMessage.UserId,
                    UICulture = requestMessage.UICulture
                }, requestMessage);
                await AldevikBus.Reply(Bus, response);
            }
            catch (Exception exception)
            {
                _logger.Error(exception);
                if (Bus != null)
                {
                    var eMsg = ExceptionTransmitter.GetMessageUsingException<EmailBusinessExceptionMessage>(requestMessage, exception);
                    await AldevikBus.Send(Bus, eMsg);
                }
            }
        }

        /// <summary>
        /// If a relationship exists, only its first match is given the new user and the result is
        /// Success. A new relationship is saved with the result Success, and empty ids return
        /// Failure.
        /// </summary>
        private ActionResult AssignEmail(AssignEmailRequest message)
        {
            if (!string.IsNullOrEmpty(message.EmailUniqueId) && !string.IsNullOrEmpty(message.SelectedUserId))
            {
                using (var manager = new PersistenceManager())
                using (var iManager = manager.NativePersistenceManager())
                {
                    // The email id is bound as a named query parameter rather than written into
                    // the HQL text.
                    var query = iManager.Session.CreateQuery(@"select u from Dorneno.Kcs.Email.Entities.UserMailRelationship u where u.EmailUniqueId = :EmailUniqueId");
                    query.SetParameter("EmailUniqueId", message.EmailUniqueId);
                    query.SetTimeout(-1);
                    var userMailRelations = query.List<UserMailRelationship>();
                    if (userMailRelations != null && userMailRelations.Count > 0)
                    {
                        // Any further relationships for the same email keep their old user.
                        userMailRelations[0].UserId = message.SelectedUserId;
                        iManager.Save(userMailRelations[0]);
                        return ActionResult.Success;
                    }
                    var userMailRelationship = new UserMailRelationship
                    {
                        UserId = message.SelectedUserId,
                        EmailUniqueId = message.EmailUniqueId
                    };
                    iManager.Save(userMailRelationship);
                    return ActionResult.Success;
                }
            }

            return ActionResult.Failure;
        }

        private static readonly object SynchRoot = new object();
    }
}
