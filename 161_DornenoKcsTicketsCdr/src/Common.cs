/*
 * Shared static helpers for the ticket handlers. They fill display text, field definitions and due
 * state on ticket DTOs from the ticket type configuration held in HandlerSettings, and they check
 * a user's rights per ticket type through AuthorizationManager. They also query an OData service
 * for employees, departments and task mailboxes; each such call asks for JSONP with callback=? and
 * strips the wrapper before Json.NET parses the result. HasRelatedRight chains these pieces,
 * widening from type-wide rights to the creator, then the user's own and task-mailbox handler ids,
 * then the department's. The history methods turn ticket changes into a LogEntityHistoryRequest
 * sent over the Rebus bus, and like several helpers here they log or swallow errors instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Resources;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.SupportClasses;
using Dorneno.Kcs.SystemComponents.Dtos;
using Dorneno.Kcs.SystemComponents.Messages;
using Dorneno.Kcs.Tickets.Dtos;
using Dorneno.Kcs.Tickets.Messages;
using Dorneno.Kcs.Users.Authorization;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NHibernate;
using Rebus.Bus;
using Message = Dorneno.Kcs.Core.Messages.Message;

namespace Dorneno.Kcs.Tickets.Cdr
{
    /// <summary>
    /// Stateless helper class; every member is static and only the logger below is shared, so calls
    /// can be made in any order.
    /// </summary>
    internal class Common
    {
        /// <summary>
        /// Receives the exceptions that the history, task mailbox and related-right methods catch
        /// instead of rethrowing.
        /// </summary>
        private static readonly ILog _logger = LogManager.GetLogger(typeof(Common));

        /// <summary>
        /// Resolves the ticket's type from the configured ticket types and writes the type title,
        /// state text and priority text onto the DTO; field definitions are attached only when
        /// updateField is true.
        /// </summary>
        internal static void UpdateTicketInformation(TicketDto ticket, bool updateField = false)
        {
            var ticketType = GetTicketType(ticket.TicketTypeId, HandlerSettings.TicketsConfigurationDto);

            // With an unknown or null type id all text, field and due-state updates are skipped,
            // but the handler filtering below still runs.
            if (ticketType != null)
            {
                ticket.TicketTypeText = ticketType.Title;
                ticket.TicketStateText = GetTicketState(ticket.State, ticketType);
                ticket.PriorityText = GetPriorityText(ticket.Priority, ticketType);
                if (updateField)
                {
                    UpdateTicketFields(ticket.FieldDataList, ticketType);
                }
                UpdateTicketDueState(ticket, ticketType);
            }

            // Keeps only active handlers, replacing the list with a new one; a null list stays
            // null.
            ticket.HandlerList = ticket.HandlerList == null ? null : ticket.HandlerList.Where(h => h.IsActive).ToList();
        }

        /// <summary>
        /// Attaches to each field value the field definition whose Id matches its FieldId, or null
        /// when the type defines no such field.
        /// </summary>
        private static void UpdateTicketFields(List<TicketFieldDataDto> fieldDataList, TicketTypeDto ticketTypeDto)
        {
            if (fieldDataList != null && fieldDataList.Any())
            {
                foreach (var fieldData in fieldDataList)
                {
                    fieldData.Field = ticketTypeDto.Fields.FirstOrDefault(f => f.Id == fieldData.FieldId);
                }
            }
        }

        /// <summary>
        /// Sets DueState from the due date and the type's warning window; tickets without a due
        /// date or already closed stay Normal.
        /// </summary>
        internal static void UpdateTicketDueState(TicketDto ticket, TicketTypeDto ticketTypeDto)
        {
            // Reset first so every early return below leaves Normal rather than a stale value from
            // an earlier call.
            ticket.DueState = TicketDueState.Normal;

            if (ticket.DueDate == null)
                return;

            if (ticket.ClosedDate != null)
            {
                return;
            }
            
            var dueDateToCheck = DateTime.Now; //significant date normally todays

            // Uses local time, so DueDate is compared as a local DateTime.
            var diffInTotal = ticket.DueDate.Value - dueDateToCheck; 

            // TimeSpan.Days truncates toward zero: a due date ten hours ago gives 0, not -1, so
            // only a due date at least a full day in the past counts as overdue here.
            if (diffInTotal.Days < 0)
            {
                ticket.DueState = TicketDueState.OverDueDate;
                return;
            }

            // Example: with WarnDueDateInNumberOfDays = 3, a due date 2 days and 5 hours ahead
            // gives Days = 2 and NearDueDate, while 4 days ahead stays Normal.
            if (diffInTotal.Days <= ticketTypeDto.WarnDueDateInNumberOfDays)
            {
                ticket.DueState = TicketDueState.NearDueDate;
            }
        }

        /// <summary>
        /// Looks up the display title of a state key in the type's state list and returns an empty
        /// string when the type, the list or the entry is missing.
        /// </summary>
        internal static string GetTicketState(string key, TicketTypeDto ticketTypeDto)
        {
            string result = string.Empty;

            if (ticketTypeDto != null && ticketTypeDto.States != null && ticketTypeDto.States.Entries != null)
            {
                // An entry matches only when its Key equals the given key and its Id equals the
                // ticket type's Id; SingleOrDefault throws if two entries match both.
                var ticketState = ticketTypeDto.States.Entries.SingleOrDefault(t => t.Key == key && t.Id == ticketTypeDto.Id);

                if (ticketState != null)
                {
                    result = ticketState.Title;
                } 
            }

            return result;
        }

        /// <summary>
        /// Same lookup as GetTicketState, applied to the type's priority list.
        /// </summary>
        internal static string GetPriorityText(string key, TicketTypeDto ticketTypeDto)
        {
            string result = string.Empty;

            if (ticketTypeDto != null && ticketTypeDto.Priorities != null && ticketTypeDto.Priorities.Entries != null)
            {
                // Entries are matched on both key and the ticket type's Id, and more than one
                // match makes SingleOrDefault throw.
                var priority = ticketTypeDto.Priorities.Entries.SingleOrDefault(t => t.Key == key && t.Id == ticketTypeDto.Id);

                if (priority != null)
                {
                    result = priority.Title;
                } 
            }

            return result;
        }

        /// <summary>
        /// Returns the configured ticket type with the given id, or null when the id or the
        /// configuration is null or no type has that id.
        /// </summary>
        internal static TicketTypeDto GetTicketType(string id, TicketsConfigurationDto ticketsConfigurationDto)
        {
            TicketTypeDto result = null;

            if (id != null && ticketsConfigurationDto != null)
            {
                // Ticket type ids are expected to be unique; SingleOrDefault throws
                // InvalidOperationException if two types share one.
                result = ticketsConfigurationDto.TicketTypes.SingleOrDefault(t => t.Id == id);
            }

            return result;
        }

        /// <summary>
        /// Returns the type title from the current HandlerSettings configuration, or an empty
        /// string when the type is not found.
        /// </summary>
        internal static string GetTicketTypeText(string id)
        {
            var ticketType = GetTicketType(id, HandlerSettings.TicketsConfigurationDto);
            if (ticketType != null)
                return ticketType.Title;
            return "";
        }

        /// <summary>
        /// Finds ticket type ids whose title or id contains the search text, ignoring case, and
        /// keeps only those the caller already listed as viewable.
        /// </summary>
        internal static List<string> GetTicketTypeIdList(string type, List<String> ticketTypeWithViewRight, TicketsConfigurationDto ticketsConfigurationDto)
        {
            List<string> result = new List<string>();

            if (!string.IsNullOrEmpty(type) && ticketsConfigurationDto != null)
            {
                // Both sides are upper-cased with the invariant culture, so a search for "inc"
                // matches a type titled "Incident" or an id such as "INC01".
                IEnumerable<TicketTypeDto> ticketTypeResponse = ticketsConfigurationDto.TicketTypes.Where
                                                                        (t => t.Title.ToUpperInvariant().Contains(type.ToUpperInvariant()) || t.Id.ToUpperInvariant().Contains(type.ToUpperInvariant()));

                if (ticketTypeResponse != null && ticketTypeResponse.Any())
                {
                    foreach (var item in ticketTypeResponse)
                    {
                        // Filters against the precomputed list from
                        // GetTicketTypeIdListWithViewRight, so no authorization call is made here.
                        if(ticketTypeWithViewRight.Contains(item.Id))
                        result.Add(item.Id);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the ids of all configured ticket types on which the user holds the View right.
        /// </summary>
        internal static List<string> GetTicketTypeIdListWithViewRight(TicketsConfigurationDto ticketsConfigurationDto, string userId, string uiCulture)
        {
            List<string> result = new List<string>();

            if (ticketsConfigurationDto != null)
            {
                // One persistence session and one AuthorizationManager are opened for the whole
                // loop and disposed together at its end.
                using (var pm = new PersistenceManager())
                using (var nativePm = pm.NativePersistenceManager())
                using (var authorizationManager = new AuthorizationManager(nativePm, uiCulture))
                {
                    foreach (TicketTypeDto item in ticketsConfigurationDto.TicketTypes)
                    {
                        var hasRightResult = authorizationManager.HasRight(StringFunctions.ToString(EntityFqdn.TicketTypeDto), OperationType.View, userId, null, item.Id.ToString());
                        // HasRight returns a nullable bool; a null result is treated the same as a
                        // denial.
                        if (hasRightResult.HasValue && hasRightResult.Value)
                        {
                            result.Add(item.Id);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Same loop as GetTicketTypeIdListWithViewRight but tests the CanHandleMyDepartmentTicket
        /// right.
        /// </summary>
        internal static List<string> GetTicketTypeIdListWithDepartmentRight(TicketsConfigurationDto ticketsConfigurationDto, string userId, string uiCulture)
        {
            List<string> result = new List<string>();

            if (ticketsConfigurationDto != null)
            {
                using (var pm = new PersistenceManager())
                using (var nativePm = pm.NativePersistenceManager())
                using (var authorizationManager = new AuthorizationManager(nativePm, uiCulture))
                {
                    foreach (TicketTypeDto item in ticketsConfigurationDto.TicketTypes)
                    {
                        var hasRightResult = authorizationManager.HasRight(StringFunctions.ToString(EntityFqdn.TicketTypeDto), OperationType.CanHandleMyDepartmentTicket, userId, null, item.Id.ToString());
                        if (hasRightResult.HasValue && hasRightResult.Value)
                        {
                            result.Add(item.Id);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Checks one operation right on one ticket type for a user, opening and disposing its own
        /// persistence session per call; true only when the authorization result is a non-null
        /// true.
        /// </summary>
        internal static bool HasRight(OperationType operationType, string userId, string ticketTypeId, string uiCulture)
        {
            using (var pm = new PersistenceManager())
            using (var nativePm = pm.NativePersistenceManager())
            using (var authorizationManager = new AuthorizationManager(nativePm, uiCulture))
            {
                var hasRightResult = authorizationManager.HasRight(StringFunctions.ToString(EntityFqdn.TicketTypeDto), operationType, userId, null, ticketTypeId.ToString());
                if (hasRightResult.HasValue && hasRightResult.Value)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Looks up the employee with the given id in the OData Employees set and returns its
        /// DepartmentId, or an empty string when there is no id, no response or no matching
        /// employee.
        /// </summary>
        internal static string GetDepartmentId(string userId)
        {
            string result = string.Empty;

            if (!String.IsNullOrEmpty(userId))
            {
                using (KcsWebClient wc = new KcsWebClient())
                {
                    // Single quotes are doubled to form a valid OData string literal before the
                    // value is URL-escaped and placed between %27 quote marks.
                    string address = string.Format(@"{0}Employees?$filter=ID%20eq%20%27{1}%27&callback=?",
                        ApplicationSettings.EnvironmentVariable.ODataBaseURL, Uri.EscapeDataString(userId.Replace("'", "''")));

                    string response = wc.DownloadString(address);

                    if (String.IsNullOrEmpty(response))
                    {
                        return result;
                    }

                    // The callback=? request makes the service wrap the JSON array in a JSONP call
                    // such as ?(...); so the leading ?( and trailing ); are trimmed before
                    // parsing.
                    JArray cols = JsonConvert.DeserializeObject<JArray>(response.TrimStart('?', '(').TrimEnd(')', ';'));

                    if (cols == null || !cols.Any())
                        return result;

                    // Only the first match is read, so if several employees share the id, the
                    // first one's department wins.
                    JObject entry = (JObject)cols[0];
                    if (entry != null && entry["DepartmentId"] != null)
                    {
                       result = entry["DepartmentId"].ToString();
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the ids of all employees whose DEPARTMENTID equals the given department, using
        /// the same OData query and JSONP unwrapping as GetDepartmentId.
        /// </summary>
        internal static List<string> GetMemberOfIds(string departmentId)
        {
            List<string> result = new List<string>();

            if (!String.IsNullOrEmpty(departmentId))
            {
                using (KcsWebClient wc = new KcsWebClient())
                {
                    // Quotes are doubled for the OData literal and then URL-encoded; the parameter
                    // itself is overwritten, so the encoded value is what goes into the address.
                    departmentId = WebUtility.UrlEncode(departmentId.Replace("'", "''"));

                    string address = string.Format(@"{0}Employees?$filter=DEPARTMENTID%20eq%20%27{1}%27&callback=?",
                        ApplicationSettings.EnvironmentVariable.ODataBaseURL, departmentId);

                    string response = wc.DownloadString(address);

                    if (!String.IsNullOrEmpty(response))
                    {
                        JArray cols = JsonConvert.DeserializeObject<JArray>(response.TrimStart('?', '(').TrimEnd(')', ';'));

                        if (cols != null && cols.Any())
                        {
                            foreach (var col in cols)
                            {
                                // Each returned employee object is read for its Id; empty ids are
                                // skipped.
                                string id = ((JObject)col)["Id"].ToString();

                                if (!string.IsNullOrEmpty(id))
                                {
                                    result.Add(id);
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Fetches the full OData Employees set; returns null both when the response is empty and
        /// when it holds no entries, never an empty list.
        /// </summary>
        internal static List<BaseDto> FetchEmployees()
        {
            string result = string.Empty;

            BaseDto[] entries = null;

            using (KcsWebClient wc = new KcsWebClient())
            {
                string address = string.Format(@"{0}Employees?&callback=?", ApplicationSettings.EnvironmentVariable.ODataBaseURL);

                string response = wc.DownloadString(address);

                if (String.IsNullOrEmpty(response))
                {
                    return null;
                }

                // Employees are deserialized straight into BaseDto, so only the properties BaseDto
                // declares are kept.
                entries = JsonConvert.DeserializeObject<BaseDto[]>(response.TrimStart('?', '(').TrimEnd(')', ';'));

                if (entries == null || !entries.Any())
                {
                    return null;
                }
            }

            return entries.ToList();
        }

        /// <summary>
        /// Fetches the OData Departments set; unlike FetchEmployees, an empty array yields an empty
        /// list and only a missing response or a null parse result yields null.
        /// </summary>
        internal static List<BaseDto> FetchDepartments()
        {
            List<BaseDto> result = new List<BaseDto>();

            using (KcsWebClient wc = new KcsWebClient())
            {
                IList<BaseDto> entries = null;

                string address = ApplicationSettings.EnvironmentVariable.ODataBaseURL + "Departments?callback=?";

                string response = wc.DownloadString(address);

                if (!String.IsNullOrEmpty(response))
                {
                    entries = JsonConvert.DeserializeObject<BaseDto[]>(response.TrimStart('?', '(').TrimEnd(')', ';'));
                }

                if (entries == null)
                {
                    return null;
                }

                result = entries.ToList();
            }

            return result;
        }

        /// <summary>
        /// Returns how long to wait until the next daily reminder run at the configured time of
        /// day, defaulting to a 24-hour wait when the setting cannot be parsed.
        /// </summary>
        internal static TimeSpan GetScheduleTime()
        {
            // Fallback value kept if anything below throws, since the catch block ignores every
            // exception.
            TimeSpan result = (DateTime.Now.AddHours(24) - DateTime.Now);
            try
            {
                var timeStr = HandlerSettings.TicketReminderScheduleTime;

                if (string.IsNullOrEmpty(timeStr))
                {
                    timeStr = "19:00:00";
                }
                else if (timeStr.Split(':').Length == 2)
                {
                    timeStr = timeStr + ":00";
                }

                // ParseExact with only a time gives today's date at that time.
                var d = DateTime.ParseExact(timeStr, "HH:mm:ss", CultureInfo.InvariantCulture);
                result = (d - DateTime.Now);

                // If today's time has passed, the run moves to tomorrow: at 20:00 with setting
                // "19:00", d - now is -1 hour, so the result becomes 23 hours.
                if (result <= TimeSpan.Zero)
                {
                    result = d.AddHours(24) - DateTime.Now;
                }
            }
            catch { }               

            return result;
        }

        /// <summary>
        /// Counts working days (Monday to Friday) between two dates, ignoring the time of day; a
        /// negative calendar difference is returned unchanged.
        /// </summary>
        internal static int GetDifferenceDays(DateTime from, DateTime to)
        {
            int differenceDays = -1;

            try
            {
                differenceDays = (int)to.Date.Subtract(from.Date).TotalDays;

                if (differenceDays >= 0)
                {
                    // Days from + 1 through to are counted, so the start day is excluded and the
                    // end day included: from Friday to Monday gives 3 calendar days, Saturday,
                    // Sunday and Monday, of which 1 is a weekday.
                    var differenceWorkingDays = Enumerable
                        .Range(1, differenceDays) //Create a list of days between days
                        .Select(x => from.AddDays(x))
                        .Count(x => x.DayOfWeek != DayOfWeek.Saturday && 
                                    x.DayOfWeek != DayOfWeek.Sunday);
                    
                    return differenceWorkingDays;
                }
            }
            catch { }
            // Reached only when to is before from or an exception was swallowed; for example, to
            // two days before from returns -2.
            return differenceDays;
        }

        /// <summary>
        /// Joins every third party's name, email, phone and mobile, each followed by a pipe, so one
        /// party gives "Name|Email|Phone|Mobile|" and further parties follow with no other
        /// separator.
        /// </summary>
        internal static string GetThirdPartyDetail(TicketDto ticketDto)
        {
            string result = string.Empty;

            if (ticketDto != null && ticketDto.ThirdParties != null && ticketDto.ThirdParties.Any())
            {
                foreach (var thirdParty in ticketDto.ThirdParties)
                {
                    result = result + thirdParty.Name + "|" + thirdParty.Email + "|" + thirdParty.PhoneNumber + "|" + thirdParty.MobileNumber + "|";
                }
            }
            return result;
        }

        /// <summary>
        /// Joins third party names with ", " between them and nothing after the last, for example
        /// "Anna, Ben"; returns an empty string when there are none.
        /// </summary>
        internal static string GetThirdPartyNames(TicketDto ticketDto)
        {
            string result = string.Empty;

           if (ticketDto != null && ticketDto.ThirdParties != null && ticketDto.ThirdParties.Any())
           {
               for (var i = 0; i <ticketDto.ThirdParties.Count; i++)
               {
                  if (i == ticketDto.ThirdParties.Count -1)
                   {
                       result = result + ticketDto.ThirdParties[i].Name;
                   }
                  else
                  {
                       result = result + ticketDto.ThirdParties[i].Name + "," + " ";
                  }
               }
           }
           return result;
        }

        /// <summary>
        /// Searches the OData Employees set by first name or surname and returns matching employee
        /// ids; compareType selects substring, exact or prefix matching, compared in upper case.
        /// </summary>
        internal static List<string> GetEmployeeIdByCriteriaValue(string criteriaValue, string compareType)
        {
            List<string> result = new List<string>();

            try
            {
                using (KcsWebClient wc = new KcsWebClient())
                {
                    string address = ApplicationSettings.EnvironmentVariable.ODataBaseURL + "Employees?$filter=";
                    // Upper-casing the value pairs with toupper() on the service side so the
                    // comparison ignores case.
                    criteriaValue = criteriaValue.ToUpperInvariant();
                    // Quotes are doubled for the OData literal before URL escaping, as in
                    // GetDepartmentId.
                    criteriaValue = Uri.EscapeDataString(criteriaValue.Replace("'", "''"));

                    // A compareType other than the three handled leaves the $filter value empty.
                    switch (compareType.ToUpperInvariant())
                    {
                        case "LIKE":
                            address = address + "substringof(" + "'" + criteriaValue + "', toupper(FIRSTNAME)) or " +
                                                "substringof(" + "'" + criteriaValue + "', toupper(SURNAME)) ";
                            break;
                        case "EQUALSTO":
                            address = address + "toupper(FIRSTNAME) eq " + "'" + criteriaValue + "' or " + 
                                                "toupper(SURNAME) eq " + "'" + criteriaValue + "'";
                            break;
                        case "STARTSWITH":
                            address = address + "startswith(toupper(FIRSTNAME), " + "'" + criteriaValue + "') or " + 
                                                "startswith(toupper(SURNAME), " + "'" + criteriaValue + "') ";
                            break;
                    }

                    address = address + "&callback=?";

                    string response = wc.DownloadString(address);

                    // The JSONP wrapper requested by callback=? is trimmed before parsing, as in
                    // the other OData calls.
                    JArray cols = JsonConvert.DeserializeObject<JArray>(response.TrimStart('?', '(').TrimEnd(')', ';'));

                    if (cols != null && cols.Count > 0)
                    {
                        foreach (JToken col in cols)
                        {
                            var entry = (JObject)col;
                            // Entries without an Id are skipped; any exception, including one from
                            // a null criteria value, is swallowed by the outer catch and the ids
                            // gathered so far are returned.
                            if (entry != null && entry["Id"] != null)
                            {
                                result.Add(entry["Id"].ToString());
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// Loads a ticket entity by id through an HQL query on the CDR persistence session,
        /// returning the first result or null when none exists.
        /// </summary>
        internal static Dorneno.Kcs.Tickets.Entities.Ticket GetTicket(string id)
        {
            using (var pm = new PersistenceManager())
            using (var cdrPm = pm.CdrPersistenceManager())
            {
                string queryString = "SELECT t FROM Dorneno.Kcs.Tickets.Entities.Ticket t WHERE t.Id=:id";
                IQuery queryObject = cdrPm.Session.CreateQuery(queryString);
                // The id is bound as a named parameter rather than concatenated into the query
                // text.
                queryObject.SetParameter("id", id);

                queryObject.SetTimeout(-1);
                var result = queryObject.List<Dorneno.Kcs.Tickets.Entities.Ticket>().Distinct().ToList();

                if (result.Any())
                {
                    return result[0];
                }

                return null;
            }
        }

        /// <summary>
        /// Builds history items from the difference between the current and previous ticket and
        /// sends them as a LogEntityHistoryRequest to the system components queue, tagged with the
        /// request's user and session.
        /// </summary>
        internal async static Task SaveTicketHistory(Dorneno.Kcs.Tickets.Entities.Ticket currentTicket, Dorneno.Kcs.Tickets.Entities.Ticket previousTicket, CreateOrUpdateTicketRequest requestMessage, IBus bus)
        {
            try
            {
                var entityHistoryItems = EntityHistoryHelper.GetEntityHistory(currentTicket, previousTicket, requestMessage, HandlerSettings.TicketsConfigurationDto);
                // A null result from the helper means there is nothing to log, so no message is
                // sent.
                if (entityHistoryItems != null)
                {
                    var logEntityHistoryRequest = new LogEntityHistoryRequest()
                    {
                        EntityHistoryItems = entityHistoryItems,
                        UserId = requestMessage.UserId,
                        SessionId = requestMessage.SessionId
                    };

                    await AldevikBus.Send(bus, ComponentQueueName.SYSTEM_COMPONENTS_NATIVE, logEntityHistoryRequest);
                }
            }
            catch(Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Logs a handle action as history: items come from the request's HandleHistory for the
        /// ticket and are sent like in SaveTicketHistory, with errors only logged.
        /// </summary>
        internal async static Task SaveHandleHistory(HandleTicketRequest requestMessage, Dorneno.Kcs.Tickets.Entities.Ticket ticketEntity, IBus bus)
        {
            try
            {
                var entityHistoryItems = EntityHistoryHelper.CreateHandleHistoryItems(ticketEntity, requestMessage.HandleHistory, requestMessage.UserId);
                if (entityHistoryItems != null)
                {
                    var logEntityHistoryRequest = new LogEntityHistoryRequest()
                    {
                        EntityHistoryItems = entityHistoryItems,
                        UserId = requestMessage.UserId,
                        SessionId = requestMessage.SessionId
                    };

                    await AldevikBus.Send(bus, ComponentQueueName.SYSTEM_COMPONENTS_NATIVE, logEntityHistoryRequest);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Logs an attempt on a ticket as history, sent to the system components queue like the
        /// other history methods; errors are only logged.
        /// </summary>
        internal async static Task SaveAttemptHistory(AttemptTicketRequest requestMessage, Dorneno.Kcs.Tickets.Entities.Ticket ticketEntity, IBus bus)
        {
            try
            {
                var entityHistoryItems = EntityHistoryHelper.CreateAttemptHistoryItems(requestMessage, ticketEntity);
                if (entityHistoryItems != null)
                {
                    var logEntityHistoryRequest = new LogEntityHistoryRequest()
                    {
                        EntityHistoryItems = entityHistoryItems,
                        UserId = requestMessage.UserId,
                        SessionId = requestMessage.SessionId
                    };

                    await AldevikBus.Send(bus, ComponentQueueName.SYSTEM_COMPONENTS_NATIVE, logEntityHistoryRequest);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Logs a handler assignment as history through the same send-and-log pattern as the other
        /// history methods.
        /// </summary>
        internal async static Task SaveAssignHandlerHistory(AssignTicketRequest requestMessage, Dorneno.Kcs.Tickets.Entities.Ticket ticketEntity, IBus bus)
        {
            try
            {
                var entityHistoryItems = EntityHistoryHelper.CreateAssignHistoryItems(requestMessage, ticketEntity);
                if (entityHistoryItems != null)
                {
                    var logEntityHistoryRequest = new LogEntityHistoryRequest()
                    {
                        EntityHistoryItems = entityHistoryItems,
                        UserId = requestMessage.UserId,
                        SessionId = requestMessage.SessionId
                    };

                    await AldevikBus.Send(bus, ComponentQueueName.SYSTEM_COMPONENTS_NATIVE, logEntityHistoryRequest);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Returns the handler ids that count as the user's department: the department id itself,
        /// so tickets handled by the department match, followed by its other members.
        /// </summary>
        internal static List<string> GetMyDepartmentHandlerIds(string userId)
        {
            List<string> result = new List<string>();

            if (!string.IsNullOrEmpty(userId))
            {
                // Makes an OData request; an empty department id stops here and the result is
                // empty.
                var departmentId = GetDepartmentId(userId);

                if(!string.IsNullOrEmpty(departmentId))
                {
                    result.Add(departmentId);

                    var memberOfIdList = GetMemberOfIds(departmentId);

                    if (memberOfIdList != null &&  memberOfIdList.Any())
                    {
                        //remove current user Id (if any)
                        if (memberOfIdList.Contains(userId))
                        {
                            // Remove drops only the first occurrence, and the Distinct at the end
                            // collapses any other duplicates.
                            memberOfIdList.Remove(userId);
                        }

                        result.AddRange(memberOfIdList);
                    }
                }
            }

            return result.Distinct().ToList();
        }

        /// <summary>
        /// Returns the user's own id plus the ids of every task mailbox whose expanded handler list
        /// includes the user, without duplicates.
        /// </summary>
        internal static List<string> GetMyHandlerIds(string userId)
        {
            List<string> result = new List<string>();

            if (!string.IsNullOrEmpty(userId))
            {
                result.Add(userId);
                var taskMailboxes = Common.GetAllTaskMailboxes(userId);

                if (taskMailboxes != null && taskMailboxes.Any())
                {
                    result.AddRange(taskMailboxes);
                }
            }

            return result.Distinct().ToList();
        }

        /// <summary>
        /// Finds the task mailboxes a user handles: every mailbox is fetched from OData, its
        /// handler string is expanded so groups become member user ids, and mailboxes listing the
        /// user are kept.
        /// </summary>
        public static List<string> GetAllTaskMailboxes(string userId)
        {
            List<string> taskMailboxIds = new List<string>();

            List<TaskMailboxDto> taskMailboxes = Common.GetAllTaskMailboxes();

            // A null from the fetch, which covers a failed request, leaves the result as an empty
            // list.
            if (taskMailboxes != null && taskMailboxes.Any())
            {
                foreach (TaskMailboxDto taskMailbox in taskMailboxes)
                {
                    // Handlers are replaced in place by a ";"-joined list of plain user ids with
                    // groups expanded, which the Contains below splits again to match whole user
                    // ids.
                    taskMailbox.Handlers = Common.GetTaskMailboxHandlers(taskMailbox.Handlers);
                }

                // Contains runs on the split entries, so only a whole user id matches.
                taskMailboxIds = taskMailboxes.Where(t => t.Handlers.Split(';').Contains(userId)).Select(m => m.Id).Distinct().ToList();
            }

            return taskMailboxIds;
        }

        /// <summary>
        /// Fetches every task mailbox from OData; any failure is logged and yields null, as does an
        /// empty response.
        /// </summary>
        public static List<TaskMailboxDto> GetAllTaskMailboxes()
        {
            List<TaskMailboxDto> result = null;

            try
            {
                using (KcsWebClient wc = new KcsWebClient())
                {
                    IList<TaskMailboxDto> entries = null;

                    string address = ApplicationSettings.EnvironmentVariable.ODataBaseURL + "TaskMailboxes?callback=?";

                    string response = wc.DownloadString(address);

                    if (!String.IsNullOrEmpty(response))
                    {
                        // The JSONP wrapper is trimmed before the array is deserialized into
                        // TaskMailboxDto objects.
                        entries = JsonConvert.DeserializeObject<TaskMailboxDto[]>(response.TrimStart('?', '(').TrimEnd(')', ';'));
                    }

                    if (entries == null)
                    {
                        return null;
                    }

                    result = entries.ToList();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return result;
        }

        /// <summary>
        /// Expands a ";"-separated handler string whose entries are "id" or "id|flag": flag "0" or
        /// no flag marks a user id kept as is, any other flag marks a user group replaced by its
        /// member user ids.
        /// </summary>
        private static string GetTaskMailboxHandlers(string handlers)
        {
            string result = string.Empty;
            if (!string.IsNullOrEmpty(handlers))
            {
                List<string> handlerIds = new List<string>();
                foreach (string handlerInfo in handlers.Split(new char[] { ';' }))
                {
                    // Example: "u1;g1|1;u2|0" keeps u1 and u2 and adds every user of group g1
                    // between them.
                    string[] combination = handlerInfo.Split(new char[] { '|' });
                    //if IsGroup = false -> add User Id in handlerIds
                    if (combination.Length == 1 || combination[1] == "0")
                    {
                        handlerIds.Add(combination[0]);
                    }
                    else //else -> add UserId of each child User Group into handlerIds
                    {
                        List<string> childUserIds = AuthorizationManager.GetUserIdListByUserGroup(combination[0]);
                        if (childUserIds != null && childUserIds.Any())
                        {
                            handlerIds.AddRange(childUserIds);
                        }
                    }
                }
                // Duplicates from overlapping groups are removed before rejoining with ";", the
                // form GetAllTaskMailboxes splits again.
                handlerIds = handlerIds.Distinct().ToList();
                result = string.Join(";", handlerIds);
            }
            return result;
        }

        /// <summary>
        /// Decides whether the message's user may see a ticket, checking the cheapest grants first
        /// and stopping at the first that holds.
        /// </summary>
        public static bool HasRelatedRight(TicketDto ticketDto, Message message)
        {
            bool hasRight = false;

            try
            {
                // The type-wide CanViewAllRelatedTicket right grants access without looking at the
                // ticket's handlers.
                if (HasRight(OperationType.CanViewAllRelatedTicket, message.UserId, ticketDto.TicketTypeId, message.UICulture))
                {
                    hasRight = true;
                    return hasRight;
                }
                else if (ticketDto.CreatedBy == message.UserId)
                {
                    hasRight = true;
                    return hasRight;
                }
                else
                {
                    // Needs OData calls for task mailboxes, so it runs only after the right and
                    // creator checks fail.
                    List<string> myHandlerIdList = GetMyHandlerIds(message.UserId);

                    // Only active handlers count; a match with the user or one of the user's task
                    // mailboxes grants access.
                    hasRight = ticketDto.HandlerList.Exists(h => h.IsActive && myHandlerIdList.Contains(h.HandlerId));

                    if (!hasRight)
                    {
                        // Department handlers are fetched only if the user holds either department
                        // right on this ticket type.
                        if (HasRight(OperationType.CanHandleMyDepartmentTicket, message.UserId, ticketDto.TicketTypeId, message.UICulture) 
                            || HasRight(OperationType.CanViewRelatedMyDepartmentTicket, message.UserId, ticketDto.TicketTypeId, message.UICulture))
                        {
                            List<string> myDepartmentHandlerIdList = GetMyDepartmentHandlerIds(message.UserId);

                            hasRight = ticketDto.HandlerList.Exists(h => h.IsActive && myDepartmentHandlerIdList.Contains(h.HandlerId));
                        }
                    }
                }
            }            
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return hasRight;
        }
    }
}
