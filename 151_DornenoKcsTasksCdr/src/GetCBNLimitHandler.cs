/*
 * Answers a request asking whether a handler's call-between slot still has room, and replies on
 * the TASK queue with the verdict and the request's identifying fields. Handle calls
 * CheckSlotAvailability, which first asks ValidateTime to read the XML in
 * HandlerSettings.DepartmentCallbackLimit. ValidateTime finds the slot containing the requested
 * time, its start and end, the per-slot limit and the weekend flag. When a nonzero limit is found,
 * the handler's tasks whose call-between window touches the slot are counted in the CDR database
 * and compared with that limit. Weekend requests without a limit depend on IsAllowWeekend.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Tasks.Messages;
using log4net;
using Rebus.Bus;
using Dorneno.Kcs.Core.Global;
using System.Xml;
using Dorneno.Kcs.Core.Repository;
using System.Globalization;

namespace Dorneno.Kcs.Tasks.Cdr
{
    public class GetCBNLimitHandler : Rebus.Handlers.IHandleMessages<GetCBNLimitRequest>
    {

        private readonly IBus _bus;
        private ILog _logger;

        public IBus Bus
        {
            get { return _bus; }
        }
        #region Constructor
        public GetCBNLimitHandler(IBus bus)
        {
            this._bus = bus;
            _logger = LogManager.GetLogger(typeof(GetCBNLimitHandler));
        }
        #endregion Constructor

        /// <summary>
        /// A null message or an empty HandlerId sends nothing, not even an exception message. Any
        /// exception from the slot check or the send, including malformed settings XML, is logged.
        /// When a bus is present, it becomes a TaskBusinessExceptionMessage on the TASK queue in
        /// place of a response.
        /// </summary>
        public async Task Handle(GetCBNLimitRequest message)
        {
            _logger.Debug("Handling GetCBNLimitRequest");
            try
            {
                if (message != null && !string.IsNullOrEmpty(message.HandlerId))
                {
                    GetCBNLimitResponse response = new GetCBNLimitResponse();
                    response.Handler = this.GetType().FullName;
                    // This is computed before any field is copied, so a failure here skips the
                    // response and goes straight to the catch block.
                    response.IsSlotAvailable = this.CheckSlotAvailability(message);
                    response.UserId = message.UserId;
                    response.MessageId = message.MessageId;
                    response.UniqueId = message.UniqueId;
                    response.UICulture = message.UICulture;
                    response.LogOnName = message.LogOnName;
                    await AldevikBus.Send(Bus, HubQueueName.TASK, response);
                }
            }
            catch (Exception exc)
            {
                _logger.Error(exc);

                if (this.Bus != null)
                {
                    var businessExceptionMessage = Core.Exceptions.ExceptionTransmitter.GetMessageUsingException<TaskBusinessExceptionMessage>(message, exc);
                    await AldevikBus.Send(Bus, HubQueueName.TASK, businessExceptionMessage);
                }
            }
        }

        /// <summary>
        /// There are four cases. If ValidateTime succeeds with a nonzero limit, the slot is
        /// available only while fewer tasks than the limit overlap it. If it succeeds with a limit
        /// of zero, the result stays false. If it fails on a Saturday or Sunday, IsAllowWeekend
        /// decides. Any other failure returns true.
        /// </summary>
        private bool CheckSlotAvailability(GetCBNLimitRequest message)
        {
            bool result = false;
            DateTime startTime;
            DateTime endtime;
            int callbackLimit = 0;
            bool isAllowWeekend = false;
            // Check if the given slot is in the CBN slot
            if (this.ValidateTime(message, out startTime, out endtime, out callbackLimit, out isAllowWeekend))
            {
                _logger.Debug("CBN limit found: " + callbackLimit + ", now checking number of tasks between the slot: " + startTime + ", " + endtime);
                // ValidateTime leaves zero when the matched slot's Id is neither 1 nor 2, or when
                // the day entry lacks the matching TimeSlotNLimit attribute; the query is then
                // skipped and the slot is reported unavailable.
                if (callbackLimit != 0)
                {
                    using (PersistenceManager persistenceManager = new PersistenceManager())
                    {
                        using (Core.Interfaces.Repository.IPersistenceManager pm = persistenceManager.CdrPersistenceManager())
                        {
                            // A task counts against the slot when its call-between start or end
                            // falls inside the slot. A task that spans the whole slot, with both
                            // ends outside it, is counted too.
                            var orCriterion = NHibernate.Criterion.Restrictions.Or
                                                (NHibernate.Criterion.Restrictions.And(NHibernate.Criterion.Restrictions.Ge("Task.CallBetweenStartDate", startTime), NHibernate.Criterion.Restrictions.Le("Task.CallBetweenStartDate", endtime)),

                                                NHibernate.Criterion.Restrictions.Or(NHibernate.Criterion.Restrictions.And(NHibernate.Criterion.Restrictions.Ge("Task.CallBetweenEndDate", startTime), NHibernate.Criterion.Restrictions.Le("Task.CallBetweenEndDate", endtime)),
                                                NHibernate.Criterion.Restrictions.And(NHibernate.Criterion.Restrictions.Le("Task.CallBetweenStartDate", startTime), NHibernate.Criterion.Restrictions.Ge("Task.CallBetweenEndDate", endtime))));
                            // The inner joins through TaskHistoryList and TaskHandlerList count
                            // only tasks that have a handler entry with the requested HandlerId; a
                            // task without history or handler rows never counts.
                            var criteria = pm.Session.CreateCriteria(typeof(Entities.Task), "Task")
                                            .CreateAlias("Task.TaskHistoryList", "TaskHistory", NHibernate.SqlCommand.JoinType.InnerJoin)
                                            .CreateAlias("TaskHistory.TaskHandlerList", "TaskHandler", NHibernate.SqlCommand.JoinType.InnerJoin)
                                            .Add(NHibernate.Criterion.Restrictions.And(NHibernate.Criterion.Restrictions.Eq("TaskHandler.HandlerId", message.HandlerId), orCriterion));
                            criteria.SetTimeout(0);
                            // The joins return one row per matching history and handler pair, so
                            // one task can come back several times; Distinct collapses the repeats
                            // so each task counts once.
                            var CBNLimitList = criteria.List<Entities.Task>().Distinct().ToList();

                            if (CBNLimitList != null && CBNLimitList.Any())
                            {
                                _logger.Debug("Total tasks created between the slot: " + CBNLimitList.Count + ", against limit: " + callbackLimit);
                                // The comparison is strict: with a limit of 5, four overlapping
                                // tasks leave the slot available and five make it full.
                                result = callbackLimit > CBNLimitList.Count;
                            }
                            else
                            {
                                result = true;
                            }
                        }
                    }
                }
            }
            else if (startTime.DayOfWeek == DayOfWeek.Saturday || startTime.DayOfWeek == DayOfWeek.Sunday)
            {
                if (isAllowWeekend)
                {
                    _logger.Debug("Validate time and isWeekendAllowed returned true, selected slot is weekend");
                    result = true;
                }
                else
                {
                    _logger.Debug("Validate time and isWeekendAllowed returned false, selected slot is weekend");
                    result = false;
                }
            }
            else
            {
                // This branch covers empty settings, no matching active handler entry, and weekday
                // requests outside every configured slot.
                _logger.Debug("Validate time returned false, so CBN limits not checked. So by default slot is available");
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Returns true only when a dated or default limit entry was found for a slot containing
        /// the request, and callbackLimit can still be zero then. Every out value is reset first
        /// because C# requires each to be assigned on all paths. startTime and endtime are
        /// overwritten by each slot examined, so on false they describe the last slot tried.
        /// </summary>
        private bool ValidateTime(GetCBNLimitRequest message, out DateTime startTime, out DateTime endtime, out int callbackLimit, out bool isAllowWeekend)
        {
            bool result = false;
            DateTime requestedTime = message.StartTime;
            // Week and day entries are keyed by strings built from the requested date, so the XML
            // must use the same unpadded day/month/year form.
            string weekIdByCurrentDateTime = this.getWeekIdByCurrentDateTime(requestedTime);
            // The numeric value runs from 0 for Sunday to 6 for Saturday, and it is the key the
            // DefaultLimits lookup matches on.
            DayOfWeek day = CultureInfo.InvariantCulture.Calendar.GetDayOfWeek(requestedTime);
            // For the 5th of March in year Y this gives "5/3/Y", with no zero padding.
            string dayId = requestedTime.Day.ToString() + "/" + requestedTime.Month.ToString() + "/" + requestedTime.Year.ToString();
            startTime = new DateTime();
            endtime = new DateTime();
            callbackLimit = 0;
            isAllowWeekend = false;
            _logger.Debug("ValidateTime: For handler id: " + message.HandlerId + ", week id: " + weekIdByCurrentDateTime + ", day id: " + dayId);
            if (!string.IsNullOrEmpty(HandlerSettings.DepartmentCallbackLimit))
            {
                XmlDocument xd = new XmlDocument();
                xd.LoadXml(HandlerSettings.DepartmentCallbackLimit);
                XmlNodeList cbnLimitNodeList = xd.SelectNodes("//CBNLimit");
                if (cbnLimitNodeList != null && cbnLimitNodeList.Count > 0)
                {
                    foreach (XmlNode cbnLimit in cbnLimitNodeList)
                    {
                        // A node qualifies only if its non-empty HandlerId equals the request's
                        // and IsActive parses as true. Convert.ToBoolean throws on text other than
                        // true or false, which also ends in Handle's catch.
                        if (cbnLimit.Attributes != null && cbnLimit.Attributes.Count > 0 && cbnLimit.Attributes["HandlerId"] != null && !string.IsNullOrEmpty(cbnLimit.Attributes["HandlerId"].Value)
                            && cbnLimit.Attributes["IsActive"] != null && !string.IsNullOrEmpty(cbnLimit.Attributes["IsActive"].Value) && Convert.ToBoolean(cbnLimit.Attributes["IsActive"].Value)
                            && cbnLimit.Attributes["HandlerId"].Value == message.HandlerId)
                        {
                            isAllowWeekend = cbnLimit.Attributes["IsAllowWeekend"] != null && !string.IsNullOrEmpty(cbnLimit.Attributes["IsAllowWeekend"].Value) && Convert.ToBoolean(cbnLimit.Attributes["IsAllowWeekend"].Value);
                            _logger.Debug("isAllowWeekend for handler" + isAllowWeekend.ToString());
                            // The slot, week and default lookups are absolute XPath queries from
                            // the document root keyed by HandlerId, not paths relative to
                            // cbnLimit.
                            XmlNodeList slotNodesList = xd.SelectNodes("//CBNLimit[@HandlerId='" + message.HandlerId + "']/TimeSlots");
                            if (slotNodesList != null && slotNodesList.Count > 0)
                            {
                                _logger.Debug("Time slots found for handler id");
                                foreach (XmlNode node in slotNodesList)
                                {
                                    // Slot times are read as hour:minute text and placed on the
                                    // request's date with zero seconds. An absent or empty
                                    // attribute leaves an empty string, so int.Parse throws and
                                    // the error reaches Handle's catch.
                                    string[] st = (node.Attributes["StartTime"] != null && !string.IsNullOrEmpty(node.Attributes["StartTime"].Value) ? node.Attributes["StartTime"].Value : "").Split(':');
                                    DateTime dt1 = new DateTime(requestedTime.Year, requestedTime.Month, requestedTime.Day, int.Parse(st[0]), int.Parse(st[1]), 0);
                                    string[] eT = (node.Attributes["EndTime"] != null && !string.IsNullOrEmpty(node.Attributes["EndTime"].Value) ? node.Attributes["EndTime"].Value : "").Split(':');
                                    DateTime dt2 = new DateTime(requestedTime.Year, requestedTime.Month, requestedTime.Day, int.Parse(eT[0]), int.Parse(eT[1]), 0);
                                    startTime = dt1;
                                    endtime = dt2;
                                    // Both bounds are inclusive: a slot from 09:00 to 12:00
                                    // matches requests at 09:00 and at exactly 12:00, but not at
                                    // 12:00:30.
                                    if (requestedTime >= dt1 && requestedTime <= dt2)
                                    {
                                        _logger.Debug("Start slot time matched is: " + dt1);
                                        XmlNodeList weekNodesList = xd.SelectNodes("//CBNLimit[@HandlerId='" + message.HandlerId + "']/Weeks/Week");
                                        if (weekNodesList != null && weekNodesList.Count > 0)
                                        {
                                            foreach (XmlNode aweek in weekNodesList)
                                            {
                                                if (aweek.Attributes != null && aweek.Attributes.Count > 0 && aweek.Attributes["Id"] != null && !string.IsNullOrEmpty(aweek.Attributes["Id"].Value)
                                                    && aweek.Attributes["Id"].Value == weekIdByCurrentDateTime)
                                                {
                                                    _logger.Debug("Week found, now finding day, " + Convert.ToInt32(day));
                                                    XmlNode dayNode = xd.SelectSingleNode("//CBNLimit[@HandlerId='" + message.HandlerId + "']/Weeks/Week[@Id='" + weekIdByCurrentDateTime + "']/Day[@Id='" + dayId + "']");
                                                    // The Id tested here belongs to the TimeSlots
                                                    // element, node, not to dayNode; it selects which
                                                    // day attribute supplies the limit.
                                                    if (dayNode != null && dayNode.Attributes != null && node.Attributes["Id"] != null && !string.IsNullOrEmpty(node.Attributes["Id"].Value))
                                                    {
                                                        // Slot Id 1 reads TimeSlot1Limit and Id 2 reads
                                                        // TimeSlot2Limit. Any other Id, or a missing
                                                        // attribute, leaves callbackLimit at 0 while result
                                                        // still becomes true.
                                                        if (Convert.ToInt32(node.Attributes["Id"].Value) == 1 && dayNode.Attributes["TimeSlot1Limit"] != null && !string.IsNullOrEmpty(dayNode.Attributes["TimeSlot1Limit"].Value))
                                                        {
                                                            callbackLimit = Convert.ToInt32(dayNode.Attributes["TimeSlot1Limit"].Value);
                                                        }
                                                        else if (Convert.ToInt32(node.Attributes["Id"].Value) == 2 && dayNode.Attributes["TimeSlot2Limit"] != null && !string.IsNullOrEmpty(dayNode.Attributes["TimeSlot2Limit"].Value))
                                                        {
                                                            callbackLimit = Convert.ToInt32(dayNode.Attributes["TimeSlot2Limit"].Value);
                                                        }
                                                        result = true;
                                                        _logger.Debug("Callback limit found: " + callbackLimit);
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        _logger.Debug("Day or timeslot attributes empty");
                                                        // Leaving the week loop with result still false
                                                        // sends the lookup on to the weekday defaults below.
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            _logger.Debug("Week not found for requested handler id");
                                        }
                                        //Check in case if no limit found for the current week, to pick default cbn limit for day for current weekday id
                                        if (!result)
                                        {
                                            _logger.Debug("CBN limits not found for current week so assigning default limit");
                                            // Defaults are keyed by weekday number, for example
                                            // Day='3' for a Wednesday request.
                                            XmlNode dayNode = xd.SelectSingleNode("//CBNLimit[@HandlerId='" + message.HandlerId + "']/DefaultLimits/Limit[@Day='" + Convert.ToInt32(day) + "']");
                                            if (dayNode != null && dayNode.Attributes != null && node.Attributes["Id"] != null && !string.IsNullOrEmpty(node.Attributes["Id"].Value))
                                            {
                                                if (Convert.ToInt32(node.Attributes["Id"].Value) == 1 && dayNode.Attributes["TimeSlot1Limit"] != null && !string.IsNullOrEmpty(dayNode.Attributes["TimeSlot1Limit"].Value))
                                                {
                                                    callbackLimit = Convert.ToInt32(dayNode.Attributes["TimeSlot1Limit"].Value);
                                                }
                                                else if (Convert.ToInt32(node.Attributes["Id"].Value) == 2 && dayNode.Attributes["TimeSlot2Limit"] != null && !string.IsNullOrEmpty(dayNode.Attributes["TimeSlot2Limit"].Value))
                                                {
                                                    callbackLimit = Convert.ToInt32(dayNode.Attributes["TimeSlot2Limit"].Value);
                                                }
                                                result = true;
                                                _logger.Debug("Default callback limit found: " + callbackLimit);
                                                // This break and the one after the block leave the
                                                // slot loop, since the first slot containing the
                                                // request ends the search.
                                                break;
                                            }
                                            else
                                            {
                                                _logger.Debug("Day or timeslot attributes empty");
                                                break;
                                            }
                                        }
                                        break;
                                    }
                                }
                                // If no slot contained the request, the search moves on to later
                                // CBNLimit nodes.
                                if (result)
                                {
                                    break;
                                }
                            }
                            else
                            {
                                _logger.Debug("Time slots not found for handler id");
                                // With no slots configured, the requested time itself becomes
                                // startTime, so the caller's weekend check applies to the
                                // requested day.
                                startTime = requestedTime;
                                break;
                            }
                        }
                        else
                        {
                            _logger.Debug("Requested handler id not matched with one of the configured handler cbn limits");
                        }
                    }
                }
                else
                {
                    _logger.Debug("CBNLimit nodes not found");
                }
            }
            else
            {
                _logger.Debug("Callback limit settings are empty");
            }
            return result;
        }

        /// <summary>
        /// Builds the Monday-to-Friday label for the week. Subtracting the DayOfWeek number and
        /// adding Monday's 1 moves a Wednesday back two days, but moves a Sunday (0) forward one,
        /// so Sunday requests fall in the following week. For a Wednesday the 12th of month M in
        /// year Y, the label is "10/M/Y - 14/M/Y".
        /// </summary>
        private string getWeekIdByCurrentDateTime(DateTime currentDatetime)
        {
            var dt = currentDatetime;
            var Start = dt.AddDays(-(int)dt.DayOfWeek + (int)DayOfWeek.Monday);
            var Stop = Start.AddDays(4);
            return Start.Day.ToString() + "/" + Start.Month.ToString() + "/" + Start.Year.ToString() + " - " + Stop.Day.ToString() + "/" + Stop.Month.ToString() + "/" + Stop.Year.ToString();
        }
    }
}
