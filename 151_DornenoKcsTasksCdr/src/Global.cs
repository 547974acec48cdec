/*
 * Static helpers for the task module that read employee, department, manager, mailbox and
 * user-setting records from the OData service, load tasks and role links through NHibernate
 * sessions, and shape task DTOs for display. Each OData call builds a URL from
 * ApplicationSettings.EnvironmentVariable.ODataBaseURL, downloads it with KcsWebClient, strips the
 * JSONP wrapper and deserializes the rest with Json.NET. Departments and one employee list are
 * kept in private static fields after the first non-empty load and reused from then on; every
 * other lookup fetches afresh on each call. Template helpers pull {placeholder} tokens out of a
 * grammar string and fill them from JSON objects, and small mappers turn source names and task
 * types into enum values, reminder schedules and due-date colors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Core.Resources;
using System.Net;
using System.Collections;
using Newtonsoft.Json;
using System.Configuration;
using System.Globalization;
using Dorneno.Kcs.Email.Dtos;
using System.Xml;
using Dorneno.Kcs.ContactHistory.Dtos;
using Dorneno.Kcs.Employees.Dtos;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.ContactHistory.Entities;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Tasks.Entities;
using Dorneno.Kcs.Users.Authorization;
using NHibernate.Util;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Configuration;
using NHibernate;
using Dorneno.Kcs.Users.Entities;
using log4net;


namespace Dorneno.Kcs.Tasks.Cdr
{
    public static class Global
    {
        #region Variables
        /// <summary>
        /// Shared mutable dictionary, keyed by string, with one list of reminder DTOs per key;
        /// nothing here guards it with a lock, so callers on several threads must coordinate among
        /// themselves.
        /// </summary>
        public static Dictionary<string, List<TaskReminderDto>> TaskRelatedReminders = new Dictionary<string, List<TaskReminderDto>>();

        /// <summary>
        /// Query filter fragment with a single {0} slot, meant for string.Format with a creator id;
        /// the value goes into the text as it is, so the caller decides what reaches it, and the
        /// numeric status and class values are compared literally.
        /// </summary>
        public const string INFORMATION_REQUEST_SQL = "(t.CurrentStatus != 4 and t.CurrentStatus != 5 " +
                                                      "and t.CurrentStatus != 6 and t.class = 5 and t.CreatedById = '{0}')";
        /// <summary>
        /// Name of the member that SetStringRepresentationValue writes the filled grammar into
        /// through ReflectionHelper, so it must match a field or property that exists on the DTO
        /// passed in.
        /// </summary>
        private const string StringRepresentationProperty = "StringRepresentation";
        /// <summary>
        /// Cache for GetAllDepartments; it stays null until the first load that returns data, and
        /// an empty list makes the next call fetch again.
        /// </summary>
        private static List<DepartmentDto> DepartmentsDtoList = null;
        /// <summary>
        /// Cache for the GetAllEmployees(sessionId) overload only; the parameterless overload
        /// declares a local of the same name and never reads or fills this field.
        /// </summary>
        private static List<EmployeeDto> EmployeesDtoList = null;

        /// <summary>
        /// Maps the numeric priority values 1, 2 and 3 to display labels; any other number has no
        /// entry, so callers should use TryGetValue or ContainsKey before indexing.
        /// </summary>
        public static Dictionary<int, string> TaskPriority = new Dictionary<int, string>()
        {
            {1, "Low"},
            {2, "Medium"},
            {3, "High"}
        };
        #endregion

        #region Methods

        /// <summary>
        /// Fills each token of the grammar from the JSON object and stores the result on the DTO.
        /// For grammar "{First} {Last}" with obj holding First = "Ann" and no Last, the tokens
        /// become "Ann" and empty, giving "Ann " as the stored value. A null obj turns every token
        /// into an empty string.
        /// </summary>
        public static void SetStringRepresentationValue(JObject obj, BaseDto employeeData, List<string> placeholderDictionary, string grammar)
        {
            foreach (string placeholder in placeholderDictionary)
            {
                string placeholderValue = string.Empty;
                // Trim removes every leading '{' and trailing '}', so "{Name}" looks up the JSON
                // key "Name"; the lookup is case-sensitive as JObject indexing is.
                string actualPlaceholder = placeholder.TrimStart(new char[] { '{' }).TrimEnd(new char[] { '}' });
                if (obj != null && obj[actualPlaceholder] != null)
                {
                    placeholderValue = obj[actualPlaceholder].ToString();
                }

                // Replace swaps every occurrence of the token, so a placeholder listed twice
                // (GetPlaceholders keeps duplicates) finds nothing left to replace the second
                // time.
                grammar = grammar.Replace(placeholder, placeholderValue);
            }

            // The filled string is written by member name through reflection; if the DTO has no
            // member by that name the outcome depends on ReflectionHelper.
            ReflectionHelper.SetValueByFieldName(StringRepresentationProperty, employeeData, grammar);
        }

        /// <summary>
        /// Scans the grammar one character at a time and returns each brace-wrapped token, braces
        /// included, in the order found and with duplicates kept. For "{A} and {B}" it returns
        /// "{A}" and "{B}"; text outside braces is dropped. An empty grammar gives an empty list.
        /// </summary>
        public static List<string> GetPlaceholders(string grammar)
        {
            List<string> placeholderList = new List<string>();
            bool isPlaceholder = false;
            string currentPlaceholder = string.Empty;

            for (int i = 0; i < grammar.Length; i++)
            {
                // A second '{' before a closing brace does not restart the token, so "{a{b}" comes
                // out as the single token "{a{b}".
                if (grammar[i] == '{')
                {
                    isPlaceholder = true;
                    currentPlaceholder += grammar[i].ToString();
                }
                else if (grammar[i] == '}')
                {
                    // A '}' closes whatever has been collected, so a stray '}' with no open '{'
                    // still adds "}" on its own as a token.
                    currentPlaceholder += grammar[i].ToString();
                    isPlaceholder = false;
                    placeholderList.Add(currentPlaceholder);
                    currentPlaceholder = string.Empty;
                }
                else
                {
                    // Text after the last '{' with no closing brace is collected but never added,
                    // so an unterminated token is left out of the result.
                    if (isPlaceholder)
                        currentPlaceholder += grammar[i].ToString();
                }
            }
            return placeholderList;
        }
        /// <summary>
        /// Comparison for List.Sort that orders history newest first and pushes null entries to the
        /// end. It compares target to source, reversing the usual order: when source is the later
        /// record, target.CompareTo(source) is negative and source sorts ahead. A null source
        /// against a real target returns 1, a real source against a null target returns -1, and two
        /// nulls are equal.
        /// </summary>
        public static int CompareHistoryByDate(TaskHistoryDto source, TaskHistoryDto target)
        {
            if (target == null)
            {
                if (source == null)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if (source == null)
                {
                    return 1;
                }
                else
                {
                    return target.DateRecorded.CompareTo(source.DateRecorded);
                }
            }
        }
        /// <summary>
        /// Same newest-first ordering with nulls last as the DTO overload above, applied to
        /// TaskHistory entities so persisted history can be sorted before it is converted.
        /// </summary>
        public static int CompareHistoryByDate(TaskHistory source, TaskHistory target)
        {
            if (target == null)
            {
                if (source == null)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if (source == null)
                {
                    return 1;
                }
                else
                {
                    return target.DateRecorded.CompareTo(source.DateRecorded);
                }
            }
        }

        /// <summary>
        /// Returns true as soon as one current handler of the task has the given id, compared
        /// ordinally and ignoring case, so "ABC" matches "abc". A null task, a null or empty
        /// handler list, or no match all give false.
        /// </summary>
        public static bool IsHandlerExists(TaskDto taskDto, string handlerId)
        {
            bool isExists = false;
            if (taskDto != null && taskDto.CurrentHandlerList != null && taskDto.CurrentHandlerList.Count > 0)
            {
                foreach (var handler in taskDto.CurrentHandlerList)
                {
                    if (string.Compare(handler.HandlerId, handlerId, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        isExists = true;
                        break;
                    }
                }
            }
            return isExists;
        }

        /// <summary>
        /// Same case-insensitive id search as IsHandlerExists but over a raw list of TaskHandler
        /// entities; a null or empty list gives false without looking at the id.
        /// </summary>
        public static bool IsHandlerExistsFromHandlerList(IList<TaskHandler> taskHandlerList, string handlerId)
        {
            bool isExists = false;
            if (taskHandlerList != null && taskHandlerList.Count > 0)
            {
                foreach (var handler in taskHandlerList)
                {
                    if (string.Compare(handler.HandlerId, handlerId, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        isExists = true;
                        break;
                    }
                }
            }
            return isExists;
        }

        /// <summary>
        /// Reads one employee record by id and returns its DepartmentId as text, or an empty string
        /// when the service returns nothing or no record. Only the first record in the result is
        /// used.
        /// </summary>
        internal static string GetDepartmentIdOfEmployee(string userId)
        {
            string departmentId = string.Empty;
            using (var client = new KcsWebClient())
            {
                // The callback=? query asks for a JSONP reply, which is why the reply is trimmed
                // of the leading "?(" and the trailing ");" before parsing; the user id goes into
                // the URL without URL encoding here.
                string url = string.Format("{0}Employees?$filter=ID%20eq%20%27{1}%27&callback=?", ApplicationSettings.EnvironmentVariable.ODataBaseURL, userId);
                string result = client.DownloadString(url);

                if (string.IsNullOrEmpty(result))
                    return departmentId;

                // TrimStart and TrimEnd strip any run of the listed characters, not a fixed
                // prefix, so the JSON array itself must not begin or end with one of them.
                JArray allEmployeeArray = JsonConvert.DeserializeObject<JArray>(result.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));
                if (allEmployeeArray != null && allEmployeeArray.Any())
                {
                    var managerObj = (JObject)allEmployeeArray[0];
                    departmentId = managerObj["DepartmentId"].ToString();
                }
            }

            return departmentId;
        }

        /// <summary>
        /// Lists the ids of every employee whose department matches, in the order the service
        /// returns them. The department id is URL-encoded before it goes into the filter, records
        /// with an empty Id are skipped, and an empty reply gives an empty list rather than null.
        /// </summary>
        internal static List<string> GetEmployeeIdListFromDepartment(string departmentId)
        {
            List<string> employeeIdList = new List<string>();
            using (var client = new KcsWebClient())
            {
                departmentId = WebUtility.UrlEncode(departmentId);
                string url = string.Format("{0}Employees?$filter=DEPARTMENTID%20eq%20%27{1}%27&callback=?", ApplicationSettings.EnvironmentVariable.ODataBaseURL, departmentId);
                string result = client.DownloadString(url);

                if (string.IsNullOrEmpty(result))
                    return employeeIdList;

                JArray allEmployeeArray = JsonConvert.DeserializeObject<JArray>(result.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));
                if (allEmployeeArray != null && allEmployeeArray.Any())
                {
                    foreach (var emp in allEmployeeArray)
                    {
                        var managerObj = (JObject)emp;
                        string id = managerObj["Id"].ToString();

                        if (!string.IsNullOrEmpty(id))
                            employeeIdList.Add(id);
                    }
                }
            }

            return employeeIdList;
        }

        /// <summary>
        /// Lists the ids of employees whose MANAGERID equals the given id, in service order,
        /// skipping empty ids. Unlike the department lookup, the manager id is placed in the URL
        /// without encoding. An empty reply gives an empty list.
        /// </summary>
        internal static List<string> GetEmployeeIdListFromManagerId(string managerId)
        {
            List<string> employeeIdList = new List<string>();
            using (var client = new KcsWebClient())
            {
                string url = string.Format("{0}Employees?$filter=MANAGERID%20eq%20%27{1}%27&callback=?", ApplicationSettings.EnvironmentVariable.ODataBaseURL, managerId);
                string result = client.DownloadString(url);

                if (string.IsNullOrEmpty(result))
                    return employeeIdList;

                JArray allEmployeeArray = JsonConvert.DeserializeObject<JArray>(result.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));
                if (allEmployeeArray != null && allEmployeeArray.Any())
                {
                    foreach (var emp in allEmployeeArray)
                    {
                        var managerObj = (JObject)emp;
                        string id = managerObj["Id"].ToString();

                        if (!string.IsNullOrEmpty(id))
                            employeeIdList.Add(id);
                    }
                }
            }

            return employeeIdList;
        }

        /// <summary>
        /// Looks up one manager record by id and returns the first match, or null when the id is
        /// empty, the reply is empty or no record matches. Any exception from the download or from
        /// parsing is logged and also turns into null, so callers cannot tell a failure from a
        /// missing manager.
        /// </summary>
        public static BaseDto GetManagerById(string managerId)
        {
            try
            {
                if (!string.IsNullOrEmpty(managerId))
                {
                    IList<BaseDto> managerDtoList = null;
                    using (var client = new KcsWebClient())
                    {
                        managerId = WebUtility.UrlEncode(managerId);
                        string url = string.Format("{0}Managers?$filter=ID%20eq%20%27{1}%27&callback=?", ApplicationSettings.EnvironmentVariable.ODataBaseURL, managerId);
                        string result = client.DownloadString(url);

                        if (!string.IsNullOrEmpty(result))
                        {
                            managerDtoList = JsonConvert.DeserializeObject<BaseDto[]>(result.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));
                        }
                    }

                    if (managerDtoList != null && managerDtoList.Any())
                    {
                        return managerDtoList[0];
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return null;
        }

        /// <summary>
        /// Returns one named property of an employee as text. The result is null when the service
        /// returns nothing or no record, empty when propertyName is empty or the first record lacks
        /// that property, and otherwise the property's string form. The pattern match on the first
        /// array item skips items that are not JSON objects.
        /// </summary>
        internal static string FetchEmployeePropertyUsingEmployeeId(string userId, string propertyName = "")
        {
            string value = string.Empty;
            using (var client = new KcsWebClient())
            {
                string url = string.Format("{0}Employees?$filter=ID%20eq%20%27{1}%27&callback=?", ApplicationSettings.EnvironmentVariable.ODataBaseURL, userId);
                string result = client.DownloadString(url);

                if (string.IsNullOrEmpty(result))
                    return null;

                JArray allEmployeeArray = JsonConvert.DeserializeObject<JArray>(result.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));
                if (allEmployeeArray == null || !allEmployeeArray.Any())
                    return null;

                if (allEmployeeArray[0] is JObject managerObj && !string.IsNullOrEmpty(propertyName) && managerObj[propertyName] != null)
                {
                    value = managerObj[propertyName].ToString();
                }
            }

            return value;
        }

        /// <summary>
        /// Finds a department by exact, case-sensitive id in the cached department list and returns
        /// its Email, or an empty string when nothing matches. If GetAllDepartments returns null,
        /// the query over it throws.
        /// </summary>
        internal static string FetchEmailFromDepartmentById(string id)
        {
            string emailAddress = string.Empty;

            DepartmentDto departmentDto = (from x in GetAllDepartments() where x.Id == id select x).FirstOrDefault();
            if (departmentDto != null)
            {
                emailAddress = departmentDto.Email;
            }

            return emailAddress;
        }

        /// <summary>
        /// Finds a mailbox by exact id and returns its address, or an empty string when not found.
        /// GetAllTaskMailboxes fetches every mailbox and expands its handler groups on each call,
        /// so this does a full download for one address.
        /// </summary>
        internal static string FetchEmailFromMailboxById(string id)
        {
            string emailAddress = string.Empty;

            var mailboxDto = (from x in GetAllTaskMailboxes() where x.Id == id select x).FirstOrDefault();
            if (mailboxDto != null)
            {
                emailAddress = mailboxDto.EmailAddress;
            }

            return emailAddress;
        }

        /// <summary>
        /// Downloads every employee as BaseDto and keys them by Id. It returns null for an empty
        /// reply or an empty array; ToDictionary throws when two records share an Id or an Id is
        /// null, since Id becomes the dictionary key.
        /// </summary>
        internal static Dictionary<string, BaseDto> FetchEmployees()
        {
            string result = string.Empty;
            BaseDto[] allEmployeeArray = null;
            using (var client = new KcsWebClient())
            {
                string url = string.Format("{0}Employees?&callback=?", ApplicationSettings.EnvironmentVariable.ODataBaseURL);
                result = client.DownloadString(url);

                if (string.IsNullOrEmpty(result))
                    return null;

                allEmployeeArray = JsonConvert.DeserializeObject<BaseDto[]>(result.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));
                if (allEmployeeArray == null || !allEmployeeArray.Any())
                    return null;
            }

            return allEmployeeArray.ToDictionary(x => x.Id, x => x);
        }

        /// <summary>
        /// Loads one task entity by id through the CDR session and builds a DTO enriched from its
        /// history. History is sorted newest first, so item 0 supplies the current handlers and the
        /// last-changed date. Related entities, the object source and a reminder count are copied
        /// in, and null is returned when no task has that id.
        /// </summary>
        internal static TaskDto GetTaskDetailById(string Id, string objectSource)
        {
            TaskDto taskDto = null;
            using (PersistenceManager manager = new PersistenceManager())
            using (IPersistenceManager persistenceManager = manager.CdrPersistenceManager())
            {
                string strQuery = "SELECT t FROM Dorneno.Kcs.Tasks.Entities.Task t WHERE t.Id=:id";
                IQuery _iquery = persistenceManager.Session.CreateQuery(strQuery);

                _iquery.SetTimeout(-1);
                // A null id is replaced by an empty string so the query parameter is never null;
                // that query simply matches no task.
                _iquery.SetParameter("id", Id ?? string.Empty);
                // Distinct collapses duplicate entity references that a joined fetch can return,
                // so taskList[0] is the single matching task.
                List<Dorneno.Kcs.Tasks.Entities.Task> taskList = _iquery.List<Dorneno.Kcs.Tasks.Entities.Task>().Distinct().ToList();

                if (taskList.Any())
                {
                    taskDto = Dorneno.Kcs.Tasks.Entities.Task.ToDto(taskList[0]);
                    taskDto.TaskHistoryList = Dorneno.Kcs.Tasks.Entities.TaskHistory.ToDto(taskList[0].TaskHistoryList);
                    // Sort uses the TaskHistoryDto comparison, putting the most recent entry first
                    // and nulls last; the steps below depend on that order.
                    taskDto.TaskHistoryList.Sort(CompareHistoryByDate);

                    if (taskDto.TaskHistoryList != null && taskDto.TaskHistoryList.Count > 0)
                    {
                        taskDto.CurrentHandlerList = taskDto.TaskHistoryList[0].TaskHandlerList;
                        taskDto.LastChangedDate = taskDto.TaskHistoryList[0].DateRecorded;
                    }
                    taskDto.RelatedEntityList = Dorneno.Kcs.Tasks.Entities.RelatedEntity.ToDto(taskList[0].RelatedEntityList);

                    taskDto.ObjectSource = objectSource;
                    // TaskSource is set to the fixed value 0 for every task loaded through this
                    // method.
                    taskDto.TaskSource = 0;

                    // RemindersCount is written only when the task has reminders; with none, it
                    // keeps whatever value Task.ToDto gave it.
                    if (taskList[0].TaskReminderList != null && taskList[0].TaskReminderList.Count > 0)
                    {
                        taskDto.RemindersCount = taskList[0].TaskReminderList.Count;
                    }
                }
            }

            return taskDto;
        }
        /// <summary>
        /// Collects role ids for each user from three sources: roles tied to the user directly,
        /// roles tied to the user's groups stored in the database, and roles tied to local groups
        /// reported by AuthorizationManager. All queries run in one cache-database session. The
        /// result may be empty but is never null.
        /// </summary>
        public static List<string> GetRoleIdsOfUserList(List<string> userIds)
        {
            List<string> roleIds = new List<string>();

            using (PersistenceManager manager = new PersistenceManager())
            using (IPersistenceManager persistenceManager = manager.CachePersistenceManager())
            {
                foreach (string userId in userIds)
                {
                    _logger.DebugFormat("Getting user role id(s) for user id: {0}", userId);
                    IQuery query = persistenceManager.Session.CreateQuery("select rlt from Dorneno.Kcs.Users.Entities.RoleRelationship rlt where rlt.UserId =:userId");
                    query.SetTimeout(-1);

                    query.SetParameter("userId", userId);
                    var relationshipList = query.List<RoleRelationship>().Distinct().ToList();

                    // The null check is defensive, since Distinct().ToList() always produces a
                    // list, possibly empty.
                    if (relationshipList != null && relationshipList.Any())
                    {
                        roleIds.AddRange(relationshipList.Select(r => r.RoleId).ToList());
                        _logger.DebugFormat("Found user role id(s): {0}", relationshipList.Count);
                    }

                    _logger.DebugFormat("Getting usergroup role id(s) for user id: {0}", userId);
                    query = persistenceManager.Session.CreateQuery("select rlt from Dorneno.Kcs.Users.Entities.UserUserGroupRelationship rlt where rlt.UserId =:userId");
                    query.SetTimeout(-1);

                    query.SetParameter("userId", userId);
                    var userGroupRelationships = query.List<UserUserGroupRelationship>().Distinct().ToList();

                    if (userGroupRelationships != null && userGroupRelationships.Any())
                    {
                        // The IN query runs only when the user belongs to at least one group, so
                        // SetParameterList never receives an empty list.
                        query = persistenceManager.Session.CreateQuery("select rlt from Dorneno.Kcs.Users.Entities.RoleRelationship rlt where rlt.UserGroupId in (:userGroupIds)");
                        query.SetTimeout(-1);
                        query.SetParameterList("userGroupIds", userGroupRelationships.Select(ug => ug.UserGroupId).ToList());

                        var userGroupRoleRelationships = query.List<RoleRelationship>().Distinct().ToList();

                        if (userGroupRoleRelationships != null && userGroupRoleRelationships.Any())
                        {
                            roleIds.AddRange(userGroupRoleRelationships.Select(r => r.RoleId).ToList());
                            _logger.DebugFormat("Found usergroup role id(s): {0}", userGroupRoleRelationships.Count);
                        }
                    }

                    // get local group roles
                    _logger.DebugFormat("Getting localgroup role id(s) for user id: {0}", userId);
                    // Local group ids arrive as one comma-separated string; each piece after
                    // Split(',') becomes a separate value in the IN list, with no trimming of
                    // spaces.
                    string userGroupIdsStr = AuthorizationManager.GetLocalUserGroupIds(userId);
                    if (!string.IsNullOrEmpty(userGroupIdsStr))
                    {
                        query = persistenceManager.Session.CreateQuery("select rlt from Dorneno.Kcs.Users.Entities.RoleRelationship rlt where rlt.UserGroupId in (:userGroupIds)");
                        query.SetTimeout(-1);
                        query.SetParameterList("userGroupIds", userGroupIdsStr.Split(',').ToList());
                        var lclUserGroupRoleRelationships = query.List<RoleRelationship>().Distinct().ToList();

                        if (lclUserGroupRoleRelationships != null && lclUserGroupRoleRelationships.Any())
                        {
                            roleIds.AddRange(lclUserGroupRoleRelationships.Select(r => r.RoleId).ToList());
                            _logger.DebugFormat("Found localgroup role id(s): {0}", lclUserGroupRoleRelationships.Count);
                        }

                        // Duplicates are removed only in this branch, so when no local group ids
                        // come back for any user the list keeps ids exactly as they were added by
                        // the first two lookups.
                        roleIds = roleIds.Distinct().ToList();
                    }
                }
            }
            return roleIds;
        }

        /// <summary>
        /// Returns only the mailboxes whose expanded handler list contains the user id. It keeps
        /// the null result of GetAllTaskMailboxes when loading fails, and an empty list stays
        /// empty.
        /// </summary>
        public static List<TaskMailboxDto> GetAllTaskMailboxes(string userId)
        {
            List<TaskMailboxDto> taskMailboxes = GetAllTaskMailboxes();

            if (taskMailboxes != null && taskMailboxes.Any())
            {
                // The joined handler string is split on ';', so only whole handler ids match.
                taskMailboxes = taskMailboxes.Where(t => t.Handlers.Split(';').Contains(userId)).ToList();
            }

            return taskMailboxes;
        }

        /// <summary>
        /// Downloads all task mailboxes and rewrites each Handlers string so it holds plain user
        /// ids, with group entries replaced by their members. It returns null on an empty reply or
        /// on any exception, which is logged. Because GetTaskMailboxHandlers returns an empty
        /// string for null input, every returned mailbox has a non-null Handlers value.
        /// </summary>
        public static List<TaskMailboxDto> GetAllTaskMailboxes()
        {
            List<TaskMailboxDto> taskMailboxList = null;
            try
            {
                using (var client = new KcsWebClient())
                {
                    IList<TaskMailboxDto> allTaskmailBoxDtoList = null;

                    string url = ApplicationSettings.EnvironmentVariable.ODataBaseURL + "TaskMailboxes?callback=?";
                    string result = client.DownloadString(url);

                    if (!string.IsNullOrEmpty(result))
                    {
                        allTaskmailBoxDtoList = JsonConvert.DeserializeObject<TaskMailboxDto[]>(result.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));
                    }

                    if (allTaskmailBoxDtoList == null)
                    {
                        return null;
                    }

                    taskMailboxList = allTaskmailBoxDtoList.ToList();

                    foreach(var taskMailBoxDto in taskMailboxList)
                    {
                        taskMailBoxDto.Handlers = GetTaskMailboxHandlers(taskMailBoxDto.Handlers);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Clearing the list makes a failure during handler expansion return null rather
                // than a partly rewritten list.
                taskMailboxList = null;
            }

            return taskMailboxList;
        }

        /// <summary>
        /// Expands a handler string of ';'-separated entries, each either a bare id or "id|type". A
        /// bare id or type "0" is kept as a user id; any other type treats the id as a user group
        /// and adds its members from AuthorizationManager. For "u1;g7|1;u2|0", where g7 has members
        /// u3 and u1, the result is "u1;u3;u2" after duplicates go. Null or empty input gives an
        /// empty string.
        /// </summary>
        private static string GetTaskMailboxHandlers(string handlers)
        {   
            string resultHandlers = string.Empty;

            if (!string.IsNullOrEmpty(handlers))
            { 
                List<string> handlerList = new List<string>();
                foreach (string handlerType in handlers.Split(';'))
                {
                    var handlerDef = handlerType.Split('|');
                    // Splitting on '|' yields one piece for a bare id, so the Length check must
                    // come first to keep handlerDef[1] in range.
                    if (handlerDef.Length == 1 || handlerDef[1] == "0")
                    {
                        handlerList.Add(handlerDef[0]);
                    }
                    else
                    {
                        // add group user id list..
                        List<string> userIdList = AuthorizationManager.GetUserIdListByUserGroup(handlerDef[0]);
                        if (userIdList != null && userIdList.Any())
                            handlerList.AddRange(userIdList);
                    }
                }

                // remove duplicate user ids
                handlerList = handlerList.Distinct().ToList();

                // Distinct keeps the first place each id appears, so the joined order follows the
                // original entries with group members inserted where their group stood.
                resultHandlers = String.Join(";", handlerList);
            }

            return resultHandlers;
        }

        /// <summary>
        /// Downloads all task mailboxes as plain BaseDto records without expanding handlers. Unlike
        /// GetAllTaskMailboxes, it returns null on an empty reply and also on any exception, which
        /// is logged before returning.
        /// </summary>
        public static List<BaseDto> FetchTaskMailboxes()
        {
            List<BaseDto> taskMailboxList = null;
            try
            {
                using (var client = new KcsWebClient())
                {
                    IList<BaseDto> allTaskmailBoxes = null;

                    string url = ApplicationSettings.EnvironmentVariable.ODataBaseURL + "TaskMailboxes?callback=?";
                    string result = client.DownloadString(url);

                    if (!string.IsNullOrEmpty(result))
                    {
                        allTaskmailBoxes = JsonConvert.DeserializeObject<BaseDto[]>(result.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));
                    }

                    if (allTaskmailBoxes == null)
                    {
                        return null;
                    }

                    taskMailboxList = new List<BaseDto>(allTaskmailBoxes);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return taskMailboxList;
        }

        /// <summary>
        /// Sets the task's Location from its first current handler. For a department handler it
        /// looks up the mailbox with that id and takes the text inside the first '(' and the first
        /// ')' of its name, so "Desk (North)" gives "north". For any other handler type it uses the
        /// employee's Location. Both results are lower-cased. Nothing changes unless the employee
        /// list and the handler list are non-empty, and taskDto itself must not be null.
        /// </summary>
        internal static void SetLocation(ref TaskDto taskDto,
                                        List<EmployeeDto> employeeDtoList,
                                        List<TaskMailboxDto> taskMailboxes)
        {
            if (employeeDtoList != null && employeeDtoList.Any() && taskDto.CurrentHandlerList != null && taskDto.CurrentHandlerList.Any())
            {
                if (taskDto.CurrentHandlerList[0].HandlerType == TaskHandlerType.Department)
                {
                    // Department handlers are matched against mailboxes, not departments, by the
                    // handler id; with no mailboxes the location is left as it was.
                    if (taskMailboxes != null && taskMailboxes.Any())
                    {
                        string mailboxId = taskDto.CurrentHandlerList[0].HandlerId;

                        var taskMailboxItem = taskMailboxes.Find(e => e.Id == mailboxId);
                        if (taskMailboxItem != null && !string.IsNullOrEmpty(taskMailboxItem.Name) && taskMailboxItem.Name.Contains("(") && taskMailboxItem.Name.Contains(")"))
                        {
                            // Remove cuts the name at the first ')' and Substring then starts one
                            // past the first '(', so the name must have '(' before ')'.
                            var stringBetween = taskMailboxItem.Name.Remove(taskMailboxItem.Name.IndexOf(')')).Substring(taskMailboxItem.Name.IndexOf('(') + 1);
                            taskDto.Location = string.Join("", stringBetween).ToLowerInvariant();
                        }
                    }
                }
                else
                {
                    string employeeId = taskDto.CurrentHandlerList[0].HandlerId; // state1 employee id..

                    EmployeeDto emp = employeeDtoList.Find(e => e.Id == employeeId);
                    if (emp != null && !string.IsNullOrEmpty(emp.Location))
                    {
                        taskDto.Location = emp.Location.ToLowerInvariant();
                    }
                }
            }
        }

        /// <summary>
        /// Reads the user's mailboxPreference setting and turns the mailbox ids it lists into
        /// display names. The setting's VALUE must hold at least one '|'; the part before the first
        /// '|' is split on ';' into ids. A missing setting, a value without '|', or no ids found
        /// gives an empty list.
        /// </summary>
        internal static List<string> GetMailboxesForUser(string userId)
        {
            List<string> mailboxIds = new List<string>();
            List<string> mailboxNames = new List<string>();

            using (var client = new KcsWebClient())
            {
                JArray employeeMailboxPrefArray = null;

                string url = string.Format("{0}UsersSettings?$select=KEY,VALUE&$filter=USERID%20eq%20%27{1}%27" +
                    "and%20KEY%20eq%20%27mailboxPreference%27&callback=?", ApplicationSettings.EnvironmentVariable.ODataBaseURL, userId);
                string result = client.DownloadString(url);

                if (!string.IsNullOrEmpty(result))
                {
                    employeeMailboxPrefArray = JsonConvert.DeserializeObject<JArray>(result.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));
                }

                if (employeeMailboxPrefArray != null && employeeMailboxPrefArray.Count > 0)
                {
                    var mailboxPreference = (JObject)employeeMailboxPrefArray[0];
                    // Property("VALUE") checks that the key exists before the value is read, so a
                    // record without VALUE leaves the id list empty.
                    if (mailboxPreference != null && mailboxPreference.Property("VALUE") != null)
                    {
                        var value = mailboxPreference["VALUE"];
                        var separatorValue = value.ToString().Split('|');
                        if (separatorValue.Length > 1)
                        {
                            mailboxIds = separatorValue[0].Split(';').ToList();
                        }
                    }
                }

                if (mailboxIds.Any())
                {
                    mailboxNames = GetMailboxeNames(mailboxIds);
                }
            }

            return mailboxNames;
        }


        /// <summary>
        /// Maps mailbox ids to nice names using the MULTIPLEEMAILCONFIGURATION XML of the EWS email
        /// settings. Each MAILBOX node whose MAILBOXLOGINNAME equals an id, ignoring case, adds its
        /// MAILBOXNICENAME lower-cased. Output follows the node order in the XML, not the order of
        /// the ids, and an id with no node adds nothing.
        /// </summary>
        private static List<string> GetMailboxeNames(List<string> mailboxIds)
        {
            List<string> mailboxNames = new List<string>();
            Dictionary<String, String> emailConfiguration = Dorneno.Kcs.Configuration.ConfigurationSettings.GetSettingsForHandler("Dorneno.Kcs.Email.EWS");
            if (emailConfiguration != null && emailConfiguration.Any() && emailConfiguration.ContainsKey("MULTIPLEEMAILCONFIGURATION"))
            {
                var mailboxConfigs = new XmlDocument();
                // A null XmlResolver stops XmlDocument from fetching external resources such as
                // DTDs or entities while loading the configuration text.
                mailboxConfigs.XmlResolver = null;
                mailboxConfigs.LoadXml(emailConfiguration["MULTIPLEEMAILCONFIGURATION"]);

                var emailBoxNode = mailboxConfigs.SelectNodes("//MAILBOX");
                
                if (emailBoxNode != null && emailBoxNode.Count > 0)
                {
                    foreach (XmlNode node in emailBoxNode)
                    {
                        foreach(var mailboxId in mailboxIds)
                        {
                            // The id loop is nested inside the node loop, so an id passed twice
                            // adds the same name twice.
                            if (node.HasChildNodes
                                    && node["MAILBOXLOGINNAME"] != null
                                    && string.Compare(node["MAILBOXLOGINNAME"].InnerText, mailboxId, StringComparison.OrdinalIgnoreCase) == 0 &&
                                node["MAILBOXNICENAME"] != null)
                            {
                                mailboxNames.Add(node["MAILBOXNICENAME"].InnerText.ToLowerInvariant());
                            }
                        }
                    }
                }
            }

            return mailboxNames;
        }

        /// <summary>
        /// Downloads only the LOCATION and ID columns of every employee, which is enough for the
        /// employee branch of SetLocation. An empty reply gives an empty list, never null, and no
        /// grammar is applied to these DTOs.
        /// </summary>
        internal static List<EmployeeDto> GetAllEmployeesWithLocationOnly()
        {
            var employees = new List<EmployeeDto>();
            using (var client = new KcsWebClient())
            {
                IList<EmployeeDto> allEmployeeDtoArray = null;

                string url = ApplicationSettings.EnvironmentVariable.ODataBaseURL + "Employees?$select=LOCATION,ID&callback=?";
                string result = client.DownloadString(url);

                if (!string.IsNullOrEmpty(result))
                {
                    allEmployeeDtoArray = JsonConvert.DeserializeObject<EmployeeDto[]>(result.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));
                }

                if (allEmployeeDtoArray != null)
                {
                    employees = allEmployeeDtoArray.ToList();
                }
            }

            return employees;
        }

        /// <summary>
        /// Downloads every employee on each call and fills their string representation from the
        /// popup grammar. The local list hides the static cache of the same name, so this overload
        /// neither reads nor fills the cache; an empty reply gives an empty list.
        /// </summary>
        internal static List<EmployeeDto> GetAllEmployees()
        {
            var EmployeesDtoList = new List<EmployeeDto>();
            using (var client = new KcsWebClient())
            {
                IList<EmployeeDto> allEmployeeDtoArray = null;

                string url = ApplicationSettings.EnvironmentVariable.ODataBaseURL + "Employees?&callback=?";
                string result = client.DownloadString(url);

                if (!string.IsNullOrEmpty(result))
                {
                    allEmployeeDtoArray = JsonConvert.DeserializeObject<EmployeeDto[]>(result.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));
                }

                if (allEmployeeDtoArray != null)
                {
                    EmployeesDtoList = allEmployeeDtoArray.ToList();
                }
                // set grammer..
                SetGrammer(EmployeesDtoList);
            }

            return EmployeesDtoList;
        }

        /// <summary>
        /// Fetches one employee by id, applies the popup grammar and returns the first match, or
        /// null when the reply is empty or holds no record. The id goes into the filter without URL
        /// encoding.
        /// </summary>
        internal static EmployeeDto GetEmployeeById(string employeeId)
        {
            EmployeeDto employee = null;

            using (var client = new KcsWebClient())
            {
                IList<EmployeeDto> allEmployeeDtoArray = null;

                string url = string.Format("{0}Employees?$filter=ID%20eq%20%27{1}%27&callback=?", ApplicationSettings.EnvironmentVariable.ODataBaseURL, employeeId);
                string result = client.DownloadString(url);

                if (!string.IsNullOrEmpty(result))
                {
                    List<EmployeeDto> empList = new List<EmployeeDto>();
                    allEmployeeDtoArray = JsonConvert.DeserializeObject<EmployeeDto[]>(result.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));

                    if (allEmployeeDtoArray != null)
                    {
                        empList = allEmployeeDtoArray.ToList();
                    }

                    if (empList != null && empList.Any())
                    {
                        SetGrammer(empList);
                        employee = empList[0];
                    }
                }
            }

            return employee;
        }

        /// <summary>
        /// Returns the cached employee list, downloading and applying the grammar only when the
        /// cache is null or empty. A null parse result returns null and leaves the cache untouched,
        /// so the next call tries again.
        /// </summary>
        internal static List<EmployeeDto> GetAllEmployees(string sessionId)
        {
            if (EmployeesDtoList == null || EmployeesDtoList.Count == 0)
            {
                using (var client = new KcsWebClient())
                {
                    IList<EmployeeDto> allEmployeeDtoArray = null;

                    string url = ApplicationSettings.EnvironmentVariable.ODataBaseURL + "Employees?callback=?";
                    string result = client.DownloadString(url);

                    if (!string.IsNullOrEmpty(result))
                    {
                        allEmployeeDtoArray = JsonConvert.DeserializeObject<EmployeeDto[]>(result.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));
                    }

                    if (allEmployeeDtoArray == null)
                    {
                        return null;
                    }

                    EmployeesDtoList = allEmployeeDtoArray.ToList();
                    // set grammer..
                    SetGrammer(EmployeesDtoList);
                }
            }

            return EmployeesDtoList;
        }

        /// <summary>
        /// Returns the cached department list, downloading it only when the cache is null or empty.
        /// An empty reply or null parse result returns null without touching the cache.
        /// </summary>
        internal static List<DepartmentDto> GetAllDepartments()
        {
            if (DepartmentsDtoList == null || DepartmentsDtoList.Count == 0)
            {
                using (var client = new KcsWebClient())
                {
                    IList<DepartmentDto> allDepartmentDtoArray = null;

                    string url = ApplicationSettings.EnvironmentVariable.ODataBaseURL + "Departments?callback=?";
                    string result = client.DownloadString(url);

                    if (!string.IsNullOrEmpty(result))
                    {
                        allDepartmentDtoArray = JsonConvert.DeserializeObject<DepartmentDto[]>(result.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));
                    }

                    if (allDepartmentDtoArray == null)
                    {
                        return null;
                    }

                    DepartmentsDtoList = allDepartmentDtoArray.ToList();
                }
            }
            return DepartmentsDtoList;
        }

        /// <summary>
        /// Downloads every department as BaseDto on each call, with no caching; null is returned
        /// when the parse yields nothing.
        /// </summary>
        internal static List<BaseDto> FetchDepartments()
        {
            List<BaseDto> departmentsDtoList = new List<BaseDto>();

            using (var client = new KcsWebClient())
            {
                IList<BaseDto> allDepartmentDtoArray = null;

                string url = ApplicationSettings.EnvironmentVariable.ODataBaseURL + "Departments?callback=?";
                string result = client.DownloadString(url);

                if (!string.IsNullOrEmpty(result))
                {
                    allDepartmentDtoArray = JsonConvert.DeserializeObject<BaseDto[]>(result.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));
                }

                if (allDepartmentDtoArray == null)
                {
                    return null;
                }

                departmentsDtoList = allDepartmentDtoArray.ToList();
            }

            return departmentsDtoList;
        }

        /// <summary>
        /// Finds the first employee whose address matches, ignoring case, in the cached employee
        /// list and returns its id. An empty address, no employees or no match returns an empty
        /// string.
        /// </summary>
        internal static string GetEmployeeIdByEmail(string emailAddress, string sessionId)
        {
            string hanlderId = string.Empty;

            var employees = GetAllEmployees(sessionId);

            if (!string.IsNullOrEmpty(emailAddress) && employees != null && employees.Any())
            {
                var employee = employees.FirstOrDefault(e => string.Compare(e.EmailAddress, emailAddress, StringComparison.OrdinalIgnoreCase) == 0);
                if (employee != null)
                {
                    hanlderId = employee.Id;
                }
            }

            return hanlderId;
        }

        /// <summary>
        /// Finds the first mailbox whose address matches, ignoring case, and returns its id, or an
        /// empty string. Each call downloads all mailboxes and expands their handler groups through
        /// GetAllTaskMailboxes.
        /// </summary>
        internal static string GetMailboxIdByEmail(string emailAddress)
        {
            string hanlderId = string.Empty;

            var mailboxes = GetAllTaskMailboxes();

            if (!string.IsNullOrEmpty(emailAddress) && mailboxes != null && mailboxes.Any())
            {
                var mailbox = mailboxes.FirstOrDefault(e => string.Compare(e.EmailAddress, emailAddress, StringComparison.OrdinalIgnoreCase) == 0);
                if (mailbox != null)
                {
                    hanlderId = mailbox.Id;
                }
            }

            return hanlderId;
        }

        /// <summary>
        /// Finds the first department whose Email matches, ignoring case, in the cached department
        /// list and returns its id, or an empty string when nothing matches.
        /// </summary>
        internal static string GetDepartmentIdByEmail(string emailAddress, string sessionId)
        {
            string hanlderId = string.Empty;

            var departments = GetAllDepartments();

            if (!string.IsNullOrEmpty(emailAddress) && departments != null && departments.Any())
            {
                var dept = departments.FirstOrDefault(e => string.Compare(e.Email, emailAddress, StringComparison.OrdinalIgnoreCase) == 0);
                if (dept != null)
                {
                    hanlderId = dept.Id;
                }
            }

            return hanlderId;
        }

        /// <summary>
        /// Applies the "EmployeeDto_Popup" grammar from application settings to every employee in
        /// the list. When no grammar is configured the DTOs are left as they are, and an empty list
        /// is a no-op.
        /// </summary>
        private static void SetGrammer(List<EmployeeDto> employeesDtoList)
        {
            using (ApplicationSettings applicationSetting = new ApplicationSettings())
            {
                //get employee name grammer..
                string employeeNameGrammer = applicationSetting.GetObjectStringRepresentation("EmployeeDto_Popup"); ;
                if (!string.IsNullOrEmpty(employeeNameGrammer))
                {
                    employeesDtoList.ForEach(emp => emp.SetStringRepresentationValue(employeeNameGrammer));
                }
            }
        }

        /// <summary>
        /// Works out how long to wait until the next reminder run. The default is a 24-hour wait. A
        /// configured "HH:mm" gets ":00" appended and is parsed with ParseExact as that time today.
        /// With "23:30" and the clock at 10:00, the wait is 13.5 hours; at 23:45 the gap is
        /// negative, so one day is added, giving 23 hours 45 minutes. A parse error is logged and
        /// the 24-hour default is returned.
        /// </summary>
        public static TimeSpan GetScheduleTime()
        {
            TimeSpan ts = DateTime.Now.AddHours(24) - DateTime.Now;

            try
            {
                string scheduledTime = HandlerSettings.TaskReminderScheduleTime;
                if (!string.IsNullOrEmpty(scheduledTime))
                {
                    if (scheduledTime.Split(':').Length == 2)
                    {
                        scheduledTime = scheduledTime + ":00";
                    }

                    // ParseExact with a time-only format gives today's date at that time, and it
                    // throws for values such as "9:5" or "25:00", which the catch below turns into
                    // the default.
                    DateTime scheduledDateTime = DateTime.ParseExact(scheduledTime, "HH:mm:ss", CultureInfo.InvariantCulture);

                    ts = scheduledDateTime - DateTime.Now;
                    // A gap that is zero or negative means the time has passed today, so it is
                    // moved to the next day.
                    if (ts <= TimeSpan.Zero)
                    {
                        ts = scheduledDateTime.AddHours(24) - DateTime.Now;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return ts;
        }

        /// <summary>
        /// Maps a task type to its entity enum value; any type not listed, including None, falls
        /// back to Intake.
        /// </summary>
        internal static EntityFqdn TaskTypeToFqdn(TaskType taskType)
        {
            EntityFqdn entityFqdn = EntityFqdn.Intake;

            switch (taskType)
            {
                case TaskType.CallbackNote:
                    entityFqdn = EntityFqdn.CallbackNote;
                    break;
                case TaskType.Appointment:
                    entityFqdn = EntityFqdn.Appointment;
                    break;
                case TaskType.Assignment:
                    entityFqdn = EntityFqdn.Assignment;
                    break;
                case TaskType.ReportImprovement:
                    entityFqdn = EntityFqdn.ReportImprovement;
                    break;
                case TaskType.InformationRequest:
                    entityFqdn = EntityFqdn.InformationRequest;
                    break;
            }

            return entityFqdn;
        }

        /// <summary>
        /// Loads the raw task entity by id through the CDR session, or returns null when none
        /// matches. The session is disposed on return, so lazily loaded collections on the returned
        /// entity may not load afterwards.
        /// </summary>
        internal static Dorneno.Kcs.Tasks.Entities.Task GetTask(string id)
        {
            using (PersistenceManager manager = new PersistenceManager())
            using (IPersistenceManager persistenceManager = manager.CdrPersistenceManager())
            {
                string strQuery = "SELECT t FROM Dorneno.Kcs.Tasks.Entities.Task t WHERE t.Id=:id";
                IQuery _iquery = persistenceManager.Session.CreateQuery(strQuery);

                _iquery.SetTimeout(-1);
                _iquery.SetParameter("id", id ?? string.Empty);
                List<Dorneno.Kcs.Tasks.Entities.Task> taskList = _iquery.List<Dorneno.Kcs.Tasks.Entities.Task>().Distinct().ToList();

                if (taskList.Any())
                {
                    return taskList[0];
                }

                return null;
            }
        }

        /// <summary>
        /// Reports whether an employee wants notifications. The column name depends on the database
        /// type, and the value counts as enabled when it reads "1" or "true" in any case. A missing
        /// reply, record or column leaves the default of true, so notifications stay on unless the
        /// record says otherwise.
        /// </summary>
        internal static bool IsEnabledNotification(string employeeId)
        {
            bool enableNotification = true;
            using (var client = new KcsWebClient())
            {
                using (PersistenceManager persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager dbManager = persistenceManager.NativePersistenceManager())
                    {
                        // The native session is opened only to read DatabaseType, which decides
                        // whether the column is ISENABLEDNOTIFICATION or ENABLEDNOTIFICATION.
                        string ENABLEDNOTIFICTION = dbManager.DatabaseType == Dorneno.Kcs.Core.Global.DatabaseType.PostGreSql ? "ISENABLEDNOTIFICATION" : "ENABLEDNOTIFICATION";
                        string url = ApplicationSettings.EnvironmentVariable.ODataBaseURL +
                            string.Format("Employees?$filter=ID%20eq%20%27{0}%27&$select={1}&callback=?", employeeId, ENABLEDNOTIFICTION);
                        string result = client.DownloadString(url);

                        if (!string.IsNullOrEmpty(result))
                        {
                            JArray allEmployeeArray = JsonConvert.DeserializeObject<JArray>(result.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));
                            if (allEmployeeArray != null && allEmployeeArray.Any())
                            {
                                var employeeObj = allEmployeeArray[0] as JObject;
                                if (employeeObj != null && !string.IsNullOrEmpty(ENABLEDNOTIFICTION) && employeeObj[ENABLEDNOTIFICTION] != null)
                                {
                                    enableNotification = employeeObj[ENABLEDNOTIFICTION].ToString() == "1" || employeeObj[ENABLEDNOTIFICTION].ToString().ToUpperInvariant() == "TRUE"; 
                                }
                            }
                        }
                    }
                }
            }

            return enableNotification;
        }

        /// <summary>
        /// Lists the ids of employees whose NNP flag is set. The column name and the literal
        /// compared against it depend on the database type: ISNNP eq true by default, NNP eq 1 on
        /// PostgreSQL. An empty reply gives an empty list.
        /// </summary>
        internal static List<string> GetAllNNPIdList()
        {
            List<string> nnpIds = new List<string>();
            using (var client = new KcsWebClient())
            {
                using (PersistenceManager persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager dbManager = persistenceManager.NativePersistenceManager())
                    {
                        DatabaseType databaseType = dbManager.DatabaseType;
                        string ISNNP = "ISNNP", valueCondition = "true";
                        if(databaseType == DatabaseType.PostGreSql)
                        {
                            ISNNP = "NNP";
                            valueCondition = "1";
                        }

                        string url = ApplicationSettings.EnvironmentVariable.ODataBaseURL +
                            string.Format("Employees?$filter={0}%20eq%20{1}&$select=ID&callback=?", ISNNP, valueCondition);

                        string result = client.DownloadString(url);

                        if (!string.IsNullOrEmpty(result))
                        {
                            JArray nnpsJarray = JsonConvert.DeserializeObject<JArray>(result.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));
                            if (nnpsJarray != null && nnpsJarray.Any())
                            {
                                foreach (var nnpJToken in nnpsJarray)
                                {
                                    var nnpJObj = (JObject)nnpJToken;
                                    // Each record must carry an ID property; the $select=ID in the
                                    // URL is what makes it present.
                                    nnpIds.Add(nnpJObj["ID"].ToString());

                                }
                            }
                        }
                    }
                }
            }

            return nnpIds;
        }

        /// <summary>
        /// Returns the NNP ids that also hold the given role, in the order of the NNP list. The NNP
        /// list is fetched only when the role has at least one user, and List.Contains compares ids
        /// exactly, with case counting.
        /// </summary>
        internal static List<string> GetNNPIdListByRole(string roleId)
        {
            List<string> nnpIds = new List<string>();

            List<string> employeeIds = AuthorizationManager.GetUserIdListByeRole(roleId);
            if (employeeIds != null && employeeIds.Any())
            {
                List<string> nnpIdList = GetAllNNPIdList();
                foreach (string id in nnpIdList)
                {
                    if (employeeIds.Contains(id))
                        nnpIds.Add(id);
                }
            }

            return nnpIds;
        }

        /// <summary>
        /// Maps an object source name, ignoring case, to a task type; null, empty or unknown names
        /// give None.
        /// </summary>
        internal static TaskType ConvertToTaskType(string objectSource)
        {
            TaskType taskType = TaskType.None;
            if (!string.IsNullOrEmpty(objectSource))
            {
                switch (objectSource.ToLowerInvariant())
                {
                    case "dorneno.kcs.callbacknotes.cdr":
                        taskType = TaskType.CallbackNote;
                        break;
                    case "dorneno.kcs.appointments.cdr":
                        taskType = TaskType.Appointment;
                        break;
                    case "dorneno.kcs.assignments.cdr":
                        taskType = TaskType.Assignment;
                        break;
                    case "dorneno.kcs.reportimprovements.cdr":
                        taskType = TaskType.ReportImprovement;
                        break;
                    case "dorneno.kcs.informationrequest.cdr":
                        taskType = TaskType.InformationRequest;
                        break;
                }
            }

            return taskType;
        }

        /// <summary>
        /// Sets the task's text color from its required callback date, comparing dates only. A
        /// callback due today turns orange, a past one red, and a future one or no date black. A
        /// null task is ignored.
        /// </summary>
        internal static void CheckDueDateExpiration(TaskDto taskItem)
        {
            if (taskItem != null)
            {
                taskItem.ForegroundColor = "#000000";

                if (taskItem.RequiredCallbackDate.HasValue)
                {
                    if (taskItem.RequiredCallbackDate.Value.Date.CompareTo(DateTime.Now.Date) == 0)
                    {
                        taskItem.ForegroundColor = "#FFA500"; // #FFA500 Orange
                    }
                    else if (taskItem.RequiredCallbackDate.Value.Date.CompareTo(DateTime.Now.Date) < 0)
                    {
                        taskItem.ForegroundColor = "#FF0000"; // Red
                    }
                    else
                    {
                        taskItem.ForegroundColor = "#000000";
                    }
                }
            }
        }



        #endregion

        #region Private Declaration

        /// <summary>
        /// Shared logger for the catch blocks and role lookups above; it is a static field, so it
        /// is ready before any method of the class runs.
        /// </summary>
        private static log4net.ILog _logger = log4net.LogManager.GetLogger(typeof(Global));
        #endregion
    }
}
