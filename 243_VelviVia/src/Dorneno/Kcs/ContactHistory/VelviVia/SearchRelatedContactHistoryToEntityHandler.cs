/*
 * Handles a bus request for contact history related to an organization, person, document or case.
 * It sends a search-started notice, checks read rights, fetches the related contact moments and
 * replaces each handler's employee object with the employee id found through an OData lookup. It
 * then replies with the list, followed by a search-completed notice. Every reply goes to the
 * request's return address. Employee lookups are split into batched OData queries kept within a
 * 2048-character URL, and results are parsed from a JSONP-style reply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Dorneno.Kcs.ContactHistory.Dtos;
using Dorneno.Kcs.ContactHistory.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Users.Authorization;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rebus.Handlers;
using Rebus.Bus;
using Rebus.Pipeline;
using Dorneno.Kcs.Configuration;

namespace Dorneno.Kcs.ContactHistory.VelviVia
{
    [Schema(ClassType.Handler)]
    public sealed class SearchRelatedContactHistoryToEntityHandler : IHandleMessages<SearchRelatedContactHistoryToEntity>
    {
        private ILog _logger;
        private readonly IBus _bus;
        private DatabaseType databaseType;

        public SearchRelatedContactHistoryToEntityHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedContactHistoryToEntityHandler));
        }

        /// <summary>
        /// Started and completed notices bracket the work even when the user lacks read rights; in
        /// that case no result list is sent. On any exception the error is logged and, when a bus
        /// exists, an exception message and then a completed notice are sent, so the requester
        /// still receives a completion notice.
        /// </summary>
        public async Task Handle(SearchRelatedContactHistoryToEntity message)
        {
            try
            {
                await SendSearchStartedNotification(message);

                if (AuthorizationManager.HasRights(EntityFqdn.ContactHistory, message.UserId, GetType().Namespace, OperationType.Read))
                {
                    await SearchRelatedContactHistory(message);
                }

                await SendSearchCompletedNotification(message);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);

                if (_bus != null)
                {
                    var responseMessage = ExceptionTransmitter.GetMessageUsingException<ContactHistoryBusinessExceptionMessage>(message, ex);

                    await AldevikBus.Send(_bus, message.ReturnAddress, responseMessage);

                    await SendSearchCompletedNotification(message);
                }
            }
        }

        /// <summary>
        /// Does nothing when SearchRelatedObject is null, and unsupported object types are only
        /// logged. In both cases no result list is sent, and the requester gets just the started
        /// and completed notices.
        /// </summary>
        private async Task SearchRelatedContactHistory(SearchRelatedContactHistoryToEntity requestMessage)
        {
            if (requestMessage.SearchRelatedObject != null)
            {
                var objectType = requestMessage.SearchRelatedObject.ObjectType.ToEntityFqdn();
                if (IsSearchRelatedContactHistoryValid(objectType))
                {
                    var contactMoments = ConnectHelper.GetRelatedContactHistory(requestMessage.LogOnName, objectType, requestMessage.SearchRelatedObject.ObjectId, requestMessage.SearchRelatedObject);
                    AssignContactMomentHandler(contactMoments);
                    await SendSearchRelatedResponseMessage(contactMoments.ToList<BaseDto>(), requestMessage);
                }
                else
                {
                    _logger.Debug($"Ignoring the search as '{objectType}' is not supported.");
                }
            }
        }

        /// <summary>
        /// Collects the distinct non-empty log-on names of employee handlers and resolves them with
        /// one batched lookup. It then copies the matching employee's Id into HandlerDto.UserId,
        /// comparing names case-insensitively.
        /// </summary>
        private void AssignContactMomentHandler(List<ContactMomentDto> contactMoments)
        {
            var employeeLogOnUserNameList = contactMoments.Where(x => x.HandlerDto != null && x.HandlerDto.HandlerObject != null && !string.IsNullOrEmpty((x.HandlerDto.HandlerObject as EmployeeDto).LogOnUserName)).
                                    Select(x => (x.HandlerDto.HandlerObject as EmployeeDto).LogOnUserName).Distinct().ToList();
            _logger.Debug("List of EmployeeLogOnUserNames are " + employeeLogOnUserNameList.Count.ToString());

            List<EmployeeDto> employees = GetCacheEmployees("LOGONUSERNAME", employeeLogOnUserNameList);

            foreach (var contactMoment in contactMoments)
            {
                if (employees != null && employees.Count > 0)
                {
                    if (contactMoment.HandlerDto != null && contactMoment.HandlerDto.HandlerObject != null && !string.IsNullOrEmpty((contactMoment.HandlerDto.HandlerObject as EmployeeDto).LogOnUserName))
                    {
                        var employee = employees.FirstOrDefault(x => x.LogOnUserName.Equals((contactMoment.HandlerDto.HandlerObject as EmployeeDto).LogOnUserName, StringComparison.InvariantCultureIgnoreCase));
                        if (employee != null)
                        {
                            contactMoment.HandlerDto.UserId = employee.Id;
                        }
                    }
                }
                // HandlerObject is cleared for every moment that has a HandlerDto, whether or not
                // an employee matched, so the full employee object is not part of the reply.
                if (contactMoment.HandlerDto != null)
                {
                    contactMoment.HandlerDto.HandlerObject = null;
                }
            }
        }

        /// <summary>
        /// Only organization, person, document and case searches are accepted; every other type
        /// returns false.
        /// </summary>
        private bool IsSearchRelatedContactHistoryValid(EntityFqdn fqdn)
        {
            var isValid = false;
            switch (fqdn)
            {
                case EntityFqdn.Organization:
                case EntityFqdn.Person:
                case EntityFqdn.Documents:
                case EntityFqdn.Case:
                    isValid = true;
                    break;
                default:
                    break;
            }
            return isValid;
        }

        private async Task SendSearchRelatedResponseMessage(
            List<BaseDto> baseDtoList,
            Message requestMessage
            )
        {
            if (baseDtoList != null)
            {
                _logger.Debug($"Sending {baseDtoList.Count} contact history related to person.");
                // Each item is stamped with this handler's namespace as its ObjectSource before
                // sending.
                baseDtoList.ForEach(contactMomentDto => contactMomentDto.ObjectSource = GetType().Namespace);
            }

            // MessageId is taken from the Rebus correlation-id header of the message being
            // handled, so the reply can be matched to its request.
            var responseMessage = new SearchRelatedResponse
            {
                Handler = GetType().FullName,
                DtoList = baseDtoList,
                ResponseEntityType = EntityFqdn.ContactHistory,
                UserId = requestMessage.UserId,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                SessionId = requestMessage.SessionId,
                UniqueId = requestMessage.UniqueId                
            }.InstantiateFrom(requestMessage);

            await AldevikBus.Send(_bus, requestMessage.ReturnAddress, responseMessage);
        }

        private async Task SendSearchStartedNotification(SearchRelatedContactHistoryToEntity message)
        {
            var responseMessage = new SearchStarted()
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                ContentType = EntityFqdn.ContactHistory,
                UniqueId = message.UniqueId
            }.InstantiateFrom(message);
            await AldevikBus.Send(_bus, message.ReturnAddress, responseMessage);
        }

        private async Task SendSearchCompletedNotification(SearchRelatedContactHistoryToEntity message)
        {
            var responseMessage = new SearchCompleted()
            {
                Handler = GetType().FullName,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                ContentType = EntityFqdn.ContactHistory,
                UniqueId = message.UniqueId
            }.InstantiateFrom(message);
            await AldevikBus.Send(_bus, message.ReturnAddress, responseMessage);
        }

        /// <summary>
        /// Splits the values into as many OData requests as needed; each request ORs clauses of the
        /// form NAME eq 'value' and stays within 2048 characters including the base URL. Results of
        /// all batches are concatenated. A null or empty list returns an empty list without any
        /// request.
        /// </summary>
        private List<EmployeeDto> GetCacheEmployees(string parameterName, List<string> values)
        {
            List<EmployeeDto> employeeDtos = new List<EmployeeDto>();

            if (values != null && values.Count > 0)
            {
                string urlEmployees = ApplicationSettings.EnvironmentVariable.ODataBaseURL + "Employees?$filter={0}&callback=?";
                // Worked example: if the URL template is 100 characters, 1948 remain. For
                // LOGONUSERNAME the clause pattern is 35 characters, so a batch already 1900 long
                // plus a 20-character value gives 1955, which exceeds 1948; the batch is sent and
                // that value starts the next one.
                int queryLength = 2048 - urlEmployees.Length;
                string encodedParameter = parameterName + "%20eq%20%27{0}%27or%20";

                var valuesQueue = new Queue<string>(values);
                _logger.Debug($"Started retrieving employee by '{parameterName}' list having count = {values.Count}");
                var stringBuilder = new StringBuilder(string.Empty);
                while (valuesQueue.Count > 0)
                {
                    stringBuilder.Clear();
                    while (valuesQueue.Count > 0)
                    {
                        // Peek rather than Dequeue keeps a value that does not fit in the queue
                        // for the next batch; blank values are dequeued without adding a clause.
                        var value = valuesQueue.Peek();
                        if (!string.IsNullOrWhiteSpace(value))
                        {
                            // Single quotes are doubled as OData string literals require, then the
                            // value is percent-encoded for the URL.
                            var escapedValue = Uri.EscapeDataString(value.Replace("'", "''"));
                            // If one value is longer than the whole budget on an empty batch, it
                            // is sent alone in its own request.
                            if (stringBuilder.Length > 0 && queryLength < (stringBuilder.Length + encodedParameter.Length + escapedValue.Length))
                            {
                                break;
                            }
                            else
                            {
                                stringBuilder.AppendFormat(encodedParameter, escapedValue);
                            }
                        }
                        valuesQueue.Dequeue();
                    }

                    // Trimming removes the trailing or%20 separator left after the last clause.
                    var fetchUrl = string.Format(urlEmployees, stringBuilder.ToString().Trim("or%20".ToCharArray()));

                    employeeDtos.AddRange(GetCacheEmployees(fetchUrl));
                }
            }

            _logger.Debug("List of Employee Found from odata is " + employeeDtos.Count.ToString());

            return employeeDtos;
        }

        /// <summary>
        /// Downloads one OData URL and strips a leading ?( and trailing ); from the JSONP-style
        /// body. It then reads the body as a JSON array and turns each element into an EmployeeDto.
        /// Any failure is logged rather than thrown, so that batch's employees simply stay
        /// unmatched.
        /// </summary>
        private List<EmployeeDto> GetCacheEmployees(string url)
        {
            List<EmployeeDto> employeeDetails = new List<EmployeeDto>();

            try
            {
                using (var _client = new KcsWebClient())
                {  
                    _logger.Debug("GetCacheEmployees : odata url to fetch employees : " + url);
                    var json = _client.DownloadString(url);
                    if (!string.IsNullOrEmpty(json))
                    {
                        var employeeResults = JsonConvert.DeserializeObject<JArray>(json.TrimStart('?', '(').TrimEnd(')', ';'));
                        if (employeeResults != null)
                        {
                            if (employeeResults.Any())
                            {
                                employeeDetails.AddRange(employeeResults.Select(employee => JsonConvert.DeserializeObject<EmployeeDto>(employee.ToString())));
                            }
                        }
                        _logger.Debug("GetCacheEmployees : successfully fetched the employees.");
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return employeeDetails;
        }
    }
}
