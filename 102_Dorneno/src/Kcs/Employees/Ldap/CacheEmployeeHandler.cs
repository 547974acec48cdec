/*
 * Builds the employee cache from LDAP on a repeating schedule: it reads every user entry under the
 * configured query roots, compares the result with the employees and departments the OData cache
 * service returns, and sends the LDAP employees onward in batches. Handle first asks
 * IsAllowedToCache, then deletes LDAP picture files, builds the LDAP list with CacheAllEmployees
 * and passes it to FetchEmployeesFromCache, which returns cached LDAP-sourced employees that LDAP
 * no longer holds. Those employees, and any cached department that no LDAP employee references,
 * are saved with IsDeleted set through the cache persistence manager. All settings are read from
 * HandlerSettings. Handle ends by deferring a new request to its own queue, so the cycle repeats
 * even after a failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Employees.Entities;
using Dorneno.Kcs.Employees.Messages;
using Dorneno.Kcs.Reports.Messages;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rebus.Bus;
using Rebus.Handlers;
using DepartmentDto = Dorneno.Kcs.Employees.Dtos.DepartmentDto;
using EmployeeDto = Dorneno.Kcs.Employees.Dtos.EmployeeDto;

namespace Dorneno.Kcs.Employees.Ldap
{
    using System.DirectoryServices.Protocols;
    using Dorneno.Kcs.Core.Exceptions;

    /// <summary>
    /// Rebus handler whose bus is used to send the batched responses, to trigger the report log and
    /// to reschedule itself.
    /// </summary>
    public class CacheEmployeeHandler : IHandleMessages<CacheEmployeeRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;
        public IBus Bus { get { return _bus; } }

        public CacheEmployeeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CacheEmployeeHandler));
        }

        /// <summary>
        /// Every exception raised by the caching steps is logged and swallowed here, so control
        /// always reaches the deferral at the end and the schedule keeps running after a failed
        /// pass.
        /// </summary>
        public async Task Handle(CacheEmployeeRequest message)
        {
            try
            {
                _logger.Debug("Received CacheEmployeeRequest message");
                if (IsAllowedToCache(message))
                {
                    // Runs on every pass that is allowed to cache, not only at startup, and before
                    // LDAP is read.
                    RemoveCachedEmployeesPictures();
                    List<EmployeeDto> ldapEmployeeList = CacheAllEmployees();
                    // Must run after CacheAllEmployees: it needs the LDAP list and sets IsDeleted
                    // to false on the LDAP items it matches, before those items are sent.
                    List<EmployeeDto> employeeCacheList = FetchEmployeesFromCache(ldapEmployeeList);

                    // Logic to delete employee records from cache database that are not present in Ldap
                    if (employeeCacheList != null && employeeCacheList.Count > 0)
                    {
                        _logger.Debug("Delete employee records from CACHE database that are not present in Ldap " + employeeCacheList.Count);
                        // The cache list holds only employees already chosen for deletion, so
                        // every item in it is saved as deleted.
                        DeleteNonExistenceEmployee(employeeCacheList);
                    }

                    // Logic to delete department records from cache database that are not present in Ldap
                    if (ldapEmployeeList != null && ldapEmployeeList.Count > 0)
                    {
                        _logger.Debug("Delete department records from CACHE database that are not present in Ldap ");
                        // Department cleanup is driven by the LDAP list, not the cache list,
                        // because a department survives only if some current LDAP employee points
                        // to it.
                        DeleteNonExistenceDepartment(ldapEmployeeList);
                    }

                    // Responses go out only after both cleanups have been saved.
                    await SendEmployeeResponse(ldapEmployeeList);
                    _logger.Debug("CacheEmployeeResponse(s) sent to coordinator");
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            // Queued even when caching was skipped or threw; the delay comes from the ScheduleTime
            // setting.
            await Bus.DeferLocal(AppConfigManager.GetScheduleTime(HandlerSettings.ScheduleTime), new CacheEmployeeRequest(), null);
        }

        /// <summary>
        /// Returns true except on a startup call where CACHEEMPLOYEEONSTARTUP exists and parses as
        /// false; then it asks the OData service for employee IDs and allows caching only if the
        /// cache is near empty. Example: startup call, flag "false", service returns 5 IDs, so it
        /// returns false and the pass is skipped. Boolean.Parse throws on a value other than true
        /// or false, and Handle's catch logs that.
        /// </summary>
        private bool IsAllowedToCache(CacheEmployeeRequest message)
        {
            // Skip on startup cache when there are already employees in cached database
            // Unless the buffer flaged has been set
            if (message != null && message.CalledFromStartup)
            {
                if (HandlerSettings.AppSettings.Keys.Contains("CACHEEMPLOYEEONSTARTUP"))
                {
                    if (!Boolean.Parse(HandlerSettings.AppSettings["CACHEEMPLOYEEONSTARTUP"]))
                    {
                        JArray jarray = null;
                        using (var webClient = new KcsWebClient())
                        {
                            string url = string.Format("{0}Employees?$select=ID&callback=?", Dorneno.Kcs.Configuration.ApplicationSettings.EnvironmentVariable.ODataBaseURL);
                            _logger.Debug($"Url from FetchEmployeeFromCacheDatabase {url}");
                            string response = webClient.DownloadString(url);
                            // The callback=? query makes the service wrap the JSON in a callback
                            // form; trimming leading '?' and '(' and trailing ')' and ';' leaves
                            // the bare array for deserialization.
                            jarray = JsonConvert.DeserializeObject<JArray>(response.TrimStart('?', '(').TrimEnd(')', ';'));
                        }
                        // A null result or a count of zero or one is treated as an empty cache
                        // that should be filled.
                        return jarray == null || jarray.Count <= 1;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Splits the list into batches of ResultPerResponse and waits the request delay before
        /// each full batch; the last partial batch is sent without a delay. Example: 250 employees
        /// with ResultPerResponse 100 give two delayed sends of 100 and one send of 50. If
        /// ResultPerResponse is zero or less, no batch ever fills and all employees go in the final
        /// send. Nothing is sent, not even the report request, when the list is null or empty.
        /// </summary>
        private async Task SendEmployeeResponse(List<EmployeeDto> employeeList)
        {
            List<EmployeeDto> employeeTempList = new List<EmployeeDto>();
            if (employeeList != null && employeeList.Count > 0)
            {
                foreach (var emp in employeeList)
                {
                    employeeTempList.Add(emp);
                    if (employeeTempList.Count == HandlerSettings.ResultPerResponse)
                    {
                        // Thread.Sleep blocks the handler's thread for the given number of
                        // milliseconds before the send.
                        Thread.Sleep(GetRequestDelayTime());
                        await SendResponse(employeeTempList);
                        // The same list instance is reused for the next batch after the send has
                        // been awaited.
                        employeeTempList.Clear();
                    }
                }

                if (employeeTempList.Count > 0)
                {
                    await SendResponse(employeeTempList);
                }

                // Startup report log
                await Bus.Advanced.Routing.Send(ComponentQueueName.REPORTS_TRIGGER_LISTENER, new LogEmployeeDataRequest());
            }
        }

        /// <summary>
        /// Returns RequestDelayTime when its string form is not empty, and 0 otherwise or when
        /// reading the setting throws; the exception is logged and not rethrown.
        /// </summary>
        private int GetRequestDelayTime()
        {
            int requestDelay = 0;
            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(HandlerSettings.RequestDelayTime)))
                {
                    requestDelay = HandlerSettings.RequestDelayTime;
                }
            }
            catch (Exception)
            {
                _logger.Error("RequestDelayTime is not valid");
            }

            return requestDelay;
        }

        /// <summary>
        /// Logic to delete employee records from cache database that are not present in Ldap
        /// </summary>
        /// <param name="deleteEmployeeList"></param>
        private void DeleteNonExistenceEmployee(List<EmployeeDto> deleteEmployeeList)
        {
            // Records are soft-deleted: each DTO becomes an Employee entity with IsDeleted set and
            // is saved back, so the row stays in the cache. Both the PersistenceManager and its
            // cache persistence manager are disposed when the loop ends.
            using (var db = new PersistenceManager())
            {
                using (IPersistenceManager persistenceManager = db.CachePersistenceManager())
                {
                    if (deleteEmployeeList != null && deleteEmployeeList.Count > 0)
                    {
                        foreach (var item in deleteEmployeeList)
                        {
                            var emp = Employee.FromDto(item);
                            emp.IsDeleted = true;
                            persistenceManager.Save(emp);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Logic to delete department records from cache database that are not present in Ldap
        /// </summary>
        /// <param name="ldapEmployeeList"></param>
        public void DeleteNonExistenceDepartment(List<EmployeeDto> ldapEmployeeList)
        {
            // Any failure while downloading or saving departments is logged with its message only
            // and swallowed, so Handle still sends the employee responses.
            try
            {
                _logger.Debug("Employee Count" + ldapEmployeeList.Count);
                using (var webClient = new KcsWebClient())
                {
                    IList<DepartmentDto> departmentList = null;
                    var departmentUrl = string.Format("{0}Departments?callback=?", Dorneno.Kcs.Configuration.ApplicationSettings.EnvironmentVariable.ODataBaseURL);
                    var departmentResponse = webClient.DownloadString(departmentUrl);
                    if (!string.IsNullOrEmpty(departmentResponse))
                    {
                        departmentList = JsonConvert.DeserializeObject<DepartmentDto[]>(departmentResponse.TrimStart('?', '(').TrimEnd(')', ';'));
                    }

                    using (var db = new PersistenceManager())
                    {
                        using (IPersistenceManager persistenceManager = db.CachePersistenceManager())
                        {
                            // Nothing is deleted when the service returns no departments or the
                            // LDAP list is empty, so an empty LDAP read never marks every
                            // department deleted.
                            if (departmentList != null && departmentList.Count > 0 && ldapEmployeeList != null && ldapEmployeeList.Count > 0)
                            {
                                // A department is kept if any LDAP employee's DepartmentId equals
                                // its Id, ignoring case. Example: cached departments "HR" and
                                // "IT", LDAP employees reference only "hr", so only "IT" lands in
                                // the deleted list. Each department scans the whole employee list.
                                var deletedDeptList = departmentList.Where(e => !ldapEmployeeList.Any(l => string.Equals(l.DepartmentId, e.Id, StringComparison.OrdinalIgnoreCase))).ToList<DepartmentDto>();
                                _logger.Debug("Deleted dept list " + deletedDeptList.Count);
                                if (deletedDeptList != null && deletedDeptList.Count > 0)
                                {
                                    foreach (var item in deletedDeptList)
                                    {
                                        _logger.Debug("Deleted dept ID" + item.Id);
                                        var dept = Department.FromDto(item);
                                        dept.IsDeleted = true;
                                        persistenceManager.Save(dept);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error("Getting exception during departmented deleted " + ex.Message);
            }
        }

        /// <summary>
        /// Downloads all cached employees and, only if there are any, the departments and managers,
        /// attaching each one by exact Id. It returns the cached employees whose ObjectSource is
        /// this LDAP handler and whose Id is absent from the LDAP list. It also changes the LDAP
        /// list's items by clearing IsDeleted on those it matches. With an empty LDAP list the
        /// result is empty, so an empty LDAP read deletes no cached employee.
        /// </summary>
        private List<EmployeeDto> FetchEmployeesFromCache(List<EmployeeDto> ldapEmployeeList)
        {
            List<EmployeeDto> deleteEmployeeList = new List<EmployeeDto>();
            IList<EmployeeDto> employeeList = null;
            using (var webClient = new KcsWebClient())
            {
                var url = string.Format("{0}Employees?&callback=?", Dorneno.Kcs.Configuration.ApplicationSettings.EnvironmentVariable.ODataBaseURL);
                _logger.Debug($"Url from FetchEmployeeFromCacheDatabase {url}");

                var empResponse = webClient.DownloadString(url);
                if (!string.IsNullOrEmpty(empResponse))
                {
                    employeeList = JsonConvert.DeserializeObject<EmployeeDto[]>(empResponse.TrimStart('?', '(').TrimEnd(')', ';'));
                }

                if (employeeList != null && employeeList.Any())
                {
                    IList<DepartmentDto> deptList = null;
                    var departmentUrl = string.Format("{0}Departments?callback=?", Dorneno.Kcs.Configuration.ApplicationSettings.EnvironmentVariable.ODataBaseURL);
                    var deptResponse = webClient.DownloadString(departmentUrl);
                    if (!string.IsNullOrEmpty(deptResponse))
                    {
                        deptList = JsonConvert.DeserializeObject<DepartmentDto[]>(deptResponse.TrimStart('?', '(').TrimEnd(')', ';'));
                    }

                    IList<ManagerDto> managerList = null;
                    var managerUrl = string.Format("{0}Managers?callback=?", Dorneno.Kcs.Configuration.ApplicationSettings.EnvironmentVariable.ODataBaseURL);
                    var managerResponse = webClient.DownloadString(managerUrl);
                    if (!string.IsNullOrEmpty(managerResponse))
                    {
                        managerList = JsonConvert.DeserializeObject<ManagerDto[]>(managerResponse.TrimStart('?', '(').TrimEnd(')', ';'));
                    }

                    foreach (var employee in employeeList)
                    {
                        // If employee DepartmentId is not empty then populate corresponsind department
                        if (!string.IsNullOrEmpty(employee.DepartmentId))
                        {
                            // SingleOrDefault gives null when no department has the Id and throws
                            // when two departments share it.
                            var department = deptList.SingleOrDefault(d => d.Id == employee.DepartmentId);
                            employee.Department = department;
                        }

                        // If employee ManagerId is not empty then populate corresponsind manager
                        if (!string.IsNullOrEmpty(employee.ManagerId))
                        {
                            var manager = managerList.SingleOrDefault(d => d.Id == employee.ManagerId);
                            employee.Manager = manager;
                        }

                        // Set on every cached employee read here, including those returned for
                        // deletion.
                        employee.Partial = true;

                        // Get the employees not present in LDAP (Backlogs - 85876)
                        if (ldapEmployeeList != null && ldapEmployeeList.Count > 0)
                        {
                            // Only employees created from LDAP, where ObjectSource equals this
                            // namespace name ignoring case, can be deleted; employees from any
                            // other source are never returned.
                            if (String.Compare(employee.ObjectSource, "Dorneno.Kcs.Employees.Ldap", StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                // Matched by exact, case-sensitive Id, unlike the case-insensitive
                                // department match in DeleteNonExistenceDepartment.
                                var item = ldapEmployeeList.FirstOrDefault(m => m.Id == employee.Id);
                                if (item == null)
                                {
                                    deleteEmployeeList.Add(employee);
                                }
                                else
                                {
                                    // This is the LDAP DTO that SendEmployeeResponse later sends,
                                    // so the still-present employee goes out marked as not
                                    // deleted.
                                    item.IsDeleted = false;
                                }
                            }
                        }
                    }
                }
            }

            return deleteEmployeeList;
        }

        /// <summary>
        /// Wraps one batch in a CacheEmployeeResponse with data type None and sends it through
        /// AldevikBus.Send on this handler's bus.
        /// </summary>
        private async Task SendResponse(List<EmployeeDto> employeeList)
        {
            await AldevikBus.Send(Bus, new CacheEmployeeResponse { Employees = employeeList, CacheEmployeeDataType = CacheEmployeeDataType.None });
        }

        /// <summary>
        /// If cache employee pictures folder is empty at start-up time then remove all LDAP related src old pictures.
        /// </summary>
        private void RemoveCachedEmployeesPictures()
        {
            try
            {
                string picturesCachePath = Dorneno.Kcs.Configuration.ApplicationSettings.EnvironmentVariable.EmployeePictureCachePath;
                if (!string.IsNullOrEmpty(picturesCachePath) && System.IO.Directory.Exists(picturesCachePath))
                {
                    // Only files whose names contain "_LDAP." are deleted, and other pictures in
                    // the folder stay. A failed delete ends the loop, and the catch logs it.
                    foreach (string filePath in System.IO.Directory.GetFiles(picturesCachePath, "*_LDAP.*"))
                    {
                        System.IO.File.Delete(filePath);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Requires LDAPQUERYROOT and LDAPSERVERNAME and throws a BusinessException when either is
        /// missing or empty. It binds with LDAPLOGINNAME and LDAPLOGINPASSWORD only when both are
        /// set, and otherwise uses a connection to the server alone. Each root from GetRootList is
        /// searched page by page, and the entries are turned into EmployeeDto objects with NNP,
        /// notification and manager data filled in.
        /// </summary>
        private List<EmployeeDto> CacheAllEmployees()
        {
            List<EmployeeDto> employeeList = new List<EmployeeDto>();

            if (!HandlerSettings.AppSettings.Keys.Contains("LDAPQUERYROOT") || string.IsNullOrEmpty(HandlerSettings.AppSettings["LDAPQUERYROOT"])
                || !HandlerSettings.AppSettings.Keys.Contains("LDAPSERVERNAME") || string.IsNullOrEmpty(HandlerSettings.AppSettings["LDAPSERVERNAME"]))
            {
                // Raised before any connection is opened; Handle's catch logs it and still
                // reschedules.
                throw new BusinessException("CE15039", new Exception());
            }

            string serverName = HandlerSettings.AppSettings["LDAPSERVERNAME"];
            if (serverName.StartsWith("ldap://", true, System.Globalization.CultureInfo.InvariantCulture))
            {
                serverName = serverName.Substring(7);
            }

            _logger.Debug(string.Format("Server name - [{0}]", serverName));

            // Use default caching LDAP query if not configured
            string queryFilter = HandlerSettings.AppSettings.Keys.Contains("LDAPCACHEALLQUERY") ?
                                    HandlerSettings.AppSettings["LDAPCACHEALLQUERY"] : "(&(objectClass=user)(cn=*))";

            List<string> queryRootList = GetRootList();
            // Initialize LDAP connection
            using (LdapConnection connection = (HandlerSettings.AppSettings.Keys.Contains("LDAPLOGINNAME") && !string.IsNullOrEmpty(HandlerSettings.AppSettings["LDAPLOGINNAME"])
                                                    && HandlerSettings.AppSettings.Keys.Contains("LDAPLOGINPASSWORD") && !string.IsNullOrEmpty(HandlerSettings.AppSettings["LDAPLOGINPASSWORD"]))
                                                ? new LdapConnection(new LdapDirectoryIdentifier(serverName), new NetworkCredential(HandlerSettings.AppSettings["LDAPLOGINNAME"], HandlerSettings.AppSettings["LDAPLOGINPASSWORD"]))
                                                : new LdapConnection(serverName))
            {
                // Version 3 is set for the paged-results control used below, which is an LDAPv3
                // feature.
                connection.SessionOptions.ProtocolVersion = 3;
                // Values below 10 are cast straight to the AuthType enum, and 10 or more keep the
                // connection's default authentication.
                if (HandlerSettings.AuthenticationMode < 10)
                {
                    connection.AuthType = (AuthType)HandlerSettings.AuthenticationMode;
                    _logger.Debug(string.Format("Set authentication type - [{0}]", connection.AuthType.ToString()));
                }

                // One paging control is shared by all roots. Each root's loop ends only when the
                // cookie is empty, so the next root starts again at its first page.
                PageResultRequestControl pageRequestControl = new PageResultRequestControl(HandlerSettings.PagingSize);
                using (var helper = new EmployeeLdapHelper())
                {
                    foreach (var queryRoot in queryRootList)
                    {
                        _logger.DebugFormat("QueryRoot - [{0}]", queryRoot);
                        SearchRequest request = new SearchRequest(queryRoot, queryFilter, HandlerSettings.SearchScope, null);
                        request.Controls.Add(pageRequestControl);
                        List<SearchResultEntry> entryList = new List<SearchResultEntry>();
                        // Holds, per root, each entry's ID mapped to its LDAPUSERIDENTIFIER value,
                        // so manager names can be resolved after all pages of that root are read.
                        var tempEmployeeDict = new Dictionary<string, string>();
                        do
                        {
                            // Get paged results from Ldap
                            _logger.Debug("Sending request to LDAP");
                            // Each call is synchronous and returns one page of at most PagingSize
                            // entries.
                            SearchResponse response = (SearchResponse)connection.SendRequest(request);
                            _logger.Debug("Received response from LDAP");
                            foreach (DirectoryControl control in response.Controls)
                            {
                                if (control is PageResultResponseControl)
                                {
                                    // Copying the server's cookie into the request makes the next
                                    // SendRequest fetch the following page, and an empty cookie
                                    // marks the last page.
                                    pageRequestControl.Cookie = ((PageResultResponseControl)control).Cookie;
                                    break;
                                }
                            }

                            _logger.Debug(string.Format("Entries found from LDAP - [{0}]", response.Entries.Count));
                            foreach (SearchResultEntry entry in response.Entries)
                            {
                                entryList.Add(entry);
                                try
                                {
                                    // Dictionary.Add throws on a duplicate ID or a null key. The
                                    // entry is logged and stays in entryList, so it still becomes
                                    // an employee but cannot be found as a manager.
                                    tempEmployeeDict.Add(helper.GetId(entry), helper.GetLdapObjectProperty("LDAPUSERIDENTIFIER", entry));
                                }
                                catch (Exception ex)
                                {
                                    _logger.Error(ex);
                                }
                            }
                        }
                        while (pageRequestControl.Cookie.Length != 0);

                        // Employees are built only after every page of this root is read, so a
                        // manager on any page of the same root can be found, but not one under
                        // another root.
                        foreach (SearchResultEntry entry in entryList)
                        {
                            EmployeeDto emp = helper.GetEmployeeFrom(entry);
                            if (emp != null)
                            {
                                // The root counts as NNP only when it equals the root part of
                                // an LDAPNNPQUERYROOT entry.
                                emp.IsNNP = !string.IsNullOrEmpty(HandlerSettings.AppSettings["LDAPNNPQUERYROOT"])
                                    && HandlerSettings.AppSettings["LDAPNNPQUERYROOT"].Split(';').Any(r => string.Equals(r.Split('|')[0], queryRoot, StringComparison.Ordinal));
                                // NNP employees take their notification flag from the root's
                                // configuration, and all other employees always get notifications.
                                if (emp.IsNNP)
                                {
                                    emp.EnabledNotification = IsEnabledNotification(queryRoot);
                                }
                                else
                                {
                                    emp.EnabledNotification = true;
                                }

                                if (!string.IsNullOrEmpty(emp.ManagerId))
                                {
                                    // Compares each identifier with spaces and commas removed to
                                    // ManagerId, ignoring case. Example: identifier "A B, C"
                                    // becomes "ABC" and matches ManagerId "abc".
                                    var managerPair = tempEmployeeDict.FirstOrDefault(x => string.Compare(x.Value.Replace(" ", "").Replace(",", ""), emp.ManagerId, StringComparison.OrdinalIgnoreCase) == 0);
                                    // With no match, FirstOrDefault on the dictionary returns a
                                    // default pair with a null key, which this check rejects;
                                    // ManagerId then keeps its raw LDAP value.
                                    if (!string.IsNullOrEmpty(managerPair.Key) && !string.IsNullOrEmpty(managerPair.Value))
                                    {
                                        emp.Manager = new ManagerDto { Id = managerPair.Key, Name = managerPair.Value };
                                        // The raw LDAP manager reference is replaced by the
                                        // manager's entry ID, so it can be matched against
                                        // employee IDs.
                                        emp.ManagerId = emp.Manager != null ? emp.Manager.Id : string.Empty;
                                    }
                                }

                                _logger.Debug(string.Format("Id:{0}, Firstname:{1}, Surname:{2}", emp.Id, emp.FirstName, emp.Surname));
                                employeeList.Add(emp);
                            }
                        }
                    }
                }
            }

            return employeeList;
        }

        /// <summary>
        /// Reads LDAPNNPQUERYROOT as ';'-separated "root|flag" items and uses the first item whose
        /// root equals queryRoot, ignoring case. It returns true only if that item has exactly two
        /// parts and the flag is "1". Example: "ou=A|1;ou=B" gives true for ou=A and false for
        /// ou=B. The IsNNP test in CacheAllEmployees compares roots case-sensitively.
        /// </summary>
        private bool IsEnabledNotification(string queryRoot)
        {
            bool isEnabled = false;
            if (!string.IsNullOrEmpty(queryRoot))
            {
                var rootItems = HandlerSettings.AppSettings["LDAPNNPQUERYROOT"].Split(';').ToList<string>();
                foreach (var item in rootItems)
                {
                    var rootInfo = item.Split('|');
                    if (String.Compare(rootInfo[0], queryRoot, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        if (rootInfo.Length == 2 && rootInfo[1] == "1")
                        {
                            isEnabled = true;
                        }

                        break;
                    }
                }
            }

            return isEnabled;
        }

        /// <summary>
        /// Joins the ';'-separated LDAPQUERYROOT values with the root part of each LDAPNNPQUERYROOT
        /// item and drops exact duplicates. Example: "ou=A;ou=B" plus "ou=B|1;ou=C" gives ou=A,
        /// ou=B, ou=C, so an NNP root that also appears in LDAPQUERYROOT is searched once.
        /// </summary>
        private List<string> GetRootList()
        {
            List<string> queryRootList = HandlerSettings.AppSettings["LDAPQUERYROOT"].Split(';').ToList<string>();
            if (!string.IsNullOrEmpty(HandlerSettings.AppSettings["LDAPNNPQUERYROOT"]))
            {
                var queryNNPRootList = HandlerSettings.AppSettings["LDAPNNPQUERYROOT"].Split(';').ToList<string>();
                foreach (var item in queryNNPRootList)
                {
                    queryRootList.Add(item.Split('|')[0]);
                }
            }

            return queryRootList.Distinct().ToList();
        }
    }
}
