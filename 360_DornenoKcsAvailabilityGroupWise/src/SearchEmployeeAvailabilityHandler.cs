/*
 * Handles SearchEmployeePresenceRequest messages from the Rebus bus. It looks up an email address
 * for the requested employees through an OData query, asks GroupWiseHelper for that address's
 * availability, and sends the result to the request's return address. Only the first employee id
 * is looked up, and only the first email found is queried, so a reply covers one address at most.
 * When no employees or no emails are found, the reply carries an empty list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Availability.Dtos;
using Dorneno.Kcs.Availability.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Resources;
using log4net;
using Dorneno.Kcs.Configuration;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rebus.Bus;
using Rebus.Handlers;

// ReSharper disable once CheckNamespace
namespace Dorneno.Kcs.Availability.GroupWise
{
    /// <summary>
    /// Handler to handle the availability fetch operation request from all registered routes.
    /// </summary>
    public class SearchEmployeeAvailabilityHandler : IHandleMessages<SearchEmployeePresenceRequest>
    {
        private readonly IBus _bus;
        /// <summary>
        /// Static and assigned once in the static constructor, so every handler instance shares it.
        /// </summary>
        private static ILog _logger;

        public SearchEmployeeAvailabilityHandler(IBus bus)
        {
            _bus = bus;
        }

        static SearchEmployeeAvailabilityHandler()
        {
            _logger = LogManager.GetLogger(typeof(SearchEmployeeAvailabilityHandler));
        }

        /// <summary>
        /// Always replies, even with an empty list when no employees were requested. Exceptions are
        /// logged and rethrown so the bus can retry the message.
        /// </summary>
        public async Task Handle(SearchEmployeePresenceRequest requestMessage)
        {
            try
            {
                List<EmployeeAvailabilityDto> employeeAvailabilityDtoList = new List<EmployeeAvailabilityDto>();

                if (requestMessage.EmployeeList != null && requestMessage.EmployeeList.Any())
                {
                    employeeAvailabilityDtoList = SearchPresenceForEmployees(requestMessage);
                }

                await SendSearchEmployeePresenceResponseMessage(employeeAvailabilityDtoList, requestMessage);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                throw;
            }
        }

        private async Task SendSearchEmployeePresenceResponseMessage(List<EmployeeAvailabilityDto> employeeAvailabilityDtoList, SearchEmployeePresenceRequest request)
        {
            _logger.Debug("Sending SearchEmployeePresenceResponse");
            var responseMessage = new SearchEmployeePresenceResponse
            {
                EmployeeAvailability = employeeAvailabilityDtoList
            }.InstantiateFrom(request);

            // Sent straight to the request's ReturnAddress rather than through reply routing.
            await _bus.Advanced.Routing.Send(request.ReturnAddress, responseMessage);
        }

        /// <summary>
        /// Query for employee emails, and use these emails to find the presence in GroupWise
        /// </summary>
        /// <param name="requestMessage"></param>
        /// <returns></returns>
        private List<EmployeeAvailabilityDto> SearchPresenceForEmployees(SearchEmployeePresenceRequest requestMessage)
        {
            List<EmployeeAvailabilityDto> employeeAvailabilityDtoList = new List<EmployeeAvailabilityDto>();

            Resources.CultureLanguageId = requestMessage.UICulture;

            _logger.Debug("Finding availabilities for " + requestMessage.EmployeeList.Count.ToString(CultureInfo.InvariantCulture) + " Employees");

            // Only the Id values are passed on, and GetAllEmployees uses only the first of them.
            List<string> companyEmailList = GetAllEmployees(requestMessage.EmployeeList.Select(emp=> emp.Id ).ToList()); //As GroupWise uses eamils for to find the availability
            
            if (companyEmailList != null && companyEmailList.Any())
            {
                // GroupWise has limitations regarding the  number of requests fired.
                // Requests received in the short period of time are not returning the expected result, therefore only one request
                // is fired.

                GroupWiseHelper groupWiseHelper = new GroupWiseHelper();

                // The dates are passed as received; GroupWiseHelper widens them to whole days.
                employeeAvailabilityDtoList = groupWiseHelper.GetAvailability(
                    new List<string> { companyEmailList[0] },
                    requestMessage.StartDate,
                    requestMessage.EndDate);
            }

            _logger.Debug("Returning availabilities");
            return employeeAvailabilityDtoList;
        }

        /// <summary>
        /// Queries the OData Employees set for the EMAILADDRESS of the first id, asking for a
        /// callback-wrapped response, and collects every EMAILADDRESS value returned. A null or
        /// empty id list, an empty response or a null array gives an empty list.
        /// </summary>
        private List<string> GetAllEmployees(List<string> employeeIds)
        {
            List<string> companyEmailList = new List<string>();

            if (employeeIds == null || employeeIds.Count == 0)
            {
                return companyEmailList;
            }

            using (var kcsWebClient = new KcsWebClient())
            {
                // Single quotes are doubled to fit an OData string literal, and the result is
                // percent-encoded for the query. A null id becomes an empty string. Example:
                // O'Neil becomes O''Neil before encoding.
                string employeeId = Uri.EscapeDataString((employeeIds[0] ?? string.Empty).Replace("'", "''"));
                // %20 and %27 encode a space and a quote, so the filter reads ID eq '<id>'.
                // callback=? asks for the JSON to come wrapped in a callback.
                string returnEmployees = string.Format("{0}Employees?$filter=ID%20eq%20%27{1}%27&$select=EMAILADDRESS&callback=?", ApplicationSettings.EnvironmentVariable.ODataBaseURL, employeeId);
                _logger.Debug("Url from GetAllEmployees " + returnEmployees);
                
                var response = kcsWebClient.DownloadString(returnEmployees);

                if (!string.IsNullOrEmpty(response))
                {
                    // Trims any leading ? and ( characters and any trailing ) and ; characters to
                    // unwrap the callback. A body such as ?([...]); then parses as a plain JSON
                    // array.
                    JArray jArray = JsonConvert.DeserializeObject<JArray>(response.TrimStart('?', '(').TrimEnd(')', ';'));

                    if (jArray == null)
                        return companyEmailList;

                    foreach (var employee in jArray)
                    {
                        // The cast throws when an array element is not a JSON object. Handle logs
                        // that exception and rethrows it.
                        JObject employeeData = (JObject)employee;
                        if (employeeData != null)
                        {
                            if (employeeData.Property("EMAILADDRESS") != null)
                                companyEmailList.Add(employeeData["EMAILADDRESS"].ToString());
                        }
                    }
                }
            }

            return companyEmailList;
        }
    }
}
