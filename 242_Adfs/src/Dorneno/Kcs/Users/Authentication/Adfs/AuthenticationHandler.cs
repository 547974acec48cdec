/*
 * Handles authentication requests from the bus. It first replies with a search-started notice,
 * then decrypts the request's user name into an email address and looks up an employee with that
 * address through an OData HTTP query. It replies with Success and the employee id, or with
 * Failure, and then sends a search-completed notice. When any step throws and `_bus` is set, the
 * exception is logged, an error message goes to the user hub queue, and a Failure reply and a
 * completed notice are still sent. Every reply reads the correlation id from
 * `MessageContext.Current`, so these methods only work while Rebus is handling a message.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.ITOps;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Users.Messages;
using log4net;
using Newtonsoft.Json;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Users.Authentication.Adfs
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

        public async Task Handle(AuthenticationRequest message)
        {
            try
            {
                // The started notice is awaited before authentication begins, so the requester
                // sees it ahead of the result.
                await SendSearchStartedNotification(message);

                var response = AuthenticateUser(message);

                await AldevikBus.Reply(_bus, response);

                // pass might be changed, so waiting for 5 seconds.
                if (response.Result != AuthenticationResult.Success)
                {
                    // The delay follows the reply, so only the completed notice is held back by
                    // 5000 ms. Thread.Sleep blocks the worker thread for that whole time.
                    System.Threading.Thread.Sleep(5000);
                }

                await SendSearchCompletedNotification(message);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // On this path the requester gets a Failure response no matter which earlier step
                // threw.
                if (_bus != null)
                {
                    var errorResponse = ExceptionTransmitter.GetMessageUsingException<UserBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Send(_bus, HubQueueName.USER, errorResponse);

                    var successfulResponse = new AuthenticationResponse
                    {
                        Handler = GetType().FullName,
                        MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                        Result = AuthenticationResult.Failure
                    }.InstantiateFrom(message);
                    await AldevikBus.Reply(_bus, successfulResponse);
                    await SendSearchCompletedNotification(message);
                }
            }
        }

        /*
         * AADS sends encrypted emailaddress of the authenticated user in the emailaddress property of the request.
         * This handler expect a valid encrypted emailaddress - otherwise treat it as failed authentication.
         * In case we receive a valid emailaddress from the request, try to find the employee in our database matching this emailaddress.
         * If an employee is found, replace the emailaddress with the ID-field in the response, otherwise treat it as a failed authentication.
         */
        private AuthenticationResponse AuthenticateUser(AuthenticationRequest requestMessage)
        {
            // The response starts as Failure and echoes UserName and UniqueId. Only a found
            // employee switches it to Success.
            AuthenticationResponse responseMessage = new AuthenticationResponse
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                UserName = requestMessage.UserName,
                UniqueId = requestMessage.UniqueId,
                Result = AuthenticationResult.Failure
            }.InstantiateFrom(requestMessage);

            string userId;
            // The short-circuit keeps a null or empty name from being decrypted.
            if((!String.IsNullOrEmpty(requestMessage.UserName)) && IsValidUser(requestMessage.UserName, out userId))
            {
                _logger.Debug("Authentication result success");
                responseMessage.UserId = userId;
                responseMessage.Result = AuthenticationResult.Success;
            }
            return responseMessage;
        }

        private static bool IsValidUser(string emailAddress, out string userId)
        {
            var validUser = false;
            userId = null;
            // The parameter is overwritten with the decrypted address. An empty result means the
            // user is not found.
            emailAddress = AuthenticationHelper.Decrypt(emailAddress);
            if (!String.IsNullOrEmpty(emailAddress))
            {
                var employee = GetCachedEmployee(emailAddress);

                if (employee != null)
                {
                    validUser = true;
                    userId = employee.Id;
                }
            }
            return validUser;
        }
        
        /// <summary>
        /// Despite the name, no cache is used here: every call creates a client and downloads from
        /// the OData service.
        /// </summary>
        private static EmployeeDto GetCachedEmployee(string emailAddress)
        {
            EmployeeDto[] employees = null;
            EmployeeDto employee = null;

            using (var client = new KcsWebClient())
            {
                var filterValue = Uri.EscapeDataString(emailAddress.Replace("'", "''"));
                // The URL is built as base plus Employees?$filter=EMAILADDRESS eq '…', so
                // ODataBaseURL must end with a slash.
                var url = $"{ApplicationSettings.EnvironmentVariable.ODataBaseURL}Employees?$filter=EMAILADDRESS%20eq%20%27{filterValue}%27";
                

                var response = client.DownloadString(url);
                // An empty body leaves employees null, and the method then returns null.
                if (!string.IsNullOrEmpty(response))
                {
                    employees = JsonConvert.DeserializeObject<EmployeeDto[]>(response);
                }
            }

            if (employees != null && employees.Any())
            {
                // When several employees share the address, only the first returned is used.
                employee = employees[0];
            }

            return employee;
        }

        /// <summary>
        /// The started and completed notices are built the same way and differ only in message
        /// type.
        /// </summary>
        private async Task SendSearchStartedNotification(Message message)
        {
            SearchStarted searchStarted = new SearchStarted
            {
                Handler = GetType().FullName,
                ContentType = EntityFqdn.User,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                UniqueId = message.UniqueId,
                UserId = message.UserId
            }.InstantiateFrom(message);

            await AldevikBus.Reply(_bus, searchStarted);
        }

        private async Task SendSearchCompletedNotification(Message message)
        {
            SearchCompleted searchCompleted = new SearchCompleted
            {
                Handler = GetType().FullName,
                ContentType = EntityFqdn.User,
                MessageId = MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                UniqueId = message.UniqueId,
                UserId = message.UserId
            }.InstantiateFrom(message);

            await AldevikBus.Reply(_bus, searchCompleted);
        }
    }
}
