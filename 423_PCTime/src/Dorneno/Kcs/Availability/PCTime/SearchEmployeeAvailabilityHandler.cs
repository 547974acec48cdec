/*
 * Answers a SearchEmployeePresenceRequest from the message bus with employee availability for the
 * request's start date. Handle checks the employee list, SearchPresenceForEmployees resolves an
 * e-mail address through an OData endpoint in GetAllEmployees, and PCTimeHelper turns that address
 * into availability. The result is then sent to the request's return address. A request with no
 * employees still gets a reply, with an empty list. The logger is shared by all handler instances
 * and set once in the static constructor.
 */
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Availability.Messages;
using Dorneno.Kcs.Availability.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Configuration;
using static Dorneno.Kcs.Configuration.ApplicationSettings;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;
using System.Globalization;
using Dorneno.Kcs.Core.Resources;



namespace Dorneno.Kcs.Availability.PCTime
{
    /// <summary>
    /// Generate availability for employees from Pctime Database
    /// </summary>
    public class SearchEmployeeAvailabilityHandler : IHandleMessages<SearchEmployeePresenceRequest>
    {
        private readonly IBus _bus;
        static ILog _logger;

        public SearchEmployeeAvailabilityHandler(IBus bus)
        {
            _bus = bus;
        }
        static SearchEmployeeAvailabilityHandler()
        {
             _logger = LogManager.GetLogger(typeof(SearchEmployeeAvailabilityHandler));
        }

        /// <summary>
        /// Handle the message and call method to send reply request.
        /// </summary>
        /// <param name="requestMessage"></param>
        public async Task Handle(SearchEmployeePresenceRequest requestMessage)
        {
            // Any failure is logged and rethrown, so the bus handles retries and error queueing.
            try
            {
                // Defaults to an empty list so that a null or empty EmployeeList still produces a
                // reply.
                List<EmployeeAvailabilityDto> employeeAvailabilityDtoList = new List<EmployeeAvailabilityDto>();
                if (requestMessage.EmployeeList != null && requestMessage.EmployeeList.Any())
                {
                    employeeAvailabilityDtoList = SearchPresenceForEmployees(requestMessage);
                }


               //Send Response
                await SendSearchEmployeePresenceResponseMessage(employeeAvailabilityDtoList, requestMessage);
            }
            catch (Exception exception)
            {
               _logger.Error(exception);
               // A bare throw keeps the original stack trace.
               throw;
            }
        }

        /// <summary>
        /// Sends Response to requester
        /// </summary>
        private async Task SendSearchEmployeePresenceResponseMessage(List<EmployeeAvailabilityDto> employeeAvailabilityDtoList, Message message)
        {
            _logger.Debug("Sending SearchEmployeePresenceResponse");

            // The response is built from the request through InstantiateFrom and carries the list
            // as given, which may be empty.
            SearchEmployeePresenceResponse searchEmployeePresenceResponse = new SearchEmployeePresenceResponse
            {
                EmployeeAvailability = employeeAvailabilityDtoList
            }
            .InstantiateFrom(message);

           await AldevikBus.Send(_bus, message.ReturnAddress, searchEmployeePresenceResponse);
        }

        /// <summary>
        /// Search presence for employee
        /// </summary>
        /// <param name="requestMessage"></param>
        /// <returns></returns>
        private List<EmployeeAvailabilityDto> SearchPresenceForEmployees(SearchEmployeePresenceRequest requestMessage)
        {
            List<EmployeeAvailabilityDto> employeeAvailabilityDtoList = new List<EmployeeAvailabilityDto>();

            // The request's UI culture is applied before the lookups run.
            Resources.CultureLanguageId = requestMessage.UICulture;

            _logger.Debug("Finding availabilities for " + requestMessage.EmployeeList.Count.ToString(CultureInfo.InvariantCulture) + " Employees");

            // Only each employee's Id is passed on, and only the first address returned is
            // queried. The result therefore holds at most one employee even when several are
            // requested.
            List<string> employeeEmails = GetAllEmployees(requestMessage.EmployeeList.Select(emp => emp.Id).ToList());
            if (employeeEmails != null && employeeEmails.Any())
            {
                PCTimeHelper pctimeHelper = new PCTimeHelper();
                employeeAvailabilityDtoList = pctimeHelper.GetAvailabilityData(new List<string> { employeeEmails[0] }, requestMessage.StartDate);
            }

            _logger.Debug("Returning availabilities");
            return employeeAvailabilityDtoList;
        }


        /// <summary>
        /// Get the email addresses of the employees
        /// </summary>
        /// <param name="employeeIds"></param>
        /// <returns></returns>
        private List<string> GetAllEmployees(List<string> employeeIds)
        {
            // Resolves only employeeIds[0] and never looks up any further ids. An empty list comes
            // back when the list is empty, the response is empty, or the id has no match.
            List<string> emailAddressList = new List<string>();
            if (employeeIds == null || employeeIds.Count == 0)
            {   
                return emailAddressList;
            }

            using (KcsWebClient kcsWebClient = new KcsWebClient())
            {
                // Single quotes are doubled as an OData string literal requires, and then the
                // value is percent-encoded for the URL; for example a'b becomes a''b before
                // encoding. A null id becomes an empty filter value.
                string employeeId = Uri.EscapeDataString((employeeIds[0] ?? string.Empty).Replace("'", "''"));
                // The filter matches ID exactly and selects only EMAILADDRESS. callback=? asks for
                // a JSONP-style reply, which is unwrapped below.
                string url = string.Format("{0}Employees?$filter=ID%20eq%20%27{1}%27&" +
                    "$select=EMAILADDRESS&callback=?", EnvironmentVariable.ODataBaseURL, employeeId);
                _logger.Debug("Url from GetAllEmployees " + url);

                // Get the employeemailaddress for employee
                string jsonResponse = kcsWebClient.DownloadString(url);

                if (!string.IsNullOrEmpty(jsonResponse))
                {
                    // Strips the JSONP wrapper by trimming any leading '?' and '(' and any
                    // trailing ')' and ';'. For example, ?([{...}]); becomes [{...}].
                    JArray employeeList = JsonConvert.DeserializeObject<JArray>(jsonResponse.TrimStart('?', '(').TrimEnd(')', ';'));
                    if (employeeList == null)
                    {
                        return emailAddressList;
                    }

                    foreach (var employee in employeeList)
                    {
                        JObject employeeJsonObject = (JObject)employee;
                        // Elements without an EMAILADDRESS property are skipped.
                        if (employeeJsonObject != null && employeeJsonObject.Property("EMAILADDRESS") != null)
                            emailAddressList.Add(employeeJsonObject["EMAILADDRESS"].ToString());
                    }
                }

            }
            return emailAddressList;
        }

    }
}
