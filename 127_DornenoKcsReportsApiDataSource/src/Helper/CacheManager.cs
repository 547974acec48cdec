/*
 * Keeps one process-wide, in-memory copy of employees, departments, locations, native local groups
 * with their member ids, task mailboxes and user roles, loaded through the report, native and
 * cache persistence sessions. Each property getter loads its data on first use, or again after
 * ClearCache, by checking whether the backing collection is empty, so a source that returns no
 * rows is queried again on every read. InitCache loads local groups first so each employee can be
 * tagged with its groups, then derives departments, reads locations from configuration and reloads
 * mailboxes. An hourly timer empties everything when a tick lands between 18:00 and 18:59 local
 * time. Loads swallow all exceptions, keeping earlier values for anything not yet replaced.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Entities;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Reports.ApiDataSource.Models.GlobalConsts;
using Dorneno.Kcs.Reports.Dtos.ReportApi;
using Dorneno.Kcs.Reports.Entities;
using Dorneno.Kcs.Users.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;

namespace Dorneno.Kcs.Reports.ApiDataSource.Helper
{
    internal class CacheManager
    {
        /// <summary>
        /// Lazy with its default mode runs the private constructor only once, on the first read of
        /// Instance, and that first read also starts the timer.
        /// </summary>
        private static readonly Lazy<CacheManager> _instance = new Lazy<CacheManager>(() => new CacheManager());
        /// <summary>
        /// Held for the life of the singleton and never stopped in this class, so the hourly check
        /// runs as long as the process does.
        /// </summary>
        private readonly Timer _nightlyTimer;
        public static CacheManager Instance => _instance.Value;

        /// <summary>
        /// Each collection starts empty, and emptiness is the only signal the getters use to decide
        /// that a load is needed; ClearCache restores these same empty values.
        /// </summary>
        private IEnumerable<ApiEmployeeDto> cachedEmployeeList = Enumerable.Empty<ApiEmployeeDto>();
        private IEnumerable<ApiDepartmentDto> cachedDepartmentList = Enumerable.Empty<ApiDepartmentDto>();
        private List<ApiLocalGroupDto> cachedLocalgroupList = new List<ApiLocalGroupDto>();
        private IList<string> cachedLocationList = new List<string>();
        private IList<ApiTaskMailboxDto> cachedTaskmailboxList = new List<ApiTaskMailboxDto>();
        private IEnumerable<ApiRoleDto> cachedUserRoles = Enumerable.Empty<ApiRoleDto>();
        /// <summary>
        /// Maps a native local group id to the user ids that belong to it, directly or through a
        /// nested user group; a group with no members still has an entry with an empty list.
        /// </summary>
        private Dictionary<string, List<string>> localgroupWithEmployeeIds = new Dictionary<string, List<string>>();

        #region constructors

        private CacheManager()
        {
            // Fires every hour with AutoReset, and the handler decides whether the current hour is
            // the one in which to clear.
            _nightlyTimer = new Timer(TimeSpan.FromHours(1).TotalMilliseconds);
            _nightlyTimer.Elapsed += NightlyTimer_Elapsed;
            _nightlyTimer.AutoReset = true;
            _nightlyTimer.Start();
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Clears the cache and starts caching again
        /// </summary>
        public void ClearCache()
        {
            // Only swaps in empty collections and reloads nothing; the next getter read sees the
            // empty value and triggers the load.
            cachedEmployeeList = Enumerable.Empty<ApiEmployeeDto>();
            cachedDepartmentList = Enumerable.Empty<ApiDepartmentDto>();
            cachedLocalgroupList = new List<ApiLocalGroupDto>();
            cachedLocationList = new List<string>();
            cachedTaskmailboxList = new List<ApiTaskMailboxDto>();
            cachedUserRoles = Enumerable.Empty<ApiRoleDto>();
            localgroupWithEmployeeIds = new Dictionary<string, List<string>>();
        }

        /// <summary>
        /// Initializes cached employee list
        /// </summary>
        public IEnumerable<ApiEmployeeDto> CachedEmployeeList
        {
            get
            {
                // An empty cache triggers the full InitCache, which also refreshes departments,
                // locations, local groups and mailboxes.
                if (cachedEmployeeList.Count() == 0)
                {
                    InitCache();
                }
                return cachedEmployeeList;
            }
        }

        /// <summary>
        /// Initializes cached department list
        /// </summary>
        public IEnumerable<ApiDepartmentDto> CachedDepartmentList
        {
            get
            {
                // Also reloads when employees are empty, because departments are derived from the
                // employee list and must stay in step with it.
                if (cachedDepartmentList.Count() == 0 || cachedEmployeeList.Count() == 0)
                {
                    InitCache();
                }
                return cachedDepartmentList;
            }
        }

        /// <summary>
        /// Initializes cached local group list
        /// </summary>
        public IEnumerable<ApiLocalGroupDto> CachedLocalgroupList
        {
            get
            {
                // Reloads only the local group data, so employees already cached keep the
                // LocalGroups they were given during their own load.
                if (cachedLocalgroupList.Count() == 0)
                {
                    InitLocalGroupCache();
                }
                return cachedLocalgroupList;
            }
        }

        /// <summary>
        /// Initializes cached location list
        /// </summary>
        public IList<string> CachedLocationList
        {
            get
            {
                // Locations come from configuration, not from employees, but only InitCache loads
                // them, so an empty employee list forces the reload too.
                if (cachedLocationList.Count() == 0 || cachedEmployeeList.Count() == 0)
                {
                    InitCache();
                }
                return cachedLocationList;
            }
        }

        /// <summary>
        /// Initializes cached Taskmailbox list
        /// </summary>
        public IList<ApiTaskMailboxDto> CachedTaskmailboxList
        {
            get
            {
                // An empty mailbox table leaves this list empty, so each read queries again.
                if (cachedTaskmailboxList.Count() == 0)
                {
                    InitTaskMailboxCache();
                }
                return cachedTaskmailboxList;
            }
        }

        /// <summary>
        /// Initializes cached user roles
        /// </summary>
        public IEnumerable<ApiRoleDto> CachedUserRoles
        {
            get
            {
                if (cachedUserRoles.Count() == 0)
                {
                    InitUserRoleCache();
                }
                return cachedUserRoles;
            }
        }

        /// <summary>
        /// Initializes cached localgroup with employees
        /// </summary>
        public Dictionary<string, List<string>> LocalgroupWithEmployeeIds
        {
            get
            {
                // Empty only when no native group exists or the last load failed, because every
                // group that is found gets an entry.
                if (localgroupWithEmployeeIds.Count() == 0)
                {
                    InitLocalGroupCache();
                }
                return localgroupWithEmployeeIds;
            }
        }


        /// <summary>
        /// Initializes cache
        /// </summary>
        /// <param name="location">Location to filter cached employee list on</param>
        public void InitCache(string location = null)
        {
            try
            {
                // Runs first so that localgroupWithEmployeeIds is current when each employee is
                // tagged with its groups below.
                InitLocalGroupCache();

                var localEmployeeList = new List<ApiEmployeeDto>();
                using (var persistenceManager = new PersistenceManager())
                using (var rp = persistenceManager.ReportPersistenceManager())
                {
                    var query = rp.Session.CreateQuery("select e from Dorneno.Kcs.Reports.Entities.Employee e");
                    query.SetTimeout(-1);
                    var employees = query.GetList<Employee>();
                    if (employees != null && employees.Count > 0)
                    {
                        var grammar = GetGrammar();
                        // Read once before the loop; when no groups are loaded, employees are
                        // added without touching LocalGroups.
                        var localGroupExists = localgroupWithEmployeeIds.Any();
                        foreach (var employee in employees)
                        {
                            var apiemployee = ToApiEmployeeDto(employee);
                            // && binds tighter than ||: with no location every employee is kept,
                            // otherwise only those whose Location matches ignoring case. For
                            // example, location "north" keeps an employee with Location "NORTH"
                            // and drops one with no Location.
                            if (string.IsNullOrEmpty(location) || !string.IsNullOrEmpty(employee.Location) && employee.Location.ToLowerInvariant() == location.ToLowerInvariant())
                            {
                                if (localGroupExists)
                                {
                                    SetLocalGroup(apiemployee);
                                }
                                // Stores the full name built from the configured pattern under the
                                // key FullName.
                                apiemployee.SetStringRepresentationValue(grammar, "FullName");
                                localEmployeeList.Add(apiemployee);
                            }
                        }
                        // Replaces the shared list, so a call with a location leaves only that
                        // location's employees cached for all later readers, including
                        // GetEmployeeById. This is reached only when the query returned rows;
                        // otherwise the old lists stay.
                        cachedEmployeeList = localEmployeeList;
                        // Keeps one department per Id, taking the first one seen: two employees in
                        // department D1 with different names yield the first one's name. Employees
                        // without a department id are left out, even though ToApiEmployeeDto still
                        // gives them a Department object.
                        cachedDepartmentList = (from e in cachedEmployeeList
                                                where e.Department != null && !string.IsNullOrEmpty(e.Department.Id)
                                                select e.Department).GroupBy(d => d.Id).Select(d => d.First()).ToList();
                        cachedLocationList = GetLocations();

                        // Mailboxes are reloaded only in this branch, so a query that returns no
                        // employees refreshes neither them nor departments and locations.
                        InitTaskMailboxCache();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Initializes cache with Taskmailbox
        /// </summary>
        public void InitTaskMailboxCache()
        {
            try
            {
                var taskMailboxList = new List<ApiTaskMailboxDto>();
                using (var persistenceManager = new PersistenceManager())
                using (var np = persistenceManager.NativePersistenceManager())
                {
                    var query = np.Session.CreateQuery("SELECT c FROM Dorneno.Kcs.Configuration.Entities.TaskMailbox c");
                    query.SetTimeout(-1);
                    var taskMailboxes = query.GetList<TaskMailbox>();
                    if (taskMailboxes != null && taskMailboxes.Count > 0)
                    {
                        foreach (var taskMailbox in taskMailboxes)
                        {
                            taskMailboxList.Add(new ApiTaskMailboxDto() { Id = taskMailbox.Id, Name = taskMailbox.Name });
                        }
                    }
                    // Assigned even when no mailboxes came back, so an empty table empties this
                    // cache, unlike the roles.
                    cachedTaskmailboxList = taskMailboxList;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Initializes cache with User roles
        /// </summary>
        public void InitUserRoleCache()
        {
            try
            {
                using (var persistenceManager = new PersistenceManager())
                using (var cpm = persistenceManager.CachePersistenceManager())
                {
                    var query = cpm.Session.CreateQuery("select r from Dorneno.Kcs.Users.Entities.Role r");
                    query.SetTimeout(-1);
                    var roles = query.GetList<Role>();
                    if (roles != null && roles.Any())
                    {
                        // The list is built locally and assigned in one step, as the mailboxes.
                        // When no roles come back, the previous roles stay cached.
                        var userRoles = new List<ApiRoleDto>();
                        foreach (var role in roles)
                        {
                            // Only Name and Description are kept from each role.
                            userRoles.Add(new ApiRoleDto() { Name = role.Name, Description = role.Description });
                        }
                        cachedUserRoles = userRoles;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Initializes cache with Localgroup
        /// </summary>
        public void InitLocalGroupCache()
        {
            try
            {
                // Both collections are built locally and assigned together, so group names and
                // member ids always come from the same load.
                var localGroupList = new List<ApiLocalGroupDto>();
                var localGroupEmployeeIds = new Dictionary<string, List<string>>();
                using (var persistenceManager = new PersistenceManager())
                using (var cpm = persistenceManager.CachePersistenceManager())
                {
                    // Only groups flagged IsNative are loaded; their relationships may name a user
                    // directly or another user group, whose members are expanded below.
                    var ugQuery = cpm.Session.CreateQuery("select ug from Dorneno.Kcs.Users.Entities.UserGroup ug where ug.IsNative =:isNative");
                    ugQuery.SetParameter("isNative", true);
                    ugQuery.SetTimeout(-1);
                    var userGroups = ugQuery.GetList<UserGroup>();
                    if (userGroups != null && userGroups.Any())
                    {
                        foreach (var ug in userGroups)
                        {
                            localGroupList.Add(new ApiLocalGroupDto() { Id = ug.Id, Name = ug.Name });

                            // One extra query per native group, run on the same session.
                            var uglrQuery = cpm.Session.CreateQuery("select nugr from Dorneno.Kcs.Users.Entities.NativeUserGroupRelationship nugr where nugr.NativeUserGroupId=:NativeUserGroupId");
                            uglrQuery.SetParameter("NativeUserGroupId", ug.Id);
                            uglrQuery.SetTimeout(-1);
                            var ugs = uglrQuery.GetList<NativeUserGroupRelationship>();
                            if (!ugs.Any())
                            {
                                // Groups without relationships still get an entry, which keeps the
                                // dictionary non-empty whenever any native group exists.
                                // Dictionary.Add throws on a repeated group id; the catch then
                                // drops this whole load and the previous cache stays.
                                localGroupEmployeeIds.Add(ug.Id, new List<string>());
                                continue;
                            }

                            // Direct members. These ids are not deduplicated against those added
                            // from nested groups, which SetLocalGroup tolerates because it only
                            // tests Contains.
                            var ugEmployees = ugs.Where(nugr => !string.IsNullOrEmpty(nugr.UserId)).Select(nugr => nugr.UserId).ToList();

                            var ugIds = ugs.Where(nugr => !string.IsNullOrEmpty(nugr.UserGroupId)).Select(nugr => nugr.UserGroupId).ToList();
                            if (ugIds != null && ugIds.Any())
                            {
                                // Nested groups are expanded one level, through their user
                                // relationships only; groups nested inside them are not followed.
                                foreach (var id in ugIds)
                                {
                                    var ulist = GetUserIdListByUserGroup(id, cpm);
                                    if (ulist != null && ulist.Any())
                                    {
                                        ugEmployees.AddRange(ulist);
                                    }
                                }
                            }
                            //add in dictionary
                            localGroupEmployeeIds.Add(ug.Id, ugEmployees);
                        }
                    }
                    // Assigned together after the loop even when no groups were found, so a load
                    // that finds none empties both.
                    cachedLocalgroupList = localGroupList;
                    localgroupWithEmployeeIds = localGroupEmployeeIds;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Find employee by id from cache
        /// </summary>
        /// <param name="employeeId">Id of the employee</param>
        /// <returns>Employee</returns>
        public ApiEmployeeDto GetEmployeeById(string employeeId)
        {
            // Empty ids return null without forcing a cache load.
            if (string.IsNullOrEmpty(employeeId))
            {
                return null;
            }
            if (cachedEmployeeList.Count() == 0)
            {
                InitCache();
            }

            // Ordinal, case-sensitive match. Returns null when the id is not cached, which
            // includes employees filtered out by an earlier InitCache call with a location.
            return cachedEmployeeList.FirstOrDefault(e => e.Id == employeeId);
        }

        #endregion Public methods

        #region private methods

        /// <summary>
        /// Gets the grammar for the employee full name
        /// </summary>
        /// <returns></returns>
        private string GetGrammar()
        {
            // The settings object is disposed after each read, so the pattern is fetched once per
            // InitCache call.
            using (var appsetting = new ApplicationSettings())
            {
                var grammar = appsetting.GetObjectStringRepresentation(nameof(ReportApiDataSourceConsts.EmployeeDto_ReportData));
                if (string.IsNullOrEmpty(grammar))
                {
                    // Fallback pattern used when the setting is missing or empty.
                    grammar = "{Surname}, {FirstName}";
                }
                return grammar;
            }
        }

        /// <summary>
        /// Sets the local group for the employee
        /// </summary>
        /// <param name="apiEmployeeDto">Employee</param>
        private void SetLocalGroup(ApiEmployeeDto apiEmployeeDto)
        {
            // With no groups loaded, the employee's LocalGroups is left as the DTO already had it.
            if (localgroupWithEmployeeIds.Any())
            {
                var localGroups = new List<ApiLocalGroupDto>();
                // Scans every group's id list for each employee: an employee listed under G1 and
                // G2 gets both DTOs, in dictionary enumeration order. A key with no matching DTO
                // is skipped.
                foreach (var lg in localgroupWithEmployeeIds)
                {
                    if (lg.Value.Contains(apiEmployeeDto.Id))
                    {
                        var ug = cachedLocalgroupList.FirstOrDefault(x => x.Id == lg.Key);
                        if (ug != null)
                        {
                            localGroups.Add(ug);
                        }
                    }
                }
                apiEmployeeDto.LocalGroups = localGroups;
            }
        }
        /// <summary>
        /// Map employee to api employee object
        /// </summary>
        /// <param name="e">Employee</param>
        /// <returns>API employee</returns>
        private static ApiEmployeeDto ToApiEmployeeDto(Employee e) =>
            new ApiEmployeeDto()
            {
                Id = e.Id,
                EmailAddress = e.EmailAddress,
                ClusterName = e.ClusterName,
                ClusterAbbr = e.ClusterAbbr,
                Initials = e.Initials,
                Prefix = e.Prefix,
                Surname = e.Surname,
                FirstName = e.FirstName,
                LogOnUserName = e.LogonUserName,
                Location = e.Location,
                Department = new ApiDepartmentDto() { Id = e.DepartmentId, Name = e.DepartmentName }
            };

        /// <summary>
        /// Gets the default locations
        /// </summary>
        private List<string> GetLocations()
        {
            var locationList = new List<string>();
            try
            {
                using (var persistenceManager = new PersistenceManager())
                using (var np = persistenceManager.NativePersistenceManager())
                {
                    // Comparing upper(c.Name) with an upper-case literal makes the name match
                    // ignore case; only the first returned row is used.
                    var query = np.Session.CreateQuery("SELECT c FROM Dorneno.Kcs.Configuration.Entities.ConfigurationVariable c WHERE upper(c.Name) = :Name");
                    query.SetParameter("Name", "DEFAULTLOCATIONS");
                    query.SetTimeout(-1);
                    var list = query.List<ConfigurationVariable>();
                    if (list != null && list.Count > 0 && !string.IsNullOrEmpty(list[0].Value))
                    {
                        // Splits on Windows, Unix or old Mac line endings and drops empty lines,
                        // so "A\r\n\r\nB\n" yields A and B; lines holding only spaces are kept.
                        locationList = list[0].Value.Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                    }
                }
            }
            catch (Exception)
            {
            }

            // Empty on failure or when the variable is absent, which leaves CachedLocationList
            // empty and triggers another InitCache on its next read.
            return locationList;
        }

        /// <summary>
        /// Gets the user list by localgroup
        /// </summary>
        /// <param name="userGroupId">Id of the localgroup</param>
        /// <param name="cachePersistenceManager">Cache persistence manager</param>
        /// <returns></returns>
        private static List<string> GetUserIdListByUserGroup(string userGroupId, IPersistenceManager cachePersistenceManager)
        {
            var employeeIds = new List<string>();
            try
            {
                // Uses the caller's open session instead of opening a new persistence manager.
                var query = cachePersistenceManager.Session.CreateQuery("select ug from Dorneno.Kcs.Users.Entities.UserUserGroupRelationship ug where ug.UserGroupId =:userGroupId");
                query.SetTimeout(-1);
                query.SetParameter("userGroupId", userGroupId);
                var uugs = query.GetList<UserUserGroupRelationship>();
                if (uugs != null && uugs.Any())
                {
                    var employees = uugs.Select(x => x.UserId);
                    if (employees != null && employees.Any())
                    {
                        // Duplicates are removed within this one group only.
                        employeeIds = employees.Distinct().ToList();
                    }
                }
            }
            catch (Exception)
            {
            }

            // Empty on failure, so a failed nested lookup adds no members instead of aborting the
            // group load.
            return employeeIds;
        }


        #endregion private methods

        private void NightlyTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Uses local time. With the hourly interval, one tick normally falls between 18:00 and
            // 18:59, and that tick empties every cache so the next reads reload.
            if (DateTime.Now.Hour == 18)
            {
                ClearCache();
            }
        }
    }
}
