/*
 * Keeps a cache of employee availability in step with Lync presence. Start reads every employee
 * email address from the OData service and subscribes to each one's presence through
 * LyncEventsSubscriber, then parks its thread. Each presence change is mapped to a FreeBusyStatus
 * and checked against the cached collection that this source stored for that employee. When the
 * status differs, a day of 15-minute slots carrying the new status is sent on the bus as a
 * CacheAvailabilityResponse. If startup fails, a new CacheAvailabilityRequest is deferred to this
 * endpoint's own queue so startup is tried again later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Rtc.Collaboration.Presence;
using Rebus.Handlers;
using Dorneno.Kcs.Availability.Entities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using log4net;
using System.Threading;
using System.Threading.Tasks;
using Rebus.Bus;
using Dorneno.Kcs.Availability.Messages;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Availability.Dtos;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Availability.Lync
{
    public class CacheAvailabilityHandler : IHandleMessages<CacheAvailabilityRequest>
    {
        private ILog _logger;
        public IBus Bus { get { return _bus; } }

        private readonly IBus _bus;

        public CacheAvailabilityHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CacheAvailabilityHandler));
        }

        /// <summary>
        /// The Task.Run task never completes after a successful start, because Start loops forever,
        /// so this handler keeps one bus worker slot for as long as the process runs.
        /// </summary>
        public async Task Handle(CacheAvailabilityRequest message)
        {
            await Task.Run(() =>
            {
                Start();
            });
        }
        public void Start()
        {
            try
            {
                // Any exception from the OData download propagates to the catch below and
                // schedules a retry.
                var employees = GetAllEmployees().ToList();
                if (employees.Any())
                {
                    var subscriber = new LyncEventsSubscriber(HandlerSettings.Useruri, HandlerSettings.Serverfqdn, HandlerSettings.UserName, HandlerSettings.Password, HandlerSettings.UserDomain);
                    // Detaching first leaves exactly one attachment, even if this line runs more
                    // than once for the same subscriber.
                    subscriber.PresenceInformationChanged -= subscriber_PresenceInformationChanged;
                    subscriber.PresenceInformationChanged += subscriber_PresenceInformationChanged;
                    foreach (var employee in employees)
                    {
                        subscriber.Subscribe(employee);
                    }
                }
                else
                {
                    // An empty employee list is treated as a failure, so the catch below logs it
                    // and schedules a retry.
                    throw new InvalidOperationException("No employees were returned.");
                }
                // The loop has no exit, so after a successful start the method returns only if an
                // exception is thrown.
                while (true)
                {
                    System.Threading.Thread.Sleep(2000);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // A retry is scheduled only when RetryTimeInterval converts to a non-empty string,
                // and the value is read as minutes. For example, "5" defers a fresh request by
                // five minutes. When nothing is scheduled, the failure is only logged.
                if (!string.IsNullOrEmpty(Convert.ToString(HandlerSettings.RetryTimeInterval)))
                {
                    Bus.DeferLocal(TimeSpan.FromMinutes(Convert.ToDouble(HandlerSettings.RetryTimeInterval)), new CacheAvailabilityRequest(), null).GetAwaiter().GetResult();
                }
            }

        }

        private void subscriber_PresenceInformationChanged(object sender, EventArgs e)
        {
            // Events of any other argument type, and notifications without an aggregated presence
            // state, are ignored.
            var presencenargs = e as RemotePresentitiesNotificationEventArgs;
            if (presencenargs == null)
                return;
            foreach (RemotePresentityNotification notification in presencenargs.Notifications)
            {
                if (notification.AggregatedPresenceState != null)
                {
                    var userName = notification.PresentityUri;
                    userName = userName.Replace("sip:", "");
                    var status = notification.AggregatedPresenceState.Availability;
                    _logger.Debug(string.Format("Presence notification changed event for user {0} is {1}", userName, status));
                    // Sends one day of 15-minute slots, from now on, all with the new status. The
                    // call is not awaited; a send failure is logged when the task faults.
                    SendAvailabilityDtoList(DateTime.Now, DateTime.Now.Add(TimeSpan.FromDays(1)), 15, status, userName)
                        .ContinueWith(t => _logger.Error(t.Exception), TaskContinuationOptions.OnlyOnFaulted);
                }
            }
        }

        /// <summary>
        /// Builds one AvailabilityDto for each timeInterval-minute slot from startDate, all with
        /// the same status, and sends them for one employee. Nothing is sent when the cached status
        /// already matches.
        /// </summary>
        private async Task SendAvailabilityDtoList(DateTime startDate, DateTime endDate, int timeInterval, PresenceAvailability status, string userEmail)
        {
            // Rebuilding both dates drops any precision below a millisecond and marks them as
            // local time.
            startDate = new DateTime(startDate.Year, startDate.Month, startDate.Day, startDate.Hour, startDate.Minute, startDate.Second, startDate.Millisecond, DateTimeKind.Local);
            endDate = new DateTime(endDate.Year, endDate.Month, endDate.Day, endDate.Hour, endDate.Minute, endDate.Second, endDate.Millisecond, DateTimeKind.Local);
            List<AvailabilityDto> availability = new List<AvailabilityDto>();

            TimeSpan dateDifference = endDate - startDate;
            int days = dateDifference.Days;
            // Only whole days count, and the integer division needs timeInterval to divide 60. For
            // one day at 15 minutes, this gives (60 / 15) * 24 = 96 slots. A span shorter than a
            // day gives 0 slots, and a timeInterval of 0 throws.
            int intervals = (60 / timeInterval) * (24 * days);
            FreeBusyStatus presenceStatus = GetPresence(status);

            // This check runs before any slots are built, so an unchanged status costs only the
            // lookup.
            if (!IsEmployeeStatusChanged(userEmail, startDate, presenceStatus))
            {
                return;
            }

            for (int i = 0; i < intervals; i++)
            {
                DateTime presenceDateStart = startDate.Add(TimeSpan.FromMinutes(i * timeInterval));
                DateTime presenceDateEnd = presenceDateStart.AddMinutes(timeInterval);
                AvailabilityDto availabilityDto = new AvailabilityDto()
                {
                    StartDate = presenceDateStart,
                    EndDate = presenceDateEnd,
                    FreeBusyStatus = presenceStatus,
                };
                availability.Add(availabilityDto);
            }

            // Id and EmployeeId are both the address with "sip:" removed.
            EmployeeAvailabilityDto employeeAvailabilityDto = new EmployeeAvailabilityDto()
            {
                Id = userEmail,
                EmployeeId = userEmail,
                AvailabilityCollection = new List<AvailabilityCollectionDto>()
                 {
                  new AvailabilityCollectionDto()
                  {
                      AvailabilityType = HandlerSettings.AvailabilityType,
                      Availability = availability,
                      ObjectSource = "Dorneno.Kcs.Availability.Lync"
                  }
                 }
            };


            await AldevikBus.Send(Bus, new CacheAvailabilityResponse
            {
                AvailabilityCollection = new List<EmployeeAvailabilityDto>
                {
                    employeeAvailabilityDto
                }
            });
        }

        /// <summary>
        /// Maps a Lync presence value to a FreeBusyStatus. BeRightBack becomes BusyIdle, Offline
        /// becomes OOF, and both IdleOnline and IdleBusy become Tentative.
        /// </summary>
        private static FreeBusyStatus GetPresence(PresenceAvailability status)
        {
            // None and any value without a case keep this -1 value.
            FreeBusyStatus presenceStatus = unchecked((FreeBusyStatus)(-1));
            switch (status)
            {
                case PresenceAvailability.Online:
                    presenceStatus = FreeBusyStatus.Free;
                    break;
                case PresenceAvailability.Away:
                    presenceStatus = FreeBusyStatus.Away;
                    break;
                case PresenceAvailability.BeRightBack:
                    presenceStatus = FreeBusyStatus.BusyIdle;
                    break;
                case PresenceAvailability.Busy:
                    presenceStatus = FreeBusyStatus.Busy;
                    break;
                case PresenceAvailability.DoNotDisturb:
                    presenceStatus = FreeBusyStatus.DoNotDisturb;
                    break;
                case PresenceAvailability.None:
                    presenceStatus = unchecked((FreeBusyStatus)(-1));
                    break;
                case PresenceAvailability.Offline:
                    presenceStatus = FreeBusyStatus.OOF;
                    break;
                case PresenceAvailability.IdleOnline:
                case PresenceAvailability.IdleBusy:
                    presenceStatus = FreeBusyStatus.Tentative;
                    break;
            }
            return presenceStatus;
        }
        /// <summary>
        /// Returns false only when some cached slot covers startTime, inclusive at both ends, and
        /// already has presenceStatus. A missing collection, a failed lookup, or an empty or null
        /// slot list all count as a change.
        /// </summary>
        private bool IsEmployeeStatusChanged(string userEmail, DateTime startTime, FreeBusyStatus presenceStatus)
        {
            var employessCollection = GetAvailabilityCollectionByEmail(userEmail);
            if (employessCollection == null)
            {
                return true;
            }
            IList<Entities.Availability> availabilityList = JsonConvert.DeserializeObject<Entities.Availability[]>(employessCollection.AvailabilityJson);
            if (availabilityList == null || !availabilityList.Any())
            {
                return true;
            }
            foreach (var availability in availabilityList)
            {
                if (startTime >= availability.StartDate && startTime <= availability.EndDate)
                {
                    if (availability.FreeBusyStatus == presenceStatus)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the non-empty EMAILADDRESS values in response order, with duplicates kept.
        /// Objects without the property are skipped. An empty response yields an empty list.
        /// </summary>
        private IEnumerable<string> GetAllEmployees()
        {
            IList<string> emailsList = new List<string>();
            using (var client = new KcsWebClient())
            {
                // The callback=? parameter wraps the response in "?(...);". The trims below strip
                // that wrapper, so "?([...]);" becomes "[...]".
                string url = ApplicationSettings.EnvironmentVariable.ODataBaseURL + "Employees?$select=EMAILADDRESS&callback=?";
                _logger.Debug("Url from GetAllEmployees " + url);
                var resultData = client.DownloadString(url);
                if (!String.IsNullOrEmpty(resultData))
                {
                    JArray jsonObjecyts = JsonConvert.DeserializeObject<JArray>(resultData.TrimStart(new char[] { '?', '(' })
                            .TrimEnd(new char[] { ')', ';' }));
                    if (jsonObjecyts == null)
                    {
                        return emailsList;
                    }
                    foreach (JObject jsonObjecyt in jsonObjecyts)
                    {
                        if (jsonObjecyt != null && jsonObjecyt.Property("EMAILADDRESS") != null && !string.IsNullOrEmpty(jsonObjecyt["EMAILADDRESS"].ToString()))
                        {
                            emailsList.Add(jsonObjecyt["EMAILADDRESS"].ToString());
                        }
                    }
                }
            }
            return emailsList;
        }

        /// <summary>
        /// Finds this source's cached availability collection for one email address. Any exception
        /// is logged and gives null, which IsEmployeeStatusChanged treats as a change.
        /// </summary>
        private AvailabilityCollection GetAvailabilityCollectionByEmail(string emailAddress)
        {
            try
            {
                IList<AvailabilityCollection> availabilityCollectionList = null;
                using (var client = new KcsWebClient())
                {
                    string availabilityCollectionId = emailAddress + "#Dorneno.Kcs.Availability.Lync";
                    string url = string.Format("{0}AvailabilitiesCollection?$filter=EMPLOYEEAVAILABILITYID%20eq%20%27{1}%27&callback=?", ApplicationSettings.EnvironmentVariable.ODataBaseURL, Uri.EscapeDataString(emailAddress.ToLowerInvariant().Replace("'", "''")));
                    _logger.Debug("Url from GetAvailabilityByEmail " + url);
                    var resultData = client.DownloadString(url);
                    // This test also trims the brackets, so an empty result such as "?([]);" skips
                    // deserialization. The parse below trims only the wrapper.
                    if (!String.IsNullOrEmpty(resultData.TrimStart(new char[] { '?', '(', '[' })
                            .TrimEnd(new char[] { ']', ')', ';' })))
                    {
                        availabilityCollectionList = JsonConvert.DeserializeObject<Entities.AvailabilityCollection[]>(resultData.TrimStart(new char[] { '?', '(' })
                        .TrimEnd(new char[] { ')', ';' }));
                    }
                    if (availabilityCollectionList != null && availabilityCollectionList.Any())
                    {
                        foreach (var availabilityCollection in availabilityCollectionList)
                        {
                            if (availabilityCollection != null)
                            {
                                // The filter matches on the employee alone, so this Id comparison
                                // picks the entry whose Id is the email address plus
                                // "#Dorneno.Kcs.Availability.Lync", ignoring case.
                                if (String.Compare(availabilityCollection.Id, availabilityCollectionId, StringComparison.InvariantCultureIgnoreCase) == 0)
                                {
                                    return availabilityCollection;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return null;
        }
    }
}
