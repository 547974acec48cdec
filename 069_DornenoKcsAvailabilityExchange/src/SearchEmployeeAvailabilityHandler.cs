/*
 * Answers each SearchEmployeePresenceRequest from the bus with a SearchEmployeePresenceResponse
 * sent back to the request's return address. Handle gets the employee's e-mail address from an
 * OData Employees query in GetAllEmployees. It then asks Helper for that address's availability
 * between the request's start and end dates, passing the requesting user's address, which is
 * looked up the same way. A missing or empty employee list still gets a response, carrying an
 * empty list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Availability.Messages;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.ITOps;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Resources;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Rebus.Bus;
using Rebus.Handlers;
using log4net;
using Dorneno.Kcs.Availability.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.Availability.Exchange
{
    public class SearchEmployeeAvailabilityHandler : IHandleMessages<SearchEmployeePresenceRequest>
    {
        private static ILog _logger;
        readonly IBus _bus;

        public SearchEmployeeAvailabilityHandler(IBus bus)
        {
            _bus = bus;
        }

        static SearchEmployeeAvailabilityHandler()
        {
            _logger = LogManager.GetLogger(typeof(SearchEmployeeAvailabilityHandler));
        }

        public async Task Handle(SearchEmployeePresenceRequest requestMessage)
        {
            try
            {
                List<EmployeeAvailabilityDto> employeeAvailabilityList = new List<EmployeeAvailabilityDto>();
                // Skipping the search here means no OData call is made, and the reply carries an
                // empty list.
                if (requestMessage.EmployeeList != null && requestMessage.EmployeeList.Any())
                {
                    employeeAvailabilityList = SearchPresenceForEmployees(requestMessage);
                }

                await SendSearchEmployeePresenceResponseMessage(employeeAvailabilityList, requestMessage);
            }
            catch (Exception ex)
            {
                // Failures are logged and rethrown so the bus can retry the message.
                _logger.Error(ex);
                throw;
            }
        }

        private async Task SendSearchEmployeePresenceResponseMessage(List<EmployeeAvailabilityDto> employeeAvailabilityDtoList, Message message)
        {
            _logger.Debug("Sending SearchEmployeePresenceResponse");
            // The response is built from the request through InstantiateFrom, and the reply goes
            // to the request's ReturnAddress rather than to a fixed queue.
            var responseMessage = new SearchEmployeePresenceResponse { EmployeeAvailability = employeeAvailabilityDtoList }
                .InstantiateFrom(message);
            await AldevikBus.Send(_bus, message.ReturnAddress, responseMessage);
        }

        private List<EmployeeAvailabilityDto> SearchPresenceForEmployees(SearchEmployeePresenceRequest requestMessage)
        {
            List<EmployeeAvailabilityDto> availabilitieList = new List<EmployeeAvailabilityDto>();
            // The culture is set on the shared Resources before any lookup runs, so it applies to
            // this whole request.
            Resources.CultureLanguageId = requestMessage.UICulture;
            _logger.Debug("Finding availabilities for " + requestMessage.EmployeeList.Count.ToString(CultureInfo.InvariantCulture) + " Employees");

            // GetAllEmployees queries only the first id, so this list holds addresses for one
            // employee at most, and only employees[0] is used below.
            List<string> employees = GetAllEmployees(requestMessage.EmployeeList.Select(emp => emp.Id).ToList());
            //Pick only 1st employee
            if (employees != null && employees.Any())
            {
                using (Helper helper = new Helper())
                {
                    // GetLoggedInUserEmailAddress makes a second OData request for UserId; an
                    // unknown user yields an empty string here.
                    EmployeeAvailabilityDto availability = helper.GetAvailability(employees[0], requestMessage.StartDate, requestMessage.EndDate, true, GetLoggedInUserEmailAddress(requestMessage.UserId));
                    // An availability result that is null, or has a null AvailabilityCollection,
                    // is dropped, so the list stays empty.
                    if (availability != null && availability.AvailabilityCollection != null)
                    {
                        availabilitieList.Add(availability);
                    }
                }                
            }
            _logger.Debug("Returning availabilities");
            return availabilitieList;
        }

        private List<string> GetAllEmployees(List<string> employeeIds)
        {
            List<string> employeeList = new List<string>();
            // Null or empty input returns an empty list without any web request.
            if (employeeIds == null || employeeIds.Count == 0)
            {
                return employeeList;
            }
            using (KcsWebClient webClient = new KcsWebClient())
            {
                // A null id becomes empty. Single quotes are doubled to escape them inside the
                // OData string literal, then the whole value is URL-escaped, e.g. O'Neil becomes
                // O''Neil and then O%27%27Neil.
                string employeeId = Uri.EscapeDataString((employeeIds[0] ?? string.Empty).Replace("'", "''"));
                // The query filters on ID eq '<id>', selects only EMAILADDRESS, and asks for a
                // callback-wrapped reply.
                string odataUrl = string.Format("{0}Employees?$filter=ID%20eq%20%27{1}%27&$select=EMAILADDRESS&callback=?", ApplicationSettings.EnvironmentVariable.ODataBaseURL, employeeId);
                _logger.Debug("Url from GetAllEmployees " + odataUrl);
                string jSonEmployeeData = webClient.DownloadString(odataUrl);
                if (!string.IsNullOrEmpty(jSonEmployeeData))
                {
                    // The callback wrapper is trimmed off, so a reply like ?([{...}]); becomes
                    // [{...}] before it is parsed as a JSON array.
                    JArray jArray = JsonConvert.DeserializeObject<JArray>(jSonEmployeeData.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));
                    if (jArray == null)
                    {
                        return employeeList;
                    }
                    foreach (JToken jToken in jArray)
                    {
                        JObject jObject = (JObject)jToken;
                        // Entries without an EMAILADDRESS property are skipped, not added as
                        // blanks.
                        if (jObject != null && jObject.Property("EMAILADDRESS") != null)
                        {
                            employeeList.Add(jObject["EMAILADDRESS"].ToString());
                        }
                    }
                }
            }
            return employeeList;
        }

        private string GetLoggedInUserEmailAddress(string employeeId)
        {
            string emailId = string.Empty;
            List<string> employees = GetAllEmployees(new List<string> { employeeId });
            if (employees != null && employees.Any())
            {
                emailId = employees[0];
            }            
            return emailId;
        }
    }
}
