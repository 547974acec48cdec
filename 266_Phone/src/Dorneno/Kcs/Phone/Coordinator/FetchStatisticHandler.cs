/*
 * Builds per-employee phone statistics for a statistic request and sends them back on the PHONE
 * hub queue. The data comes from three places: employees whose phone status changed today,
 * optionally narrowed to a department, local group or role; status display settings held as XML in
 * application settings; and today's phone contact moments. Handle calls HandleFetchStatistic,
 * which calls FetchStatisticList. That method gathers the data and fills in each row with
 * duration, handled count and average handling time. SendStatisticResponseMessage then replies
 * with the correlation id of the incoming message. If building the list throws, the error is
 * logged and a reply carrying a null list is sent instead.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using Castle.MicroKernel;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.ContactHistory.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Employees.Entities;
using Dorneno.Kcs.Phone.Dtos;
using Dorneno.Kcs.Phone.Messages;
using Dorneno.Kcs.Users.Authorization;
using log4net;
using NHibernate;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;

#endregion

namespace Dorneno.Kcs.Phone.Coordinator
{
    [Schema(ClassType.Coordinator)]
    public class FetchStatisticHandler : IHandleMessages<FetchStatisticRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;
        public IBus Bus
        {
            get { return _bus; }
        }


        public FetchStatisticHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof (FetchStatisticHandler));
        }

        /// <summary>
        /// The work runs before the returned task completes; failures are handled there and
        /// never reach the bus handler.
        /// </summary>
        public async Task Handle(FetchStatisticRequest request)
        {
            // Called without await because HandleFetchStatistic is synchronous and blocks on its
            // own send, so the incoming message context is still current when the reply reads it.
            HandleFetchStatistic(request);
        }

        private void HandleFetchStatistic(object message)
        {
            // The request is passed as an object; it is null if the wrong type is
            // passed, and then the response send dereferences it.
            var request = message as FetchStatisticRequest;
            try
            {
                // Building the list is where bad settings XML or a failed contact history query
                // throws; the send is waited on so that its failures also land in the catch below.
                var statisticList = FetchStatisticList(request);
                SendStatisticResponseMessage(statisticList, request).GetAwaiter().GetResult();
            }
            catch (Exception e)
            {
                _logger.Error(e);
                // Falls back to a reply with a null StatisticList so the requester still gets an
                // answer for its correlation id.
                SendStatisticResponseMessage(null, request);
            }
        }

        /// <summary>
        /// Returns one DTO per kept status row, most recent phone change first. The list is empty
        /// when no statuses were found or when the status query failed.
        /// </summary>
        private List<PhoneStatisticDto> FetchStatisticList(FetchStatisticRequest message)
        {
            var statList = new List<PhoneStatisticDto>();

            var employeeIdList = GetEmployeeIdList(message);
            var employeeStatuses = GetEmployeeStatusList();

            // A null result means GetEmployeeStatusList caught and logged a query failure.
            if (employeeStatuses != null && employeeStatuses.Any())
            {
                employeeStatuses = employeeStatuses.OrderByDescending(e => e.PhoneChangeTime).ToList();

                // Settings and today's phone sessions are loaded once and shared by every employee
                // in the loop.
                var phoneSetting = GetPhoneStatusSettings();
                var handledList = GetPhoneHandledSessions();

                foreach (var employeeStatus in employeeStatuses)
                {
                    // A null id list means no filter, so every employee is kept; a filter that
                    // matched nobody therefore shows no one.
                    if (employeeIdList != null && !employeeIdList.Contains(employeeStatus.EmployeeId))
                    {
                        continue;
                    }
                    // An empty aux code matches a setting by numeric status code, and a non-empty
                    // one matches only StatusAuxCode, which GetPhoneStatusSettings fills only for
                    // StatusIndex 2. E.g. status 1 with no aux code takes the first setting whose
                    // StatusCode is 1.
                    var setting = string.IsNullOrEmpty(employeeStatus.PhoneAuxCode)
                        ? phoneSetting.FirstOrDefault(
                            p => p.StatusCode == (int) employeeStatus.PhoneStatus && string.IsNullOrEmpty(employeeStatus.PhoneAuxCode))
                        : phoneSetting.FirstOrDefault(p => p.StatusAuxCode == employeeStatus.PhoneAuxCode);
                    // Calls are attributed to an employee when CreatedById equals the employee id.
                    var currentCalls = handledList.Where(h => h.CreatedById == employeeStatus.EmployeeId).ToList();
                    var statDto = new PhoneStatisticDto();
                    statDto.EmployeeName = employeeStatus.EmployeeId;
                    // Without a matching setting, StatusText and StatusColor stay at their
                    // defaults.
                    if (setting != null)
                    {
                        statDto.StatusText = setting.StatusText;
                        statDto.StatusColor = setting.StatusColor;
                    }
                    statDto.DurationInCurrentState = GetDuration(employeeStatus);
                    statDto.AverageHandlingTime = GetAverageHandlingTime(currentCalls);
                    // Counts the employee's phone contact moments that ended today; this is 0 when
                    // there are none.
                    statDto.Handled = currentCalls.Count;
                    statList.Add(statDto);
                }
            }
          
            return statList;
        }

        /// <summary>
        /// Maps FilterBy "2", "3" and "4" to department, local group and role lookups of
        /// FilterOption; any other value, or an empty filter, returns null.
        /// </summary>
        private List<string> GetEmployeeIdList(FetchStatisticRequest message)
        {
            List<string> employeeIdList = null;
            if (message != null && (!string.IsNullOrEmpty(message.FilterBy) && !string.IsNullOrEmpty(message.FilterOption)))
            {
                switch (message.FilterBy.ToLowerInvariant())
                {
                    case "2":
                        // The returned ids become the filter that FetchStatisticList applies to
                        // every status row.
                        employeeIdList = AuthorizationManager.GetEmployeeIdListFromDepartment(message.FilterOption);
                        _logger.DebugFormat("Total {0} employee(s) fetched for department {1}", employeeIdList.Count, message.FilterOption);
                        break;
                    case "3":
                        employeeIdList = AuthorizationManager.GetUserIdListByLocalGroupId(message.FilterOption);
                        _logger.DebugFormat("Total {0} employee(s) fetched for local group {1}", employeeIdList.Count, message.FilterOption);
                        break;
                    case "4":
                        employeeIdList = AuthorizationManager.GetUserIdListByeRole(message.FilterOption);
                        _logger.DebugFormat("Total {0} employee(s) fetched for role {1}", employeeIdList.Count, message.FilterOption);
                        break;
                }
            }
            return employeeIdList;
        }

        /// <summary>
        /// Measures the time since PhoneChangeTime against the local clock and shows minutes and
        /// seconds as two digits each, e.g. 4 minutes 9 seconds gives 04:09.
        /// </summary>
        private string GetDuration(EmployeeStatus employeeStatus)
        {
            var diffTime =DateTime.Now - employeeStatus.PhoneChangeTime;
            return diffTime.Value.Minutes.ToString("D2") + ":" + diffTime.Value.Seconds.ToString("D2");
        }

        /// <summary>
        /// Returns statuses whose phone change falls on or after local midnight today, excluding
        /// PhoneStatus 2. Returns null after logging if the query throws.
        /// </summary>
        private List<EmployeeStatus> GetEmployeeStatusList()
        {
            List<EmployeeStatus> list = null;
            try
            {
                // The list is materialized inside the cache persistence manager's session, before
                // both managers are disposed.
                using (var pMgr = new PersistenceManager())
                {
                    using (IPersistenceManager iPMgr = pMgr.CachePersistenceManager())
                    {
                        var query = iPMgr.Session.CreateQuery("select t from Dorneno.Kcs.Employees.Entities.EmployeeStatus t where t.PhoneChangeTime >=:PhoneChangeTime and t.PhoneStatus!=2");
                        query.SetParameter("PhoneChangeTime", DateTime.Today);
                        query.SetTimeout(-1);
                        list = query.List<EmployeeStatus>().ToList();

                        _logger.DebugFormat("Total {0} phone employee status found", list == null ? 0 : list.Count);
                    }
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
            return list;
        }


        /// <summary>
        /// Parses the PhoneAvailabilityStatus setting, whose root element PhoneAvailabilityStatuses
        /// holds PhoneAvailabilityStatus elements. An empty setting yields an empty list, so no
        /// status gets text or color.
        /// </summary>
        private List<PhoneAvailabilityStatus> GetPhoneStatusSettings()
        {
            var list = new List<PhoneAvailabilityStatus>();
            using (var applicationSettings = new ApplicationSettings())
            {
                var phoneAvailabilityStatusList = applicationSettings.GetApplicationSetting("PhoneAvailabilityStatus");
                if (!string.IsNullOrEmpty(phoneAvailabilityStatusList))
                {
                    var xmlDocument = new XmlDocument();
                    xmlDocument.LoadXml(phoneAvailabilityStatusList);
                    var xmlNodeList = xmlDocument.SelectNodes("PhoneAvailabilityStatuses/PhoneAvailabilityStatus");
                    if (xmlNodeList != null && xmlNodeList.Count > 0)
                    {
                        foreach (XmlNode xmlNode in xmlNodeList)
                        {
                            var phoneStatusDto = new PhoneAvailabilityStatus();
                            // StatusIndex, StatusText and StatusColor must exist on every element.
                            // A missing attribute or a non-numeric index throws, and
                            // HandleFetchStatistic then sends the null-list reply.
                            phoneStatusDto.StatusCode = Convert.ToInt32(xmlNode.Attributes["StatusIndex"].Value);
                            if (phoneStatusDto.StatusCode == 2)
                            {
                                phoneStatusDto.StatusAuxCode = xmlNode.Attributes["StatusCode"].Value;
                            }
                            phoneStatusDto.StatusText = xmlNode.Attributes["StatusText"].Value;
                            phoneStatusDto.StatusColor = xmlNode.Attributes["StatusColor"].Value;
                            list.Add(phoneStatusDto);
                        }
                    }
                }
                else
                {
                    _logger.Debug("PhoneAvailabilityStatus setting is empty");
                }
            }
            return list;
        }

        /// <summary>
        /// Loads phone contact moments that end on or after local midnight today, through the CDR
        /// persistence manager. Unlike the status query, failures here are not caught locally and
        /// end the whole statistic.
        /// </summary>
        private List<ContactMoment> GetPhoneHandledSessions()
        {
            var lstHandled = new List<ContactMoment>();
            using (var pMgr = new PersistenceManager())
            {
                using (var iPMgr = pMgr.CdrPersistenceManager())
                {
                    var query =
                        iPMgr.Session.CreateQuery(
                            "select cm from Dorneno.Kcs.ContactHistory.Entities.ContactMoment cm WHERE cm.EndDate >= :EndDate AND cm.ContactType= :ContactType");
                    query.SetParameter("EndDate", DateTime.Today);
                    query.SetParameter("ContactType", ContactTypeOption.Phone);
                    query.SetTimeout(-1);
                    var lstCM = query.List<ContactMoment>();
                    if (lstCM != null && lstCM.Any())
                    {
                        lstHandled = lstCM.ToList();
                    }
                    else
                    {
                        _logger.Debug("No phone session found");
                    }
                }
            }
            return lstHandled;
        }

        /// <summary>
        /// Averages the session ticks of the given calls, truncates the average to a whole tick
        /// count and formats it with GetHHMMSSFromTicks. E.g. sessions of 600 and 900 ticks average
        /// to 750. Returns "-" for no calls or when a conversion throws.
        /// </summary>
        private string GetAverageHandlingTime(List<ContactMoment> handledList)
        {
            var avgTime = "-";
            try
            {
                if (handledList != null && handledList.Any())
                {
                    avgTime =
                        DateTimeFunctions.GetHHMMSSFromTicks(
                            (long)
                                handledList.Average(
                                    t => DateTimeFunctions.GetSessionTicks(t.SessionTime)));
                }
            }
            catch (Exception e)
            {
                _logger.Error(e);
            }
            return avgTime;
        }

        /// <summary>
        /// Reads the Rebus correlation id of the incoming message, so it must run while that
        /// message is being handled. The id goes into MessageId so the requester can match the
        /// reply.
        /// </summary>
        private async Task SendStatisticResponseMessage(List<PhoneStatisticDto> statisticList, FetchStatisticRequest message)
        {
            var response = new FetchStatisticResponse
            {
                Handler = GetType().FullName,
                MessageId =MessageContext.Current.Headers["rbs2-corr-id"],
                SessionId = message.SessionId,
                StatisticList = statisticList,
                UniqueId = message.UniqueId
            };
            _logger.Debug("Sending FetchStatisticResponse...");
            await
                AldevikBus.Send(Bus, HubQueueName.PHONE, response);
        }
    }
}
