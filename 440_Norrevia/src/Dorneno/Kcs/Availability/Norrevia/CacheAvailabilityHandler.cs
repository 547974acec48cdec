/*
 * Periodically caches employee availability. It fetches every employee email from an OData
 * service, reads their presence slots through NorreviaAvailabilityHelper, trims each list to a
 * window starting at the current quarter-hour, and sends the results as CacheAvailabilityResponse
 * messages in batches of 50. Each run ends by deferring a new CacheAvailabilityRequest to this
 * endpoint, so one request keeps the cycle going every HandlerSettings.UpdateTimeInterval minutes.
 * A queue exception instead stops the process, while any other exception is logged and the next
 * run is still scheduled.
 */
using Rebus.Handlers;
using Rebus.Bus;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Availability.Dtos;
using Dorneno.Kcs.Availability.Messages;
using System.Messaging;

namespace Dorneno.Kcs.Availability.Norrevia
{
    public class CacheAvailabilityHandler : IHandleMessages<CacheAvailabilityRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;

        /// <summary>
        /// CacheAvailabilityHandler constructor
        /// </summary>
        /// <param name="bus"></param>
        public CacheAvailabilityHandler(IBus bus)
        {
            _logger = LogManager.GetLogger(typeof(CacheAvailabilityHandler));
            _bus = bus;
        }
        /// <summary>
        /// Handles message events with type "CacheAvailabilityRequest"
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public async Task Handle(CacheAvailabilityRequest message)
        {
            try
            {
                var emailAddressList = GetAllEmployees().ToList();

                if (emailAddressList.Any())
                {
                    // Passing a null connection makes the helper create its own SqlConnection from
                    // HandlerSettings.ConnectionString; an empty setting throws a
                    // BusinessException, which lands in the general catch below.
                    var availabilityHelper = new NorreviaAvailabilityHelper(null);
                    var availabilities = availabilityHelper.GetAvailability(emailAddressList);
                    if (availabilities != null)
                    {
                        // Filters each employee's slots in place, so the batches below carry only
                        // the current window rather than the full day the helper returns.
                        GetAvailabilitiesOfCurrentSlot(availabilities);

                        var sendResultList = new List<EmployeeAvailabilityDto>();
                        foreach (var employeesAvailability in availabilities)
                        {
                            sendResultList.Add(employeesAvailability);

                            // For 120 employees this sends 50, then 50, and the remaining 20 go
                            // out after the loop.
                            if (sendResultList.Count == 50)
                            {
                                await AldevikBus.Send(_bus, new CacheAvailabilityResponse { AvailabilityCollection = sendResultList });
                                sendResultList.Clear();
                            }
                        }

                        if (sendResultList.Count > 0)
                        {
                            await AldevikBus.Send(_bus, new CacheAvailabilityResponse { AvailabilityCollection = sendResultList });
                        }
                    }
                }
            }
            catch(MessageQueueException mqException)
            {
                _logger.Error(mqException);
                // A queue failure ends the process with a failure exit code, without deferring the
                // next run.
                Environment.Exit(1);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);

            }

            // Reached after success, an empty employee list or a logged exception, so the polling
            // loop continues even when a run fails.
            await _bus.DeferLocal(TimeSpan.FromMinutes(HandlerSettings.UpdateTimeInterval), new CacheAvailabilityRequest(), null);
        }

        /// <summary>
        /// Retrieves availability of employees for current slot.
        /// </summary>
        /// <param name="employeeAvailabilityList"></param>
        private void GetAvailabilitiesOfCurrentSlot(List<EmployeeAvailabilityDto> employeeAvailabilityList)
        {
            // Rounding up to the next quarter-hour and stepping back 15 minutes gives the start of
            // the current slot: 10:07 becomes 10:15 and then 10:00. At exactly 10:00 the round-up
            // leaves 10:00, so the window starts at 09:45.
            var startDate = RoundUp(DateTime.Now, TimeSpan.FromMinutes(15)).AddMinutes(-15);
            var endDate = startDate.AddMinutes(15);

            // With a setting of 60 and a start of 10:00, only slots lying wholly between 10:00 and
            // 11:00 are kept.
            endDate = startDate.AddMinutes(HandlerSettings.DurationTimeToFetchAvailability);

            foreach (var employeeAvailability in employeeAvailabilityList)
            {
                // Only the first availability collection is filtered; entries with no collection
                // or no slots are left unchanged.
                if(employeeAvailability != null && employeeAvailability.AvailabilityCollection != null && employeeAvailability.AvailabilityCollection.Any() && employeeAvailability.AvailabilityCollection[0] != null && employeeAvailability.AvailabilityCollection[0].Availability != null && employeeAvailability.AvailabilityCollection[0].Availability.Any())
                {
                    var availability = employeeAvailability.AvailabilityCollection[0].Availability.FindAll(avl => avl.StartDate >= startDate && avl.EndDate <= endDate);
                    employeeAvailability.AvailabilityCollection[0].Availability = availability;
                }
            }
        }

        /// <summary>
        /// Method to get all employee email addresses
        /// </summary>
        /// <returns></returns>
        private IEnumerable<string> GetAllEmployees()
        {
            IList<string> emailAddresses = new List<string>();
            using (var client = new Core.Global.KcsWebClient())
            {
                // The URL requests only the EMAILADDRESS column and adds a JSONP callback
                // parameter, so the reply arrives wrapped in a function call.
                string url = Configuration.ApplicationSettings.EnvironmentVariable.ODataBaseURL + "Employees?$select=EMAILADDRESS&callback=?";
                _logger.Debug("Url from GetAllEmployees " + url);
                var response = client.DownloadString(url);
                if (!string.IsNullOrEmpty(response))
                {
                    // Stripping leading '?' and '(' and trailing ')' and ';' removes that wrapper
                    // so the rest parses as a JSON array; an empty reply yields an empty list.
                    Newtonsoft.Json.Linq.JArray employees = Newtonsoft.Json.JsonConvert.DeserializeObject<Newtonsoft.Json.Linq.JArray>(response.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));
                    if (employees == null)
                        return emailAddresses;
                    foreach (Newtonsoft.Json.Linq.JObject employee in employees)
                    {
                        if (employee != null && employee.Property("EMAILADDRESS") != null)
                        {
                            emailAddresses.Add(employee["EMAILADDRESS"].ToString());
                        }
                    }
                }
            }

            return emailAddresses;
        }

        /// <summary>
        /// Round up datetime to specific time interval
        /// </summary>
        /// <param date="dt"></param>
        /// <param roundToTimeSpan="d"></param>
        /// <returns></returns>
        private DateTime RoundUp(DateTime dt, TimeSpan d)
        {
            // Adding one tick less than the interval before integer division rounds up to the next
            // multiple, while ticks already on a boundary stay unchanged.
            return new DateTime((dt.Ticks + d.Ticks - 1) / d.Ticks * d.Ticks);
        }
    }
}
