/*
 * Handles authentication requests that arrive over the bus by resolving an encrypted logon name to
 * an employee through an OData query and replying with an AuthenticationResponse. Each request is
 * bracketed by a SearchStarted reply before the work and a SearchCompleted reply after it. A
 * request succeeds only when the service returns at least one employee for the decrypted logon
 * name, and the first match supplies the user id. Every reply reads the Rebus correlation id from
 * the current message context, so these methods only work while a message is being handled.
 */
using log4net;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rebus.Bus;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Users.Messages;
using Dorneno.Kcs.Core.ITOps;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Configuration;
using Newtonsoft.Json;
using System.Threading;
using System.Security.Cryptography;

namespace Dorneno.Kcs.Users.Authentication.Oidc
{
    public class AuthenticationHandler : IHandleMessages<AuthenticationRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public AuthenticationHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(AuthenticationHandler));
        }

        /// <summary>
        /// On the normal path the requester gets three replies in order: started, the
        /// authentication result, then completed.
        /// </summary>
        public async Task Handle(AuthenticationRequest message)
        {
            try
            {
                await SendSearchStartedNotification(message);
                var response = AuthenticateUser(message);
                await AldevikBus.Reply(_bus, response);

                if (response.Result != AuthenticationResult.Ok)
                {
                    Thread.Sleep(5000); // Suspend this thread for about 5 sec so a brute-force attack is prevented
                }

                await SendSearchCompletedNotification(message);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);

                // With no bus the exception is only logged, and the requester receives no failure
                // reply.
                if (_bus != null)
                {
                    var exportedMessage = ExceptionTransmitter.GetMessageUsingException<UserBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(_bus, HubQueueName.USER, exportedMessage);
                    // The fallback response is marked Failure and reuses the correlation id, so
                    // the requester still gets an answer tied to its request.
                    var response = new AuthenticationResponse
                    {
                        Handler = GetType().FullName,
                        MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                        Result = AuthenticationResult.Failure
                    }.InstantiateFrom<AuthenticationRequest, AuthenticationResponse>(message);
                    await AldevikBus.Reply(_bus, response);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        private AuthenticationResponse AuthenticateUser(AuthenticationRequest requestMessage)
        {
            // The response starts as Failure, so an empty UserName or an unknown logon name
            // returns Failure without further changes.
            var responseMessage = new AuthenticationResponse
            {
                Handler = GetType().FullName,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                UniqueId = requestMessage.UniqueId,
                Result = AuthenticationResult.Failure
            }.InstantiateFrom<AuthenticationRequest, AuthenticationResponse>(requestMessage);

            if (!string.IsNullOrEmpty(requestMessage.UserName))
            {
                // After decryption the value is split on '|' and only the first field is used as
                // the logon name, e.g. "abc@def|x" gives "abc@def".
                var decryptedLogonInfo = AuthenticationHelper.Decrypt(requestMessage.UserName).Split('|');
                var logOnUserName = decryptedLogonInfo[0];

                string userId, userName;
                if (IsValidUser(logOnUserName, out userId, out userName))
                {
                    _logger.Debug("Authentication result success");

                    responseMessage.UserId = userId;
                    responseMessage.UserName = userName;
                    responseMessage.Result = AuthenticationResult.Ok;
                }
            }

            return responseMessage;
        }

        /// <summary>
        /// Returns false with both out values null when the logon name is empty or no employee
        /// matches.
        /// </summary>
        private static bool IsValidUser(string logOnUserName, out string userId, out string userName)
        {
            var result = false;
            userId = null;
            userName = null;

            if (!string.IsNullOrEmpty(logOnUserName))
            {
                var employee = GetCachedEmployee(logOnUserName);
                if (employee != null)
                {
                    result = true;
                    userId = employee.Id;
                    // For example "abc@def" becomes "abc", and a name without '@' is kept whole.
                    userName = logOnUserName.Split('@')[0]; // replaces logginername with username  
                }
            }

            return result;
        }

        /// <summary>
        /// Queries the OData service on every call; nothing is stored between calls.
        /// </summary>
        private static EmployeeDto GetCachedEmployee(string logOnUserName)
        {
            IList<EmployeeDto> employees = null;
            EmployeeDto employee = null;
            using (KcsWebClient client = new KcsWebClient())
            {
                // Single quotes are doubled for an OData string literal and the result is
                // percent-encoded, e.g. O'Neil becomes O''Neil and then O%27%27Neil.
                string filterValue = Uri.EscapeDataString(logOnUserName.Replace("'", "''"));
                // The base URL is concatenated directly, so it has to end with the path separator
                // before "Employees".
                string URL = string.Format("{0}Employees?$filter=LOGONUSERNAME%20eq%20%27{1}%27", ApplicationSettings.EnvironmentVariable.ODataBaseURL, filterValue);
                string data = client.DownloadString(URL);

                if (!string.IsNullOrEmpty(data))
                {
                    // The body is expected to be a bare JSON array; an empty body leaves employees
                    // null and the method returns null.
                    employees = JsonConvert.DeserializeObject<EmployeeDto[]>(data);
                }
            }

            if (employees != null && employees.Any())
            {
                // When several employees share the logon name, the first one returned wins.
                employee = employees[0];
            }        

            return employee;
        }

        /// <summary>
        /// Sent as a reply, so the notice goes back to the sender of the request, carrying its
        /// UniqueId and UserId.
        /// </summary>
        private async Task SendSearchStartedNotification(Message message)
        {
            var searchStarted = new SearchStarted
            {
                Handler = GetType().FullName,
                ContentType = EntityFqdn.User,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                UniqueId = message.UniqueId,
                UserId = message.UserId
            }.InstantiateFrom<Message, SearchStarted>(message);

            await AldevikBus.Reply(_bus, searchStarted);
        }

        private async Task SendSearchCompletedNotification(Message message)
        {
            var searchCompleted = new SearchCompleted
            {
                Handler = GetType().FullName,
                ContentType = EntityFqdn.User,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"],
                UniqueId = message.UniqueId,
                UserId = message.UserId
            }.InstantiateFrom<Message, SearchCompleted>(message);

            await AldevikBus.Reply(_bus, searchCompleted);
        }
    }
}
