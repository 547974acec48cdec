using System;
using System.Collections.Generic;
using System.Messaging;
using System.Threading.Tasks;
using Dorneno.Kcs.Availability.Dtos;
using Dorneno.Kcs.Availability.Messages;
using Rebus.Bus;
using Rebus.Handlers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using log4net;
using System.Linq;

namespace Dorneno.Kcs.Availability.PCTime
{
    /// <summary>
    /// Class for Cache Availability Handler.
    /// </summary>
    public class CacheAvailabilityHandler : IHandleMessages<CacheAvailabilityRequest>
    {
        private ILog _logger;

        /// <summary>
        /// Gets bus.
        /// </summary>
        public IBus Bus => _bus;

        private readonly IBus _bus;

        /// <summary>
        /// Initializes a new instance of the <see cref="CacheAvailabilityHandler" /> class.
        /// and calls Handle function periodically for the given time
        /// </summary>
        /// <param name="bus">Bus.</param>
        public CacheAvailabilityHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CacheAvailabilityHandler));
        }

        /// <summary>
        /// Handle function.
        /// </summary>
        /// <param name="message">Message.</param>
        public async Task Handle(CacheAvailabilityRequest message)
        {
            try
            {
                // Materialised once so the web call is not repeated by Any and the later use.
                var allEmployees = GetAllEmployees().ToList();
                if (allEmployees.Any())
                {
                    var pcTimeHelper = new PCTimeHelper();

                    // get all availability data from PCTime.
                    var employeeAvailabilityList = pcTimeHelper.GetAvailabilityData(allEmployees, DateTime.Now);

                    if (employeeAvailabilityList != null)
                    {
                        // Extract out the availability of the employees in the current slot because the handler fetches availabitilty for all the employees.
                        // All availability can be big in size. so fetch only current time slot availablity
                        GetAvailabilitiesOfCurrentSlot(employeeAvailabilityList);

                        // Results are sent in batches of 50. For example, 120 employees give
                        // batches of 50, 50 and 20.
                        List<EmployeeAvailabilityDto> sendResultList = new List<EmployeeAvailabilityDto>();
                        foreach (var result in employeeAvailabilityList)
                        {
                            sendResultList.Add(result);

                            //creating chunks of information to send to core-api
                            if (sendResultList.Count == 50)
                            {
                                await SendResponse(sendResultList);
                                sendResultList.Clear();
                            }
                        }

                        if (sendResultList.Count > 0)
                        {
                            await SendResponse(sendResultList);
                        }
                    }
                }
            }
            catch (MessageQueueException mqe)
            {
                _logger.Error(mqe);
                Environment.Exit(1);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            // Reached after success and after any non-queue error, so one initial request keeps a
            // loop running every UpdateTimeInterval minutes. If the setting does not parse, the
            // interval is 0 minutes.
            await Bus.DeferLocal(TimeSpan.FromMinutes(HandlerSettings.UpdateTimeInterval), new CacheAvailabilityRequest());
        }

        private async Task SendResponse(List<EmployeeAvailabilityDto> result)
        {
            try
            {
                await AldevikBus.Send(Bus, new CacheAvailabilityResponse() { AvailabilityCollection = result });

                _logger.Debug("Sending availability collection " + result.Count);
                // One-second pause after each batch, so 120 employees add at least three seconds
                // to a run.
                System.Threading.Thread.Sleep(1000);
            }
            catch (MessageQueueException mqe)
            {
                _logger.Error(mqe);
                Environment.Exit(1);
            }
            catch (Exception ex)
            {
                // A non-queue send failure drops only that batch; the remaining batches are still
                // sent.
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// To find availability belongs to current time slot only.
        /// </summary>
        /// <param name="employeeAvailabilityList">Availability happens for all employees. This list most probably contains availabilities before and after the current time slot.</param>
        private void GetAvailabilitiesOfCurrentSlot(List<EmployeeAvailabilityDto> employeeAvailabilityList)
        {
            // Window start is the current quarter hour. At 10:07, RoundUp gives 10:15, so start is
            // 10:00 and, with the default 60, end is 11:00. At exactly 10:00, RoundUp returns
            // 10:00, so start is 09:45.
            DateTime startDate = RoundUp(DateTime.Now, TimeSpan.FromMinutes(15)).AddMinutes(-15);
            DateTime endDate = startDate.AddMinutes(15);
            endDate = startDate.AddMinutes(HandlerSettings.DurationTimeToFetchAvailability);

            // The list is changed in place, and only the first AvailabilityCollection entry is
            // filtered. A slot is kept only if it lies wholly inside the window, so slots crossing
            // either edge are dropped.
            foreach (var em in employeeAvailabilityList)
            {
                // adding first condition as just by extensive testing.
                if (em != null && em.AvailabilityCollection != null && em.AvailabilityCollection.Any() && em.AvailabilityCollection[0] != null && em.AvailabilityCollection[0].Availability != null && em.AvailabilityCollection[0].Availability.Any())
                {
                    // taking out only current time slot availabilities out of all availabilities
                    var currentAvailabilities = em.AvailabilityCollection[0].Availability.FindAll(avl => avl.StartDate >= startDate && avl.EndDate <= endDate);

                    // Only add time slot availabilities of employee.
                    em.AvailabilityCollection[0].Availability = currentAvailabilities;
                }
            }
        }

        private IEnumerable<string> GetAllEmployees()
        {
            IList<string> employeeList = new List<string>();

            // fetch employees from Odata (SigningInAndOut)
            using (KcsWebClient web = new KcsWebClient())
            {
                // The callback parameter makes the service wrap the JSON in a callback, which is
                // why the result is trimmed before parsing.
                string url = ApplicationSettings.EnvironmentVariable.ODataBaseURL + @"Employees?$select=EMAILADDRESS&callback=?";
                _logger.Debug("Url from GetAllEmployees " + url);
                string result = web.DownloadString(url);
                // An empty response yields no employees, so Handle sends nothing and only
                // reschedules.
                if (!string.IsNullOrEmpty(result))
                {
                    //// extract the JSON
                    JArray jsonVal = JsonConvert.DeserializeObject<JArray>(result.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));
                    if (jsonVal == null)
                    {
                        return employeeList;
                    }

                    foreach (JToken obj in jsonVal)
                    {
                        // The cast throws for any array element that is not an object. Handle
                        // catches it, skips this run and still reschedules.
                        JObject emp = (JObject)obj;
                        if (emp != null && emp.Property("EMAILADDRESS") != null)
                        {
                            employeeList.Add((emp["EMAILADDRESS"]).ToString());
                        }
                    }
                }
            }

            return employeeList;
        }

        private DateTime RoundUp(DateTime dt, TimeSpan d)
        {
            // Integer ticks round up to the next multiple of d; exact multiples stay unchanged.
            // The result's Kind is Unspecified.
            return new DateTime((dt.Ticks + d.Ticks - 1) / d.Ticks * d.Ticks);
        }
    }
}
