/*
 * Handles an authentication request from the bus by replying, in order, a search-started notice,
 * an authentication response and a search-completed notice around one directory check done by
 * Helper.AuthenticateFromLdap. A matching user gives a Successful response carrying that user's
 * id. No match gives the default Failed result with an empty id. All three replies read the
 * correlation id from the current Rebus message context, so they only work while a message is
 * being handled. Any exception is logged and, when a bus is present, sent as a business exception
 * message to the user hub queue, followed by a failed response and the completion notice.
 */
using System;
using System.Threading;
using log4net;
using log4net.Config;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System.Threading.Tasks;
using Dorneno.Kcs.Users.Messages;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Users.Authentication.Ldap
{
    public class AuthenticationHandler : IHandleMessages<AuthenticationRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;
        public AuthenticationHandler(IBus bus)
        {
            // Loads log4net configuration from the application config each time a handler is
            // built. The host registers handlers as transient, so this can run for every handled
            // message.
            XmlConfigurator.Configure();
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(AuthenticationHandler));
        }

        public async Task Handle(AuthenticationRequest message)
        {
            try
            {
                string userId = string.Empty;
                await SendSearchStartedNotification(message);
                bool isValidUser = Helper.AuthenticateFromLdap(message.UserName, message.Password, out userId, message.IsSingleSignOnAuthentication);
                if (isValidUser)
                {
                    _logger.Debug("Valid user - User authentication Successful");
                    await SendResponseMessage(message, userId, AuthenticationResult.Successful);
                }
                else
                {
                    _logger.Debug("Logged in user is invalid");
                    await SendResponseMessage(message, "");
                }
                if (!isValidUser)
                {
                    // A failed check holds this worker thread for five seconds before the
                    // completion notice is replied. A successful check goes straight on.
                    Thread.Sleep(5000);
                }
                await SendSearchCompletedNotification(message);
            }
            catch (Exception e)
            {
                _logger.Error(e);
                // Without a bus the exception is only logged, and the requester gets neither a
                // response nor a completion notice.
                if (_bus != null)
                {
                    var businessException =
                      ExceptionTransmitter.GetMessageUsingException<UserBusinessExceptionMessage>(message, e);
                    await AldevikBus.Send(_bus, HubQueueName.USER, businessException);
                    await SendResponseMessage(message, "");
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        /// <summary>
        /// Result defaults to Failed, so callers pass only an id when authentication did not
        /// succeed.
        /// </summary>
        private async Task SendResponseMessage(AuthenticationRequest requestMessage, string userid, AuthenticationResult result = AuthenticationResult.Failed)
        {
            var response = new AuthenticationResponse()
            {
                Result = result,
                UserId = userid,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                UserName = requestMessage.UserName,
                Handler = GetType().FullName,
                UniqueId = requestMessage.UniqueId
            }.InstantiateFrom(requestMessage);

            await AldevikBus.Reply(_bus, response);
        }

        private async Task SendSearchStartedNotification(Message message)
        {
            var searchStarted = new SearchStarted()
            {
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Authentication,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                UniqueId = message.UniqueId,
                UserId = message.UserId
            }.InstantiateFrom(message);

            await AldevikBus.Reply(_bus, searchStarted);
        }

        private async Task SendSearchCompletedNotification(Message message)
        {
            var searchCompleted = new SearchCompleted()
            {
                Handler = GetType().FullName,
                ContentType = EntityFqdn.Authentication,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                UniqueId = message.UniqueId,
                UserId = message.UserId
            }.InstantiateFrom(message);

            await AldevikBus.Reply(_bus, searchCompleted);
        }
    }
}
