/*
 * Static helpers for contact history: filling placeholder grammars into display strings, loading
 * contact moments, contact counts, phone records and task messages through NHibernate sessions,
 * checking the calling user's contact history rights, and reading employees, managers and task
 * mailboxes from an OData service. Each database helper opens its own PersistenceManager and
 * disposes it before returning, so no session is shared between calls. The OData helpers request a
 * callback-wrapped response and trim the wrapper characters before parsing the JSON with Json.NET.
 * GetPlaceholders produces the token list that SetStringRepresentationValue fills in, and ChunkBy
 * splits a list into fixed-size pieces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.ContactHistory.Dtos;
using Dorneno.Kcs.ContactHistory.Entities;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Documents.Messages;
using Dorneno.Kcs.Reports.Entities;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Users.Authorization;
using Dorneno.Kcs.Users.Dtos;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NHibernate;
using NHibernate.Transform;
using Entity = Dorneno.Kcs.Tasks.Entities;

namespace Dorneno.Kcs.ContactHistory.Cdr
{
	/// <summary>
	/// Stateless holder of static helpers; the only state is the logger and two constants, so any
	/// method can be called on its own in any order.
	/// </summary>
	public class Global
	{
		/// <summary>
		/// Used only by the methods that catch and log failures; the other helpers either let
		/// exceptions propagate or swallow them without logging.
		/// </summary>
		private static readonly ILog logger = LogManager.GetLogger(typeof(Global));

        /// <summary>
        /// Name of the property on the DTO that SetStringRepresentationValue writes through
        /// reflection, so the target DTO type must expose a property with exactly this name.
        /// </summary>
        private const string StringRepresentationProperty = "StringRepresentation";
        /// <summary>
        /// Access level string kept by GetLocalGroupPrivilegeListFromUserId, together with the
        /// literal "0".
        /// </summary>
        private const string PRIVILEGE_VIEW_PARTIAL = "1";

        /// <summary>
        /// Set generated dynamic string representation
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="employeeData"></param>
        /// <param name="placeholderDictionary"></param>
        /// <param name="grammar"></param>
        public static void SetStringRepresentationValue(JObject obj, BaseDto employeeData, List<string> placeholderDictionary, string grammar)
        {
            // Each placeholder keeps its braces, as returned by GetPlaceholders, so it can be
            // matched verbatim in the grammar.
            foreach (string placeholder in placeholderDictionary)
            {
                string value = string.Empty;

                // Strips the braces to get the JSON property name, for example "{FirstName}"
                // becomes "FirstName"; TrimStart and TrimEnd remove every leading or trailing
                // brace, not just one.
                string key = placeholder.TrimStart('{').TrimEnd('}');

                // A null object or a missing property leaves the value empty, so the placeholder
                // is removed rather than left in the output.
                if (obj != null && obj[key] != null)
                {
                    value = obj[key].ToString();
                }

                // Replace swaps every occurrence at once, so a placeholder listed twice is
                // harmless: the second pass finds nothing. Example: grammar "{First} {Last}" with
                // obj {"First":"Ann"} becomes "Ann " because Last is missing.
                grammar = grammar.Replace(placeholder, value);
            }

            // The finished string is written into the DTO's StringRepresentation property; if no
            // placeholders were passed, the grammar is stored unchanged.
            ReflectionHelper.SetValueByPropertyName(StringRepresentationProperty, employeeData, grammar);
        }


        /// <summary>
        /// Get placeholder list from grammar string
        /// </summary>
        /// <param name="grammar"></param>
        /// <returns></returns>
        public static List<string> GetPlaceholders(string grammar)
        {
            // Tokens are returned in the order they appear, duplicates included, and each keeps
            // its surrounding braces.
            List<string> placeholderDictionary = new List<string>();

            // capture is true between an opening brace and the next closing brace; characters
            // outside that span are ignored.
            bool capture = false;
            string place = string.Empty;

            for (int i = 0; i < grammar.Length; i = i + 1)
            {
                // A second '{' before a '}' does not restart the token; it is appended, so "{a{b}"
                // yields the single token "{a{b}".
                if (grammar[i] == '{')
                {
                    capture = true;
                    place = place + grammar[i];
                }
                else if (grammar[i] == '}')
                {
                    // A closing brace always ends and stores a token, even without an opening
                    // brace, so a stray "}" is returned as the token "}".
                    place = place + grammar[i];
                    capture = false;
                    placeholderDictionary.Add(place);
                    place = string.Empty;
                }
                else if (capture)
                {
                    place = place + grammar[i];
                }
            }
            // Example: "Dear {Name}, see {Ref}" returns ["{Name}", "{Ref}"]; an unclosed "{tail"
            // at the end is dropped, and an empty grammar returns an empty list.
            return placeholderDictionary;
        }

        /// <summary>
        /// Get contact history by id
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static ContactMomentDto GetContactHistoryById(string Id)
        {
            // Stays null when no contact moment has the given id, so callers must handle a null
            // result.
            ContactMomentDto contactMomentDto = null;
            using (PersistenceManager pm = new PersistenceManager())
            {
                using (IPersistenceManager apmEngine = pm.CdrPersistenceManager())
                {
                    // The fetch join loads the Objects collection in the same query, which makes
                    // NHibernate return one root row per joined object.
                    string queryString = "SELECT cm FROM Dorneno.Kcs.ContactHistory.Entities.ContactMoment cm LEFT JOIN FETCH cm.Objects WHERE cm.Id=:Id";
                    // The distinct root transformer collapses those repeated rows back to one
                    // ContactMoment per id.
                    IQuery query = apmEngine.Session.CreateQuery(queryString).SetResultTransformer(new DistinctRootEntityResultTransformer());
                    query.SetTimeout(-1);
                    query.SetParameter("Id", Id);
                    // The extra Distinct is a second de-duplication by object equality on the
                    // already transformed list.
                    List<ContactMoment> contactMoments = query.List<ContactMoment>().Distinct().ToList();
                    if (contactMoments.Any())
                    {
                        // Only the first match is converted; with an id filter at most one
                        // distinct moment is expected.
                        contactMomentDto = ContactMoment.ToDto(contactMoments.FirstOrDefault());
                    }
                }
            }
            return contactMomentDto;
        }

        /// <summary>
        /// get contact count from contact object database based on object id
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static int GetContactHistoryCount(string Id)
        {
            int contactCount = 0;
            // Any failure, such as a database or connection error, is logged and the count
            // stays 0, so the caller cannot tell "no contacts" from "lookup failed".
            try
            {
                using (PersistenceManager pm = new PersistenceManager())
                {
                    using (IPersistenceManager apmEngine = pm.CdrPersistenceManager())
                    {
                        // Counts ContactObject rows linking any contact moment to the given object
                        // id, not distinct contact moments.
                        string queryString = "SELECT count(*) FROM Dorneno.Kcs.ContactHistory.Entities.ContactObject co WHERE co.ObjectId=:ObjectId";
                        IQuery query = apmEngine.Session.CreateQuery(queryString);
                        query.SetTimeout(-1);
                        query.SetParameter("ObjectId", Id);
                        // count(*) comes back boxed as a long in HQL, so Convert.ToInt32 is used
                        // instead of a direct cast.
                        contactCount = Convert.ToInt32(query.UniqueResult());
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("Failed to count contact history for object " + Id, ex);
            }

            return contactCount;
        }

        /// <summary>
        /// Gets the search filter date.
        /// </summary>
        /// <param name="searchFilterOption">The search filter option.</param>
        /// <param name="filterStartDate">The filter start date.</param>
        /// <param name="filterEndDate">The filter end date.</param>
        public static void GetSearchFilterDate(SearchFilterOption searchFilterOption, out DateTime filterStartDate, out DateTime filterEndDate)
        {
            // The range ends at the last second of today, so contacts from anywhere in the current
            // day are included.
            filterEndDate = DateTime.Today.Add(new TimeSpan(23, 59, 59));
            // Start begins equal to end; for All, Custom or any option without a case below, the
            // range stays zero-width at the end of today.
            filterStartDate = filterEndDate;
            switch (searchFilterOption)
            {
                case SearchFilterOption.LastThreeMonths:
                    // AddMonths clamps to the last valid day, so when today is the 31st and the
                    // target month has 30 days the start lands on the 30th, still at 23:59:59.
                    filterStartDate = filterStartDate.AddMonths(-3);
                    break;
                case SearchFilterOption.LastSixMonths:
                    filterStartDate = filterStartDate.AddMonths(-6);
                    break;
                case SearchFilterOption.LastNineMonths:
                    filterStartDate = filterStartDate.AddMonths(-9);
                    break;
                case SearchFilterOption.LastOneYear:
                    filterStartDate = filterStartDate.AddYears(-1);
                    break;
                case SearchFilterOption.LastTwoYears:
                    filterStartDate = filterStartDate.AddYears(-2);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Is Authroized For All
        /// </summary>
        /// <param name="requestMessage"></param>
        /// <returns></returns>
        internal static bool IsAuthroizedForAll(Message requestMessage)
        {
            // Each authorization check opens its own native persistence manager and
            // AuthorizationManager, localized with the request's UI culture, and disposes them
            // before returning.
            using (PersistenceManager pm = new PersistenceManager())
            {
                using (IPersistenceManager apmEngine = pm.NativePersistenceManager())
                {
                    using (AuthorizationManager authorizationManager = new AuthorizationManager(apmEngine, requestMessage.UICulture))
                    {
                        // This check passes the entity name as a literal string, while the other
                        // checks build it from EntityFqdn.ContactMoment.
                        bool? hasRight = authorizationManager.HasRight("Dorneno.Kcs.ContactHistory.Entities.ContactMoment", OperationType.CanViewAnyContactHistory, requestMessage.UserId);

                        // HasRight returns a nullable bool; null, meaning no decision, is treated
                        // as not authorized.
                        if(!hasRight.HasValue){
                            return false;
                        }
                        return hasRight.HasValue && hasRight.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Is Authorized For MyDepartmen
        /// </summary>
        /// <param name="requestMessage"></param>
        /// <returns></returns>
        internal static bool IsAuthorizedForMyDepartmen(Message requestMessage)
        {
            using (PersistenceManager pm = new PersistenceManager())
            {
                using (IPersistenceManager apmEngine = pm.NativePersistenceManager())
                {
                    using (AuthorizationManager authorizationManager = new AuthorizationManager(apmEngine, requestMessage.UICulture))
                    {
                        bool? hasRight = authorizationManager.HasRight(StringFunctions.ToString(EntityFqdn.ContactMoment), OperationType.CanViewMyDepartmentContactHistory, requestMessage.UserId);
                        // Authorized only when HasRight returns true; false and null both deny.
                        return hasRight.HasValue && hasRight.Value;
                    }
                }
            }
        }

        /// <summary>
        /// IsUserAuthorizeForManageMyTeam
        /// </summary>
        /// <param name="requestMessage"></param>
        /// <returns></returns>
        internal static bool IsUserAuthorizeForManageMyTeam(Message requestMessage)
        {
            // Starts false, so a missing or denied right leaves the user unauthorized without any
            // manager lookup.
            bool authorized = false;
            using (PersistenceManager pm = new PersistenceManager())
            {
                using (IPersistenceManager apmEngine = pm.NativePersistenceManager())
                {
                    using (AuthorizationManager authorizationManager = new AuthorizationManager(apmEngine, requestMessage.UICulture))
                    {
                        bool? hasRight = authorizationManager.HasRight(StringFunctions.ToString(EntityFqdn.ContactMoment), OperationType.CanManageTeamContactHistory, requestMessage.UserId);
                        if (hasRight.HasValue && hasRight.Value)
                        {
                            // Holding the team right is not enough: the user must also be found as
                            // a manager through the OData Managers lookup, which returns null on
                            // any failure.
                            authorized = GetManagerById(requestMessage.UserId) != null;
                        }
                    }
                }
            }
            return authorized;
        }

        /// <summary>
        /// IsUserAuthorizeForCanManageLocalGroup
        /// </summary>
        /// <param name="requestMessage"></param>
        /// <returns></returns>
        internal static bool IsUserAuthorizeForCanManageLocalGroup(Message requestMessage)
        {
            bool authorized = false;
            using (PersistenceManager pm = new PersistenceManager())
            {
                using (IPersistenceManager apmEngine = pm.NativePersistenceManager())
                {
                    using (AuthorizationManager authorizationManager = new AuthorizationManager(apmEngine, requestMessage.UICulture))
                    {
                        bool? hasRight = authorizationManager.HasRight(StringFunctions.ToString(EntityFqdn.ContactMoment), OperationType.ManageLocalGroup, requestMessage.UserId);
                        // Only the ManageLocalGroup right is checked here; no manager or group
                        // lookup follows.
                        authorized = hasRight.HasValue && hasRight.Value;
                    }
                }
            }
            return authorized;
        }

        /// <summary>
        /// Get TaskMailboxes
        /// </summary>
        /// <returns>List of taskmailboxes</returns>
        internal static List<TaskMailboxDto> GetAllTaskMailboxes()
        {
            // Stays null when the response is empty, cannot be parsed, or the request throws;
            // callers must treat null as no mailboxes loaded.
            List<TaskMailboxDto> result = null;
            try
            {
                using (KcsWebClient client = new KcsWebClient())
                {
                    IList<TaskMailboxDto> taskmailboxes = null;
                    // The callback parameter asks the service for a wrapped response, which is why
                    // the wrapper characters are trimmed before parsing.
                    string url = Dorneno.Kcs.Configuration.ApplicationSettings.EnvironmentVariable.ODataBaseURL + "TaskMailboxes?callback=?";
                    var response = client.DownloadString(url);
                    if (!string.IsNullOrEmpty(response))
                    {
                        // Trimming removes any run of leading '?' and '(' and trailing ')' and
                        // ';', turning a response such as ?([...]); into the bare JSON array.
                        taskmailboxes = JsonConvert.DeserializeObject<TaskMailboxDto[]>(response.TrimStart('?', '(').TrimEnd(')', ';'));
                    }
                    if (taskmailboxes == null)
                        return null;

                    // Copies the deserialized array into a List so the declared return type is
                    // met.
                    result = taskmailboxes.ToList();
                }
            }
            catch (Exception ex)
            {
                logger.Error("Failed to load task mailboxes", ex);
            }
            return result;
        }

        /// <summary>
        /// get phone database by callid of CDR
        /// </summary>
        /// <param name="callId"></param>
        /// <returns></returns>
        public static string GetPhoneById(string callId)
        {
            // Returns an empty string, not null, for an empty call id, no matching record, or a
            // failed query.
            string phoneId = string.Empty;
            if (!string.IsNullOrEmpty(callId))
            {
                try
                {
                    using (PersistenceManager pm = new PersistenceManager())
                    {
                        using (IPersistenceManager apmEngine = pm.ReportPersistenceManager())
                        {
                            IQuery query = apmEngine.Session.CreateQuery("SELECT ph FROM Dorneno.Kcs.Reports.Entities.Phone ph WHERE ph.CallId=:CallId");
                            query.SetTimeout(-1);
                            query.SetParameter("CallId", callId);
                            // Several phone rows can share a call id; all are loaded and the one
                            // with the latest OnDateTime is chosen in memory.
                            Phone phone = query.List<Phone>().OrderByDescending(t => t.OnDateTime).FirstOrDefault();
                            if (phone != null)
                            {
                                phoneId = phone.Id;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.Error("Failed to look up phone for call id " + callId, ex);
                }
            }
            return phoneId;
        }

        /// <summary>
        /// Get DepartmentId base on employee Id
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        internal static string GetDepartmentIdOfEmployee(string userId)
        {
            // Any exception from the web request or parsing propagates, because this method has no
            // try block.
            string departmentId = string.Empty;

            using (KcsWebClient client = new KcsWebClient())
            {
                string url = string.Format("{0}Employees?$filter=ID%20eq%20%27{1}%27&callback=?", Dorneno.Kcs.Configuration.ApplicationSettings.EnvironmentVariable.ODataBaseURL, userId);

                var response = client.DownloadString(url);

                // An empty response gives an empty department id rather than an error.
                if (string.IsNullOrEmpty(response))
                    return departmentId;

                JArray jo = JsonConvert.DeserializeObject<JArray>(response.TrimStart('?', '(').TrimEnd(')', ';'));
                if (jo != null && jo.Any())
                {
                    // Only the first matching employee is used; if that record has no DepartmentId
                    // property, indexing returns null and ToString throws.
                    departmentId = ((JObject)jo[0])["DepartmentId"].ToString();
                }
            }
            return departmentId;
        }

        /// <summary>
        /// Get EmployeeId List base on department Id
        /// </summary>
        /// <param name="departmentId"></param>
        /// <returns></returns>
        internal static List<string> GetEmployeeIdListFromDepartment(string departmentId)
        {
            // Returned empty, never null, when the service sends nothing or no employees match.
            List<string> employeeIdList = new List<string>();

            using (KcsWebClient client = new KcsWebClient())
            {
                // The department id is URL-encoded so characters such as spaces or quotes cannot
                // break the OData filter.
                departmentId = System.Net.WebUtility.UrlEncode(departmentId);
                string url = string.Format("{0}Employees?$filter=DEPARTMENTID%20eq%20%27{1}%27&callback=?", Dorneno.Kcs.Configuration.ApplicationSettings.EnvironmentVariable.ODataBaseURL, departmentId);

                var response = client.DownloadString(url);

                if (string.IsNullOrEmpty(response))
                    return employeeIdList;

                JArray jo = JsonConvert.DeserializeObject<JArray>(response.TrimStart('?', '(').TrimEnd(')', ';'));
                if (jo != null && jo.Any())
                {
                    foreach (JObject result in jo)
                    {
                        // Collects the Id of each employee in the department; empty ids are
                        // skipped.
                        string userId = result["Id"].ToString();
                        if (!string.IsNullOrEmpty(userId))
                        {
                            employeeIdList.Add(userId);
                        }
                    }
                }
            }
            return employeeIdList;
        }

        /// <summary>
        /// Get managerdto object If the employeId is linked as a manager
        /// </summary>
        /// <param name="managerId"></param>
        /// <returns></returns>
        public static BaseDto GetManagerById(string managerId)
        {
            // Every failure, including network and JSON errors, is swallowed here, so null means
            // either "not a manager" or "lookup failed".
            try
            {
                // A null or empty id returns null without calling the service.
                if (!string.IsNullOrEmpty(managerId))
                {

                    IList<BaseDto> managerDtos = null;

                    using (KcsWebClient client = new KcsWebClient())
                    {
                        managerId = System.Net.WebUtility.UrlEncode(managerId);
                        string url = string.Format("{0}Managers?$filter=ID%20eq%20%27{1}%27&callback=?", Dorneno.Kcs.Configuration.ApplicationSettings.EnvironmentVariable.ODataBaseURL, managerId);

                        var response = client.DownloadString(url);

                        if (!string.IsNullOrEmpty(response))
                        {
                            managerDtos = JsonConvert.DeserializeObject<BaseDto[]>(response.TrimStart('?', '(').TrimEnd(')', ';'));
                        }
                    }

                    // An empty result array means the id is not linked as a manager.
                    if (managerDtos != null && managerDtos.Any())
                    {
                        return managerDtos[0];
                    }
                }
            }
            catch
            {

            }

            return null;
        }


        /// <summary>
        /// Get EmployeeId List base on manager Id
        /// </summary>
        /// <param name="managerId"></param>
        /// <returns></returns>
        internal static List<string> GetEmployeeIdListFromManagerId(string managerId)
        {
            // Builds the list the same way as GetEmployeeIdListFromDepartment but filters on
            // MANAGERID; the manager id is inserted into the URL as given and exceptions
            // propagate.
            List<string> employeeIdList = new List<string>();

            using (KcsWebClient client = new KcsWebClient())
            {
                string url = string.Format("{0}Employees?$filter=MANAGERID%20eq%20%27{1}%27&callback=?", Dorneno.Kcs.Configuration.ApplicationSettings.EnvironmentVariable.ODataBaseURL, managerId);

                var response = client.DownloadString(url);

                if (string.IsNullOrEmpty(response))
                    return employeeIdList;

                JArray jo = JsonConvert.DeserializeObject<JArray>(response.TrimStart('?', '(').TrimEnd(')', ';'));
                if (jo != null && jo.Any())
                {
                    foreach (JObject result in jo)
                    {
                        // Collects the Id of each employee reporting to the manager; empty ids are
                        // skipped.
                        string userId = result["Id"].ToString();
                        if (!string.IsNullOrEmpty(userId))
                        {
                            employeeIdList.Add(userId);
                        }
                    }
                }
            }
            return employeeIdList;
        }

        /// <summary>
        /// Get local group privileges of the given UserId
        /// </summary>
        /// <param name="userId">employeeid</param>
        /// <returns></returns>
        internal static List<LocalGroupPrivilege> GetLocalGroupPrivilegeListFromUserId(string userId)
        {
            // The initial empty list is what callers get if the authorization call throws, since
            // the catch below swallows the exception.
            List<LocalGroupPrivilege> localGroupPrivilegeList = new List<LocalGroupPrivilege>();
            try
            {
                using (PersistenceManager pm = new PersistenceManager())
                {
                    using (IPersistenceManager apmEngine = pm.NativePersistenceManager())
                    {
                        // Uses the fixed culture "nl-NL" instead of a request culture, because
                        // only a user id is available here.
                        using (AuthorizationManager authorizationManager = new AuthorizationManager(apmEngine, "nl-NL"))
                        {
                            // If GetLocalGroupPrivilegeList returns null, the null is kept and
                            // returned as is.
                            localGroupPrivilegeList = authorizationManager.GetLocalGroupPrivilegeList(userId, EntityFqdn.ContactMoment);
                            if (localGroupPrivilegeList != null && localGroupPrivilegeList.Any())
                            {
                                // Keeps only privileges whose access level is "0" or the
                                // partial-view level; all other levels are dropped.
                                localGroupPrivilegeList = localGroupPrivilegeList.Where(lgp => lgp.AccessLevel == "0" || lgp.AccessLevel == PRIVILEGE_VIEW_PARTIAL).ToList();
                            }
                        }
                    }
                }
            }
            catch
            {

            }
            return localGroupPrivilegeList;
        }


        /// <summary>
        /// Get roleid and partial access roleid
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="roleIdList"></param>
        /// <param name="partialAccessRoleIdList"></param>
        internal static void SetAllowedRoleIdList(string userId, ref List<string> roleIdList, ref List<string> partialAccessRoleIdList)
        {
            // The lists are passed by ref and replaced only when privileged local groups exist;
            // otherwise both keep the values the caller passed in.
            using (PersistenceManager pm = new PersistenceManager())
            {
                using (IPersistenceManager apmEngine = pm.NativePersistenceManager())
                {
                    using (AuthorizationManager authorizationManager = new AuthorizationManager(apmEngine, "nl-NL"))
                    {
                        // Same fixed "nl-NL" culture as GetLocalGroupPrivilegeListFromUserId,
                        // since no request message is available.
                        List<LocalGroupPrivilegeDetail> localGroupPrivilegeDetailList = authorizationManager.GetPrivilegedlocalGroupList(userId, EntityFqdn.ContactMoment);
                        if (localGroupPrivilegeDetailList != null && localGroupPrivilegeDetailList.Any())
                        {
                            // GetRoleListByAccessType returns the main role id list and fills the
                            // partial-access list through its out parameter, so both are set
                            // together.
                            roleIdList = AuthorizationManager.GetRoleListByAccessType(localGroupPrivilegeDetailList, out partialAccessRoleIdList);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds message DTOs from the history of the task linked to a task contact moment;
        /// returns null, not an empty list, when the moment is not a task, has no task object, the
        /// task is missing, or the task has no history.
        /// </summary>
        public static List<ContactMessageDto> FetchMessages(ContactMomentDto contactMomentDto)
        {
            List<ContactMessageDto> contactMessageDtos = null;
            // Throws if contactMomentDto is null, because ContactType is read before any check.
            if (contactMomentDto.ContactType == ContactTypeOption.Task)
            {
                if (contactMomentDto.ObjectDtos != null && contactMomentDto.ObjectDtos.Any())
                {
                    // Only the first object of the task entity type is used, even if several task
                    // objects are linked.
                    ContactObjectDto contactObjectDto = contactMomentDto.ObjectDtos.FirstOrDefault(c => c.ObjectType == StringFunctions.ToString(EntityFqdn.Task));
                    if (contactObjectDto != null)
                    {
                        using (PersistenceManager pm = new PersistenceManager())
                        {
                            using (IPersistenceManager apmEngine = pm.CdrPersistenceManager())
                            {
                                // The task is queried through the CDR persistence manager, the
                                // same one used for contact moments.
                                IQuery query = apmEngine.Session.CreateQuery("SELECT t FROM Dorneno.Kcs.Tasks.Entities.Task t WHERE t.Id=:TaskId");
                                query.SetTimeout(-1);
                                query.SetParameter("TaskId", contactObjectDto.ObjectId);
                                List<Entity.Task> tasks = query.List<Entity.Task>().Distinct().ToList();
                                // Only the first task is used; the history list is read inside the
                                // using block while the session is still open.
                                if (tasks.Any() && tasks[0].TaskHistoryList != null && tasks[0].TaskHistoryList.Any())
                                {
                                    contactMessageDtos = new List<ContactMessageDto>();
                                    foreach (var taskHistory in tasks[0].TaskHistoryList)
                                    {
                                        ContactMessageDto contactMessageDto = new ContactMessageDto();
                                        contactMessageDto.Id = taskHistory.Id;
                                        contactMessageDto.Message = taskHistory.ReasonFreeText;
                                        contactMessageDto.OnDateTime = taskHistory.DateRecorded;
                                        // Only TaskReplyBy.User maps to ReplyBy.User; every other
                                        // value becomes ReplyBy.Handler.
                                        contactMessageDto.ReplyBy = taskHistory.ReplyBy == TaskReplyBy.User ? ReplyBy.User : ReplyBy.Handler;
                                        contactMessageDto.UserId = taskHistory.CreatedById;
                                        contactMessageDtos.Add(contactMessageDto);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return contactMessageDtos;
        }

        internal static bool ApplySearchFilterOption()
        {
            // True for any configured option other than All, Custom or CustomV2, meaning the fixed
            // range from GetSearchFilterDate should be applied.
            return HandlerSettings.SearchFilterOption != SearchFilterOption.All && HandlerSettings.SearchFilterOption != SearchFilterOption.CustomV2 && HandlerSettings.SearchFilterOption != SearchFilterOption.Custom;
        }
    }

    /// <summary>
    /// Extension helpers for List&lt;T&gt;.
    /// </summary>
    internal static class ListExtensions
    {
        /// <summary>
        /// Create subset from the list
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <param name="chunkSize"></param>
        /// <returns></returns>
        public static IEnumerable<List<T>> ChunkBy<T>(this List<T> source, int chunkSize)
        {
            // Chunks are produced lazily on enumeration; each is a copy made by GetRange. Example:
            // 7 items with chunkSize 3 give chunks of 3, 3 and 1, and an empty list gives none.
            for (int i = 0; i < source.Count; i += chunkSize)
                yield return source.GetRange(i, Math.Min(chunkSize, source.Count - i));
        }
    }
}
