/*
 * Periodically caches current employee availability by handling a request that it sends to itself.
 * The handler fetches the e-mail addresses of non-deleted employees from an OData service and asks
 * a helper for each one's availability as of now. It trims each result to the slots that overlap
 * the current 15-minute window and sends the results over the bus in batches of
 * CacheAvailabilityResponse messages. After each run it defers a new CacheAvailabilityRequest to
 * itself, whether it cached, was skipped for the GS availability type or failed with a general
 * exception, so the cycle continues until the process exits.
 */
namespace Dorneno.Kcs.Availability.Exchange
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Messaging;
    using System.Threading.Tasks;
    using Configuration;
    using Core.Global;
    using Core.Repository;
    using Dtos;
    using log4net;
    using Messages;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using Rebus.Bus;
    using Rebus.Handlers;

    /// <summary>
    /// CacheAvailabilityHandler
    /// </summary>
    public class CacheAvailabilityHandler : IHandleMessages<CacheAvailabilityRequest>
    {
        /// <summary>
        /// Kcs Bus
        /// </summary>
        private readonly IBus _bus;

        /// <summary>
        /// Log instance
        /// </summary>
        private static ILog _log;
        
        /// <summary>
        /// Time interval for cache availability
        /// </summary>
        const int TimeInterval = 15;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="bus"></param>
        public CacheAvailabilityHandler(IBus bus)
        {
            _bus = bus;
        }

        /// <summary>
        /// Static constructor
        /// </summary>
        static CacheAvailabilityHandler()
        {
            _log = LogManager.GetLogger(typeof(CacheAvailabilityHandler));
        }
        
        /// <summary>
        /// Implementation of IHandleMessages interface
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public async Task Handle(CacheAvailabilityRequest message)
        {
            // Any exception other than MessageQueueException, including one raised while fetching
            // employees or sending a batch, is logged and swallowed so that the next run is still
            // scheduled.
            try
            {
                // For the GS availability type nothing is cached, but the request is still
                // deferred again after the try block.
                if (HandlerSettings.AvailabilityType != AvailabilityType.GS)
                {
                    using (var helper = new Helper())
                    {
                        var employeeList = GetAllEmployees().ToList();
                        var employeeAvailabilityListToSend = new List<EmployeeAvailabilityDto>();
                        _log.Debug("Started availability caching");
                  
                        foreach (var employee in employeeList)
                        {
                            // The same instant is passed as both start and end, and the slots
                            // returned are then narrowed by SelectCurrentTimeSlot.
                            var employeeAvailability = helper.GetAvailability(employee, DateTime.Now, DateTime.Now);
                            // Employees with no result, an empty collection or a null first
                            // availability list are skipped and never sent; only the first entry
                            // of the collection is trimmed.
                            if (employeeAvailability != null && employeeAvailability.AvailabilityCollection != null
                                && employeeAvailability.AvailabilityCollection.Any() && employeeAvailability.AvailabilityCollection[0].Availability != null)
                            {

                                employeeAvailability.AvailabilityCollection[0].Availability = SelectCurrentTimeSlot(employeeAvailability.AvailabilityCollection[0].Availability);
                                employeeAvailabilityListToSend.Add(employeeAvailability);
                                // A batch is sent once it holds ResultPerResponse entries,
                                // so a full batch has ResultPerResponse entries.
                                if (employeeAvailabilityListToSend.Count >= HandlerSettings.ResultPerResponse)
                                {
                                    var response = new CacheAvailabilityResponse
                                    {
                                        AvailabilityCollection = employeeAvailabilityListToSend
                                    };
                                    await AldevikBus.Send(_bus, response);
                                    employeeAvailabilityListToSend.Clear();
                                }
                            }
                        }
                        // Sends the remaining partial batch; with 25 qualifying employees and a
                        // ResultPerResponse of 10, the loop sends two full batches and this sends
                        // the last 5.
                        if (employeeAvailabilityListToSend.Count > 0)
                        {
                            var response = new CacheAvailabilityResponse
                            {
                                AvailabilityCollection = employeeAvailabilityListToSend
                            };
                            await AldevikBus.Send(_bus, response);
                            employeeAvailabilityListToSend.Clear();
                        }
                        employeeList.Clear();
                        _log.Debug("Completed availability caching");
                    }
                }
            }
            catch (MessageQueueException m)
            {
                _log.Error(m);
                // A queue failure ends the process with a failure exit code, so the deferred
                // request below is never sent.
                System.Environment.Exit(1);
            }
            catch (Exception ex)
            {
                _log.Error(ex);
            }

            //Send agent(itself) a message after the configured update interval
            await _bus.DeferLocal(TimeSpan.FromMinutes(HandlerSettings.UpdateTimeInterval), new CacheAvailabilityRequest());
        }
        
        /// <summary>
        /// To Select CurrentTimeSlot
        /// </summary>
        /// <param name="availabilityDtos"></param>
        /// <returns></returns>
        private List<AvailabilityDto> SelectCurrentTimeSlot(List<AvailabilityDto> availabilityDtos)
        {
            // The window is the 15-minute slot that ends at the next quarter-hour boundary: at
            // 10:07 it runs from 10:00 to 10:15, and at exactly 10:15, which RoundUp leaves
            // unchanged, it also runs from 10:00 to 10:15.
            DateTime currentTimeSlot = RoundUp(DateTime.Now, TimeSpan.FromMinutes(TimeInterval));
            var fromDate = currentTimeSlot.AddMinutes(-TimeInterval);
            var toDate = fromDate.AddMinutes(TimeInterval);

            // A non-zero configured duration, in minutes, replaces the window length from the same
            // start; a value of 60 at 10:07 gives 10:00 to 11:00.
            if (HandlerSettings.DurationTimeToFetchAvailability != 0)
            {
                toDate = fromDate.AddMinutes(HandlerSettings.DurationTimeToFetchAvailability);
            }

            var availabiltyListDto = new List<AvailabilityDto>();
            // A null or empty input yields an empty list rather than null, so the caller always
            // stores a list back into the collection.
            if (availabilityDtos != null && availabilityDtos.Any())
            {
                foreach (var availabilityDto in availabilityDtos)
                {
                    // Entries that overlap the window are kept, including those that cross
                    // either edge.
                    if (availabilityDto.StartDate < toDate && availabilityDto.EndDate > fromDate)
                        availabiltyListDto.Add(availabilityDto);
                }
            }
            return availabiltyListDto;
        }
        /// <summary>
        /// To get list of employee email addresses from the OData service
        /// </summary>
        /// <returns></returns>
        private static IEnumerable<string> GetAllEmployees()
        {
            IList<string> employeeList = new List<string>();

            using (KcsWebClient webClient = new KcsWebClient())
            {
                var dataBaseType = new PersistenceManager().NativePersistenceManager().DatabaseType;
                // The deleted-flag column differs by database, DELETED on SQL Server and ISDELETED
                // elsewhere, so only that column is selected alongside the address.
                string url = ApplicationSettings.EnvironmentVariable.ODataBaseURL + string.Format("Employees?$select=EMAILADDRESS,{0}&callback=?",
                    dataBaseType == DatabaseType.SqlServer ? "DELETED" : "ISDELETED");
                _log.DebugFormat("Fetching email address list from {0} ", url);

                var res = webClient.DownloadString(url);

                if (!string.IsNullOrEmpty(res))
                {
                    // The leading '?' and '(' characters and the trailing ')' and ';' characters
                    // of the callback wrapper requested by callback=? are stripped so that the
                    // remainder parses as a JSON array.
                    var allEmployees = JsonConvert.DeserializeObject<JArray>(res.TrimStart('?', '(').TrimEnd(')', ';'));
                    if (allEmployees == null)
                        return employeeList;
                    foreach (var jToken in allEmployees)
                    {
                        var employee = (JObject)jToken;
                        if (employee != null && employee.Property("EMAILADDRESS") != null)
                        {
                            // An employee is kept when DELETED is the string 0 on SQL Server, or
                            // on any database when ISDELETED reads FALSE ignoring case; entries
                            // that lack the matching flag are dropped.
                            if ((dataBaseType == DatabaseType.SqlServer
                                     && employee.Property("DELETED") != null
                                     && employee["DELETED"].ToString() == "0")
                                || ((employee.Property("ISDELETED") != null && employee["ISDELETED"].ToString().ToUpperInvariant() == "FALSE")))
                            {
                                employeeList.Add(employee["EMAILADDRESS"].ToString());
                            }
                        }
                    }
                }

                _log.DebugFormat("Found email address list: {0}", employeeList.Count);
            }

            return employeeList;
        }

        /// <summary>
        /// Round up time interval with respect of current time
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="d"></param>
        /// <returns>Round up DateTime</returns>
        private DateTime RoundUp(DateTime dt, TimeSpan d)
        {
            // Adding one tick short of a full interval before integer division moves any time past
            // a boundary up to the next one while leaving an exact boundary unchanged; 10:07 with
            // 15 minutes gives 10:15. The result is built from ticks alone, so its Kind is
            // Unspecified.
            return new DateTime(((dt.Ticks + d.Ticks - 1) / d.Ticks) * d.Ticks);
        }
    }
}
