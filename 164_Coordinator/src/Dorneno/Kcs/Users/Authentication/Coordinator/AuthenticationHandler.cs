/*
 * Handles an authentication request from the bus by wrapping a user lookup between SearchStarted
 * and SearchCompleted notifications, all sent to the same coordinator queue. Handle sends the
 * started notification, asks AuthenticateUser for a response built from the request, sends that
 * response and then sends the completed notification. AuthenticateUser finds the native User by
 * logon name, ignoring case, through an NHibernate query and compares the decrypted stored
 * password with the one supplied. If Handle catches an exception, it logs it and sends a business
 * exception message to the user hub, an UnknownError response and the completed notification.
 */
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Users.Entities;
using Dorneno.Kcs.Users.Messages;
using log4net;
using NHibernate;
using Rebus.Bus;
using Rebus.Messages;
using Rebus.Pipeline;
using Message = Dorneno.Kcs.Core.Messages.Message;
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Users.Authentication.Coordinator
{
    class AuthenticationHandler
    {
        #region Attributes

        /// <summary>
        /// Every outgoing message, on both the success and the error path, is sent through this bus
        /// with AldevikBus.Send.
        /// </summary>
        private readonly IBus _bus;
        private ILog _logger;
        #endregion

        #region Constructor

        public AuthenticationHandler(IBus bus)
        {
            _bus = bus;
            _logger = log4net.LogManager.GetLogger(typeof(AuthenticationHandler));
        }

        #endregion

        #region Public methods

        /// <summary>
        /// The steps run in a fixed order: started notification, authentication, response, an
        /// optional delay, then completed notification. The Thread.Sleep runs after the response is
        /// sent, so only the completed notification is held back, and it blocks the handling thread
        /// instead of awaiting.
        /// </summary>
        internal async Task Handle(AuthenticationRequest message)
        {
            try
            {
                await SendSearchStartedNotification(message);

                AuthenticationResponse response = AuthenticateUser(message);

                await AldevikBus.Send(_bus, ComponentQueueName.USER_AUTHENTICATION_COORDINATOR, response);

                // Add artificial workload after authentication is finished.
                // Implementation 2: artificially blocking the whole system:only an isue when the authentication fails.
                if (response.Result != AuthenticationResult.Authenticated)
                {
                    Thread.Sleep(5000);
                }


                await SendSearchCompletedNotification(message);
            }
            catch (Exception e)
            {
                _logger.Error(e);

                // With no bus nothing can be reported, so the exception is only logged.
                if (_bus == null) return;

                var exceptionMessage = ExceptionTransmitter.GetMessageUsingException<UserBusinessExceptionMessage>(message, e);
                await AldevikBus.Send(_bus, HubQueueName.USER, exceptionMessage);

                // MessageId comes from the correlation-id header of the message being handled in
                // the current Rebus context. The response then goes through
                // MessageExtension.InstantiateFrom with the request, as on the success path.
                var errorResponse = new AuthenticationResponse
                {
                    Handler = GetType().FullName,
                    MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Headers.CorrelationId],
                    Result = AuthenticationResult.UnknownError
                };
                var response = MessageExtension.InstantiateFrom(errorResponse, message);
                await AldevikBus.Send(_bus, ComponentQueueName.USER_AUTHENTICATION_COORDINATOR, response);

                // Sent on the error path as well, so a completed notification follows a failure
                // too.
                await SendSearchCompletedNotification(message);
            }
        }
        #endregion
        #region Private methods

        /// <summary>
        /// Returns Authenticated only when a user matched and the passwords are equal. A missing
        /// user name or password, an unknown user, a wrong password and a database exception all
        /// give UnknownError. This method never throws from the lookup.
        /// </summary>
        private AuthenticationResponse AuthenticateUser(AuthenticationRequest requestMessage)
        {
            // Set values of the response to the request values
            AuthenticationResponse responeMessage = MessageExtension.InstantiateFrom(new AuthenticationResponse(), requestMessage);

            if (string.IsNullOrEmpty(requestMessage.UserName) || string.IsNullOrEmpty(requestMessage.Password))
            {
                responeMessage.Result = AuthenticationResult.UnknownError;
                return responeMessage;
            }

            // Assume result is false
            bool result = false;

            // Authenticate native user
            try
            {
                using (PersistenceManager pm = new PersistenceManager())
                {
                    // Find the native user
                    using (var dataManager = pm.NativePersistenceManager())
                    {
                        _logger.DebugFormat("Looking for native user: {0}", StringFunctions.Encrypt(requestMessage.UserName));

                        // The HQL uses the entity's full type name, and its parameter name is the
                        // property name. Both sides are upper-cased, so a request for "alice"
                        // matches a stored "Alice".
                        IQuery userQuery = dataManager.Session.CreateQuery(string.Format(
                            "select u from {0} u where upper(u.{1}) = :{1}",
                            typeof(User).FullName,
                            nameof(User.LogOnName)));
                        userQuery.SetParameter(nameof(User.LogOnName), requestMessage.UserName.ToUpper(CultureInfo.InvariantCulture));
                        var users = userQuery.List<User>();
                        if (users != null && users.Count > 0)
                        {
                            // Only the first match is used. UserId is set before the password
                            // check, so a failed response still carries the id of the user it
                            // found.
                            responeMessage.UserId = users[0].Id;
                            // Authenticate the user with the password, DKO-11187 - decrypt password
                            if (GetDecryptedPassword(users[0].LogOnPassword).Equals(requestMessage.Password, StringComparison.InvariantCulture))
                            {
                                result = true;
                                // LogOnType is copied only on success, and only when UserInfo is
                                // present.
                                if (users[0].UserInfo != null)
                                    responeMessage.LogOnType = users[0].UserInfo.LogOnType;
                            }
                        }
                        _logger.Debug("Authentication result for native user is : " + result);
                    }
                }
            }
            catch (Exception e)
            {
                // The query error is swallowed, so result stays false and the caller gets
                // UnknownError.
                _logger.Error(e);
            }

            // Calculate the result
            responeMessage.Result = (result ? AuthenticationResult.Authenticated : AuthenticationResult.UnknownError);
            return responeMessage;
        }
        /// <summary>
        /// Turns any decryption failure into the empty string, so a bad stored value counts as a
        /// password mismatch and not as an exception.
        /// </summary>
        private string GetDecryptedPassword(string password)
        {
            try
            {
                return Cryptographer.Decrypt(password);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Sends a 'SearchStared' message
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        private async Task SendSearchStartedNotification(Message message)
        {
            // ContentType is set to User, and the other message values are copied from the
            // request.
            var searchStarted = MessageExtension.InstantiateFrom(new SearchStarted() { ContentType = EntityFqdn.User }, message);
            await AldevikBus.Send(_bus, ComponentQueueName.USER_AUTHENTICATION_COORDINATOR, searchStarted);
        }

        /// <summary>
        /// Sends a 'SearchCompleted' message
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        private async Task SendSearchCompletedNotification(Message message)
        {
            // Goes to the same queue with the same ContentType as the started notification.
            var searchStarted = MessageExtension.InstantiateFrom(new SearchCompleted() { ContentType = EntityFqdn.User }, message);
            await AldevikBus.Send(_bus, ComponentQueueName.USER_AUTHENTICATION_COORDINATOR, searchStarted);
        }
        #endregion
    }
}
