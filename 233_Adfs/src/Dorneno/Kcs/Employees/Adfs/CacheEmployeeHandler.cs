/*
 * Runs a recurring refresh of the employee cache, driven by bus messages. Each request is first
 * checked against the startup rule. Then cached Adfs pictures are deleted, and the cached
 * employees with their departments and managers are read over OData. That list is handed to
 * EmployeeAdfsHelper to get the current employee list. When that list has entries, two things are
 * soft-deleted in the cache database: cached Adfs employees missing from it, and departments no
 * employee references. The list is then sent onward in delayed chunks, followed by a report
 * trigger, and every run ends by deferring a new request to the handler itself.
 */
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
using Newtonsoft.Json.Linq;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Employees.Adfs
{
    /// <summary>
    /// Cache employee handler
    /// </summary>
    public class CacheEmployeeHandler : IHandleMessages<CacheEmployeeRequest>
    {
        /// <summary>
        /// Injected bus used for the chunk sends, the report trigger and the self-deferral at the
        /// end of Handle; Bus exposes the same instance.
        /// </summary>
        private readonly IBus _bus;

        /// <summary>
        /// gets a reference to the bus
        /// </summary>
        public IBus Bus
        {
            get { return _bus; }
        }


        private ILog _logger;


        /// <summary>
        /// CacheEmployeeHandler constructor
        /// </summary>
        public CacheEmployeeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CacheEmployeeHandler));
        }

        /// <summary>
        /// Handle message
        /// </summary>
        /// <param name="message"></param>
        public async Task Handle(CacheEmployeeRequest message)
        {

            try
            {
                // When the check fails nothing is fetched or changed, but the request is still
                // rescheduled below.
                if (IsAllowedToCache(message))
                {
                    _logger.Debug("Started caching employees");
                    using (var employeeAdfsHelper = new EmployeeAdfsHelper())
                    {
                        // Runs before the cache read and the fetch, so pictures are cleared even
                        // when no employees come back; its own try/catch keeps a file error from
                        // stopping the run.
                        RemoveCachedEmployeesPictures();
                        // gets employees from Cache DB.
                        List<EmployeeDto> cacheEmployeeList = GetCacheEmployeesList();

                        // gets employees from Adfs.
                        List<EmployeeDto> employeeList = employeeAdfsHelper.GetEmployeeList(cacheEmployeeList);

                        // A null or empty result skips every deletion and send, so a run that gets
                        // no employees leaves the cache as it is.
                        if (employeeList != null && employeeList.Any())
                        {
                            //gets inactive employees from cache and removes from Cache Db
                            RemoveObsoleteEmployees(employeeList, cacheEmployeeList);
                            // Runs after obsolete employees are marked and before the chunks are
                            // sent; it catches its own errors, so a failed department pass still
                            // lets the employees go out.
                            DeleteNonExistenceDepartment(employeeList);
                            //Send employees messages
                            SendEmployeeResponse(employeeList);
                        }
                        else
                        {
                            _logger.Debug("Employee(s) not found !");
                        }
                    }

                    _logger.Debug("Completed caching employees");
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed so the deferral below is still reached.
                _logger.Error(ex, null);
            }

            // Schedules the next run on this endpoint's own queue after the configured delay, so
            // the handler keeps looping for as long as the endpoint runs.
            await Bus.DeferLocal(AppConfigManager.GetScheduleTime(HandlerSettings.ScheduleTime), new CacheEmployeeRequest());
        }


        /// <summary>
        /// Soft-deletes every cached department whose Id matches no employee's DepartmentId,
        /// comparing both lowercased. For example, cached department "HR01" survives if any
        /// employee has DepartmentId "hr01", while a department with no such employee is saved with
        /// IsDeleted set. Nothing changes when either list is empty.
        /// </summary>
        public void DeleteNonExistenceDepartment(List<EmployeeDto> ldapEmployeeList)
        {
            try
            {
                _logger.Debug("Employee Count" + ldapEmployeeList.Count.ToString());
                using (var webClient = new KcsWebClient())
                {

                    IList<DepartmentDto> cacheDepartmentList = null;

                    //Fetch Data from cache database
                    string cacheUrl = string.Format("{0}Departments?callback=?", ApplicationSettings.EnvironmentVariable.ODataBaseURL);
                    string cachedJsonData = webClient.DownloadString(cacheUrl);

                    if (!string.IsNullOrEmpty(cachedJsonData))
                    {
                        // Strips the callback wrapper from the response, so a body like ?([...]);
                        // becomes [...] before it is deserialized.
                        string trimmedString = cachedJsonData.TrimStart('?', '(').TrimEnd(')', ';');
                        cacheDepartmentList = Newtonsoft.Json.JsonConvert.DeserializeObject<DepartmentDto[]>(trimmedString);
                    }

                    using (var pm = new PersistenceManager())
                    {
                        using (var cachePm = pm.CachePersistenceManager())
                        {
                            if (cacheDepartmentList != null && cacheDepartmentList.Count > 0)
                            {
                                if (ldapEmployeeList != null && ldapEmployeeList.Count > 0)
                                {
                                    // gets departments that no employee belongs to anymore.
                                    IList<DepartmentDto> deletedDeptList = cacheDepartmentList
                                    .Where(e => ldapEmployeeList.Any(l => l.DepartmentId != null && l.DepartmentId.ToLower() == e.Id.ToLower()) == false)
                                    .ToList();

                                    _logger.Debug("Deleted dept list " + deletedDeptList.Count.ToString());
                                    if (deletedDeptList != null && deletedDeptList.Count > 0)
                                    {
                                        //foreach department, update IsDeleted column in Cache DB.

                                        foreach (DepartmentDto department in deletedDeptList)
                                        {
                                            _logger.Debug("Deleted dept ID" + department.Id);
                                            // Maps the DTO back to an entity so the persistence
                                            // manager can save it; only IsDeleted is changed on
                                            // top of the cached values.
                                            Department dep = Department.FromDto(department);

                                            dep.IsDeleted = true;
                                            cachePm.Save(dep);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged, not the stack, and the exception never reaches
                // Handle.
                _logger.Error("Getting exception during departmented deleted " + ex.Message);
            }

        }


        /// <summary>
        /// Checks if caching is allowed.
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        private bool IsAllowedToCache(CacheEmployeeRequest message)
        {
            // Defaults to allowing the run. It returns false only for a startup request while
            // CacheOnStartup is off and the cache already holds more than one employee. Example: a
            // startup request whose ID-only query returns 2 rows yields false, while 0 or 1 rows,
            // a non-startup request or a null message yields true.
            bool result = true;

            if (message != null && message.CalledFromStartup)
            {
                //Already Employees Exists into the Database then handler should not execute
                if (!HandlerSettings.CacheOnStartup)
                {
                    JArray cacheDtoList = null;

                    using (var webClient = new KcsWebClient())
                    {
                        string url = string.Format("{0}Employees?$select=ID&callback=?",
                            ApplicationSettings.EnvironmentVariable.ODataBaseURL);
                        _logger.Debug("Url from FetchEmployeeFromCacheDatabase " + url);
                        string cachedJsonData = webClient.DownloadString(url);
                        // Unlike the other reads, this body is trimmed without an empty check and
                        // parsed as a raw JSON array, since only the row count is used.
                        cacheDtoList = Newtonsoft.Json.JsonConvert.DeserializeObject<JArray>(cachedJsonData.TrimStart('?', '(').TrimEnd(')', ';'));
                    }

                    if ((cacheDtoList != null) && (cacheDtoList.Count > 1))
                    {
                        result = false;
                        return result;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// splits employee list into smaller chunk and rises event for each chunk.
        /// </summary>
        /// <param name="employeeList"></param>
        private void SendEmployeeResponse(List<EmployeeDto> employeeList)
        {
            if (employeeList != null && employeeList.Any())
            {
                // Each chunk becomes one CacheEmployeeResponse; the chunk size comes from
                // configuration and the splitting from the Split extension.
                List<List<EmployeeDto>> employeeListChunks = employeeList.Split(HandlerSettings.ResultPerResponse);

                int waitingTime = HandlerSettings.RequestDelayTime;

                // Chunks are sent in order. Only after all of them does a single
                // LogEmployeeDataRequest go directly to the reports trigger queue, bypassing
                // type-based routing.
                foreach (var employeeListChunk in employeeListChunks)
                {
                    var employeeResponse = new CacheEmployeeResponse()
                    {
                        Employees = employeeListChunk,
                        CacheEmployeeDataType = CacheEmployeeDataType.Adfs
                    };

                    _logger.Debug(string.Format("Sending {0} employee(s) chunk with {1} milisecond(s) delay",
                        employeeListChunk.Count, waitingTime));

                    // The delay comes before every send, the first included, and blocks the
                    // thread; for example, 3 chunks with a 500 ms delay add 1.5 seconds to the
                    // run.
                    Thread.Sleep(waitingTime);
                    // The send is waited on, so send failures surface to the caller.
                    _bus.Send(employeeResponse).GetAwaiter().GetResult();
                }  // foreach

                //Send Employee Trigger
                Bus.Advanced.Routing.Send(ComponentQueueName.REPORTS_TRIGGER_LISTENER, new LogEmployeeDataRequest()).GetAwaiter().GetResult();
            }  // if 

        }


        /// <summary>
        /// removes obsolete employees from Cache database.
        /// </summary>
        /// <param name="employeeList"></param>
        /// <param name="CacheEmployeeList"></param>
        private void RemoveObsoleteEmployees(List<EmployeeDto> employeeList, List<EmployeeDto> CacheEmployeeList)
        {
            // gets obsolete employee list.
            List<EmployeeDto> obsoleteEmployeeList = GetObsoleteEmployees(employeeList, CacheEmployeeList);

            // GetObsoleteEmployees never returns null, so logging the count here cannot hit a null
            // list.
            _logger.Debug(string.Format("Deleting {0} employees from CACHE database that are not present in Adfs",
                obsoleteEmployeeList.Count));

            //this will sync current employees that are not adfs now to CACHE TABLE
            using (var pm = new PersistenceManager())
            {
                using (var cachePm = pm.CachePersistenceManager())
                {

                    if (obsoleteEmployeeList != null && obsoleteEmployeeList.Count > 0)
                    {
                        //foreach employee, update IsDeleted column in Cache DB.
                        foreach (EmployeeDto employee in obsoleteEmployeeList)
                        {
                            // Rows are kept and flagged IsDeleted rather than removed, so the
                            // cache keeps the employee record.
                            Employee emp = Employee.FromDto(employee);

                            emp.IsDeleted = true;
                            cachePm.Save(emp);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// gets employees with their departments and managers from Cache database.
        /// </summary>
        private List<EmployeeDto> GetCacheEmployeesList()
        {
            // Starts as an empty list, so an empty download yields an empty result rather than
            // null; otherwise the deserialized array replaces it.
            IList<EmployeeDto> cacheEmployeeList = new List<EmployeeDto>();

            using (var webClient = new KcsWebClient())
            {
                //Fetch Data from cache database
                string cacheUrl = string.Format("{0}Employees?&callback=?", ApplicationSettings.EnvironmentVariable.ODataBaseURL);
                _logger.Debug("Url from FetchEmployeeFromCacheDatabase " + cacheUrl);
                string cachedJsonData = webClient.DownloadString(cacheUrl);
                if (!string.IsNullOrEmpty(cachedJsonData))
                {
                    string trimmedString = cachedJsonData.TrimStart('?', '(').TrimEnd(')', ';');
                    cacheEmployeeList = Newtonsoft.Json.JsonConvert.DeserializeObject<EmployeeDto[]>(trimmedString);
                }
                // Departments and managers are fetched only when there are employees to attach
                // them to.
                if (cacheEmployeeList != null && cacheEmployeeList.Any())
                {
                    IList<DepartmentDto> cacheDepartmentList = null;

                    //Fetch Data from cache database
                    string departmentCacheUrl = string.Format("{0}Departments?callback=?", ApplicationSettings.EnvironmentVariable.ODataBaseURL);
                    string departmentCachedJsonData = webClient.DownloadString(departmentCacheUrl);
                    if (!string.IsNullOrEmpty(departmentCachedJsonData))
                    {
                        string trimmedString = departmentCachedJsonData.TrimStart('?', '(').TrimEnd(')', ';');
                        cacheDepartmentList = Newtonsoft.Json.JsonConvert.DeserializeObject<DepartmentDto[]>(trimmedString);
                    }

                    IList<ManagerDto> cacheManagerList = null;

                    //Fetch Data from cache database
                    string managerCacheUrl = string.Format("{0}Managers?callback=?", ApplicationSettings.EnvironmentVariable.ODataBaseURL);
                    string managerCachedJsonData = webClient.DownloadString(managerCacheUrl);
                    if (!string.IsNullOrEmpty(managerCachedJsonData))
                    {
                        string trimmedString = managerCachedJsonData.TrimStart('?', '(').TrimEnd(')', ';');
                        cacheManagerList = Newtonsoft.Json.JsonConvert.DeserializeObject<ManagerDto[]>(trimmedString);
                    }

                    foreach (EmployeeDto employee in cacheEmployeeList)
                    {
                        // Lookups match Ids exactly and case-sensitively. SingleOrDefault throws
                        // if two cached departments or managers share an Id, which ends the run
                        // through Handle's catch.
                        if (!string.IsNullOrEmpty(employee.DepartmentId))
                            employee.Department = cacheDepartmentList.SingleOrDefault(d => d.Id == employee.DepartmentId);
                        if (!string.IsNullOrEmpty(employee.ManagerId))
                            employee.Manager = cacheManagerList.SingleOrDefault(d => d.Id == employee.ManagerId);
                        // Every cached employee is flagged Partial before the list is returned for
                        // Handle to pass to EmployeeAdfsHelper.
                        employee.Partial = true;
                    }
                }
            }
            // Copies into a List, since the deserializer yields an array.
            return cacheEmployeeList.ToList();

        }

        /// <summary>
        /// gets cached Adfs employees that are not present in AD anymore.
        /// </summary>
        /// <param name="employeeList"></param>
        /// <param name="cacheEmployeeList"></param>
        private List<EmployeeDto> GetObsoleteEmployees(List<EmployeeDto> employeeList, List<EmployeeDto> cacheEmployeeList)
        {
            // A cached employee counts as obsolete only if it has an Id, its ObjectSource equals
            // the Adfs namespace ignoring case, and no current employee has the same Id, compared
            // case-sensitively. For example, cached Adfs Id "42" missing from the current list is
            // returned, while a cached employee from any other source never is. Either list empty
            // gives an empty result.
            List<EmployeeDto> obsoleteEmployeeList = new List<EmployeeDto>();

            if (cacheEmployeeList != null && cacheEmployeeList.Count > 0)
            {
                if (employeeList != null && employeeList.Count > 0)
                {
                    foreach (EmployeeDto cacheEmployee in cacheEmployeeList)
                    {
                        // requirement.
                        // should not disable employee from Cache Database when the employee is coming from BzTalk or Direct DB or For any reason when the object is not Exchagne
                        if (cacheEmployee != null
                            && !String.IsNullOrEmpty(cacheEmployee.Id)
                            && String.Compare(cacheEmployee.ObjectSource, "Dorneno.Kcs.Employees.Adfs", StringComparison.OrdinalIgnoreCase) == 0
                            && employeeList.FirstOrDefault(m => m.Id == cacheEmployee.Id) == null
                            )
                        {
                            obsoleteEmployeeList.Add(cacheEmployee);
                        }
                    } // foreach
                } // if
            } // if

            return obsoleteEmployeeList;
        }

        /// <summary>
        /// deletes the cached pictures of Adfs employees.
        /// </summary>
        private void RemoveCachedEmployeesPictures()
        {
            try
            {
                string path = ApplicationSettings.EnvironmentVariable.EmployeePictureCachePath;

                // A missing or unset picture path skips deletion without logging.
                if (!string.IsNullOrEmpty(path) && Directory.Exists(path))
                {
                    // Only files matching *_AAD.*, such as 42_AAD.jpg, are removed; other pictures
                    // in the folder stay.
                    foreach (string filepath in Directory.GetFiles(path, "*_AAD.*"))
                    {
                        File.Delete(filepath);
                    }
                }

            }
            catch (Exception ex)
            {
                // A failing delete stops the loop and leaves later files for the next run, but
                // does not end the caching run.
                _logger.Error(ex);
            }
        }
    }
}
