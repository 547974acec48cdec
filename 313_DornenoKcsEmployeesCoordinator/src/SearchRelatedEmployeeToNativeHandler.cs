/*
 * Answers a request for employees related to a native item. It parses the request's related
 * objects, turns their ids into one OData filter on the Employees feed, and adds each employee's
 * department through one further query per employee. Handle drives the flow, SearchRelatedEmployee
 * makes the HTTP calls and returns the DTOs, and SendResponseMessage replies on the bus only when
 * at least one employee came back. Any exception along the way is logged and replied as an
 * employee business exception instead of a search result.
 */
using Dorneno.Kcs.Configuration;
using static Dorneno.Kcs.Configuration.ApplicationSettings;
using KcsWebClient = Dorneno.Kcs.Core.Global.KcsWebClient;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Employees.Messages;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using log4net;
using Newtonsoft.Json;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
namespace Dorneno.Kcs.Employees.Coordinator
{
    public class SearchRelatedEmployeeToNativeHandler : IHandleMessages<SearchRelatedEmployeeToNative>
    {
        private readonly IBus _bus;
        public IBus Bus { get { return _bus; } }
        private ILog _logger;
        private bool isSearchStartedMessageSent = false;
        public SearchRelatedEmployeeToNativeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(SearchRelatedEmployeeToNativeHandler));
        }
        public async Task Handle(SearchRelatedEmployeeToNative message)
        {
            try
            {
                // When parsing yields null or an empty list, nothing is searched and no reply of
                // any kind is sent.
                var linkedEntityList = SearchValidator.ParseRelatedNativeObjects(EntityFqdn.Employee, message.MainItem, message.SearchRelatedObjectList);
                if (linkedEntityList != null && linkedEntityList.Any())
                {
                    var result = SearchRelatedEmployee(linkedEntityList, message.UserId);
                    // Awaited, so the reply is sent before Handle returns and a failure while
                    // sending it reaches the catch below.
                    await SendResponseMessage(result, message);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                if (Bus != null)
                {
                    // The business exception is built from both the request and the exception and
                    // sent as a reply, so the requester still gets an answer when the search
                    // fails.
                    var businessException = ExceptionTransmitter.GetMessageUsingException<EmployeeBusinessExceptionMessage>(message, ex);
                    await AldevikBus.Reply(Bus, businessException);
                }
            }
        }
        private List<BaseDto> SearchRelatedEmployee(List<SearchRelatedObject> linkedEntityList, string userId)
        {
            var employeeDtoList = new List<BaseDto>();
            if (linkedEntityList != null && linkedEntityList.Any())
            {
                var employeeIdList = linkedEntityList.Select(m => m.ObjectId).ToList();
                string odataFilter = "";
                if (employeeIdList != null && employeeIdList.Count > 0)
                {
                    // Single quotes in each id are doubled for the OData string literal, then the
                    // id is URL-encoded, and ids already in the filter are skipped; ["7","7","9"]
                    // gives (ID%20eq%20%277%27) or (ID%20eq%20%279%27). A null id becomes an empty
                    // literal.
                    foreach (var id in employeeIdList)
                    {
                        var escapedId = WebUtility.UrlEncode((id ?? string.Empty).Replace("'", "''"));
                        if (string.IsNullOrEmpty(odataFilter))
                            odataFilter = "(ID%20eq%20%27" + escapedId + "%27)";
                        else if (!odataFilter.Contains("(ID%20eq%20%27" + escapedId + "%27)")) odataFilter += " or (ID%20eq%20%27" + escapedId + "%27)";
                    }
                }
                using (var webClient = new KcsWebClient())
                {
                    string url = string.Format("{0}Employees?$filter=" + odataFilter, EnvironmentVariable.ODataBaseURL, userId);
                    _logger.Debug("Employee odata url: " + url);
                    // Any exception from a download, such as a network failure, propagates to the
                    // catch in Handle.
                    string response = webClient.DownloadString(url);
                    if (!string.IsNullOrEmpty(response))
                    {
                        // The trim removes any leading run of '?' and '(' and any trailing run of
                        // ')' and ';', so a wrapped body such as ?([...]); becomes the bare JSON
                        // array [...].
                        var employeeDtos = JsonConvert.DeserializeObject<EmployeeDto[]>(response.TrimStart('?', '(').TrimEnd(')', ';'));
                        if (employeeDtos != null && employeeDtos.Any())
                        {
                            // The same web client is reused for one Departments request per
                            // employee that has a DepartmentId, and employees without one are not
                            // queried.
                            foreach (var employeeDto in employeeDtos)
                            {
                                if (!string.IsNullOrEmpty(employeeDto.DepartmentId))
                                {
                                    // The doubled quotes are used only in the query, so the
                                    // DepartmentId in the reply keeps its stored value.
                                    var escapedDepartmentId = employeeDto.DepartmentId.Replace("'", "''");
                                    string supplierUrl = string.Format("{0}Departments?$filter=ID%20eq%20%27" + WebUtility.UrlEncode(escapedDepartmentId) + "%27", EnvironmentVariable.ODataBaseURL, userId);
                                    _logger.Debug("Department odata url: " + supplierUrl);
                                    string supplierResponse = webClient.DownloadString(supplierUrl);
                                    if (!string.IsNullOrEmpty(supplierResponse))
                                    {
                                        var departmentDtoDtos = JsonConvert.DeserializeObject<DepartmentDto[]>(supplierResponse.TrimStart('?', '(').TrimEnd(')', ';'));
                                        if (departmentDtoDtos != null && departmentDtoDtos.Any())
                                        {
                                            // Only the first department returned is attached; an
                                            // empty or null reply leaves Department as it was
                                            // deserialized.
                                            employeeDto.Department = departmentDtoDtos[0];
                                        }
                                    }
                                }
                                // Every returned employee is flagged Partial, whether or not its
                                // department was found.
                                employeeDto.Partial = true;
                            }
                            employeeDtoList = employeeDtos.ToList<BaseDto>();
                        }
                    }
                }
            }
            return employeeDtoList;
        }
        private async Task SendResponseMessage(List<BaseDto> employeeDtoList, SearchRelatedEmployeeToNative requestMessage)
        {
            // An empty result sends no reply, so the requester gets nothing rather than an empty
            // list.
            if (employeeDtoList != null && employeeDtoList.Any())
            {
                var response = new SearchRelatedResponse().InstantiateFrom(requestMessage);
                {
                    // These assignments run after InstantiateFrom, so they override anything it
                    // set on the same properties.
                    response.Handler = this.GetType().FullName;
                    // The correlation id comes from the Rebus header of the message being handled;
                    // if the header is missing, the lookup throws and Handle's catch replies with
                    // a business exception.
                    response.MessageId = MessageContext.Current.Headers["rbs2-corr-id"];
                    response.SessionId = requestMessage.SessionId;
                    response.UniqueId = requestMessage.UniqueId;
                    response.DtoList = employeeDtoList;
                    response.UserId = requestMessage.UserId;
                    response.UICulture = requestMessage.UICulture;
                    response.ResponseEntityType = EntityFqdn.Employee;
                };
                await AldevikBus.Reply(Bus, response);
            }
        }
    }
}
