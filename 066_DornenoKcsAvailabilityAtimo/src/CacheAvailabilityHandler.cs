/*
 * Keeps a cache of every employee's availability refreshed on a repeating cycle driven by the
 * message bus. Handling a CacheAvailabilityRequest fetches all employee emails from an OData
 * endpoint and asks AtimoAvailabilityHelper for their availability over the next day. It then
 * sends the results in CacheAvailabilityResponse messages of at most 50 employees each. Finally it
 * defers a new CacheAvailabilityRequest to its own queue after the configured interval, so each
 * handled request schedules the next one.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Dorneno.Kcs.Availability.Dtos;
using Dorneno.Kcs.Availability.Messages;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.Core.ITOps;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Dorneno.Kcs.Availability.Atimo
{
    public class CacheAvailabilityHandler : IHandleMessages<CacheAvailabilityRequest>
    {
        ILog _logger;
        private readonly IBus _bus;

        public CacheAvailabilityHandler(IBus bus)
        {
            _logger = LogManager.GetLogger(typeof(CacheAvailabilityHandler));
            _bus = bus;
        }

        public async Task Handle(CacheAvailabilityRequest message)
        {

            try
            {
                // get all employees
                var employeeEmailList = GetAllEmployees();
                if (employeeEmailList.Any())
                {
                    // find the availability of users.
                    AtimoAvailabilityHelper availabilityHelper = new AtimoAvailabilityHelper(null);
                    var employeeAvailabilityList = availabilityHelper.GetAvailability(employeeEmailList.ToList());
                    // replace the availability
                    if (employeeAvailabilityList != null)
                    {
                        //Filter Number of received Availabilities into batch of 50 to avoid sqlqueue crash
                        var sendResultList = new List<EmployeeAvailabilityDto>();
                        foreach (EmployeeAvailabilityDto resultToSend in employeeAvailabilityList)
                        {
                            sendResultList.Add(resultToSend);
                            // Batches of 50: for 120 employees, two batches of 50 go out inside
                            // the loop and the last 20 are sent after it.
                            if (sendResultList.Count == 50)
                            {
                                await AldevikBus.Send(_bus, new CacheAvailabilityResponse() { AvailabilityCollection = sendResultList }); //Send the first 50 results
                                sendResultList.Clear(); //Clear the first 50 results
                            }
                        }
                        // Send remaning messages to queue
                        if (sendResultList.Count > 0)
                        {
                            await AldevikBus.Send(_bus, new CacheAvailabilityResponse() { AvailabilityCollection = sendResultList });
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Errors from fetching or sending are logged and not rethrown, so the deferral
                // below still runs.
                _logger.Error(e);
            }
            // Sits outside the try block, so a new request is scheduled after every refresh
            // attempt, whether it succeeded or failed; the delay is UpdateTimeInterval minutes.
            await _bus.DeferLocal(new TimeSpan(0, HandlerSettings.UpdateTimeInterval, 0), new CacheAvailabilityRequest());
        }

        private void GetAvailabilitiesOfCurrentSlot(List<EmployeeAvailabilityDto> employeeAvailabilityList)
        {
            //15 minutes block or slot : Example: 4.30 PM to 4.45 PM
            DateTime startDate = RoundUp(DateTime.Now, TimeSpan.FromMinutes(15)).AddMinutes(-15);
            DateTime endDate = startDate.AddMinutes(15);
            // The window length comes from DurationTimeToFetchAvailability minutes after the slot
            // start.
            endDate = startDate.AddMinutes(HandlerSettings.DurationTimeToFetchAvailability);
            //Here only current slot availablities is getting fetched from the fetched all availabilties (custom duration)              
            foreach (EmployeeAvailabilityDto employeeAvailability in employeeAvailabilityList)
            {
                if (employeeAvailability != null
                    && employeeAvailability.AvailabilityCollection != null
                    && employeeAvailability.AvailabilityCollection.Any()
                    && employeeAvailability.AvailabilityCollection[0] != null
                    && employeeAvailability.AvailabilityCollection[0].Availability != null
                    && employeeAvailability.AvailabilityCollection[0].Availability.Any())
                {
                    // Keeps only slots that lie wholly inside the window and replaces the first
                    // collection's slot list in place.
                    List<AvailabilityDto> currentSlotAvailablity = employeeAvailability.AvailabilityCollection[0].Availability.FindAll
                    (avl => avl.StartDate >= startDate && avl.EndDate <= endDate);
                    employeeAvailability.AvailabilityCollection[0].Availability = currentSlotAvailablity;
                }
            }
        }

        private IEnumerable<string> GetAllEmployees()
        {
            IList<string> employeeEmailList = new List<string>();
            using (WebClient client = new KcsWebClient())
            {
                // The callback parameter asks for a wrapped response, which is stripped before
                // parsing below.
                string url = ApplicationSettings.EnvironmentVariable.ODataBaseURL + "Employees?$select=EMAILADDRESS&callback=?";
                _logger.Debug("Url from GetAllEmployees " + url);

                string json = client.DownloadString(url);

                if (!string.IsNullOrEmpty(json))
                {
                    // Strips a leading '?' or '(' and a trailing ')' or ';', so "?([...]);"
                    // becomes "[...]" before it is parsed as a JSON array.
                    var employeeRecords = JsonConvert.DeserializeObject<JArray>(json.TrimStart('?', '(').TrimEnd(')', ';'));

                    if (employeeRecords == null)
                    {
                        return employeeEmailList;
                    }

                    foreach (var emp in employeeRecords)
                    {
                        var record = (JObject)emp;
                        // Records without EMAILADDRESS, or with a blank value, are skipped.
                        if (record != null && record.Property("EMAILADDRESS") != null && !String.IsNullOrWhiteSpace(record["EMAILADDRESS"].ToString()))
                        {
                            // Addresses are lowercased, so the helper looks them up in lowercase.
                            employeeEmailList.Add(record["EMAILADDRESS"].ToString().ToLowerInvariant());
                        }
                    }
                }
            }

            return employeeEmailList;
        }

        private DateTime RoundUp(DateTime dt, TimeSpan d)
        {
            // Integer division rounds the ticks up to the next multiple of d; the result has
            // DateTimeKind.Unspecified.
            return new DateTime((dt.Ticks + d.Ticks - 1) / d.Ticks * d.Ticks);
        }
    }
}
