/*
 * Keeps process-wide static caches of report lookup data: employees, departments, locations, task
 * mailboxes, native user groups with their member ids, and role names, all loaded with HQL queries
 * through PersistenceManager sessions. InitCache loads employees, formats their names, optionally
 * filters by location, derives departments and locations from the result and then reloads
 * mailboxes. EmployeeList and MailboxList call InitCache when their list is empty, but
 * DepartmentList and LocationList never load anything and stay empty until InitCache has run. The
 * local group and role caches are built on first access while their fields are null. The lookup
 * helpers search only what is already cached, and load errors are logged and swallowed, which can
 * leave caches partly filled.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Reports.Dtos;
using Dorneno.Kcs.Reports.Entities;
using Dorneno.Kcs.Configuration;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Configuration.Entities;
using Dorneno.Kcs.Users.Entities;
using NHibernate.Util;

namespace Dorneno.Kcs.Reports.DataSource
{
    public static class CacheManager
    {
        /// <summary>
        /// An empty count is what EmployeeList and MailboxList treat as "not loaded", so a database
        /// with no employees makes every access to them run InitCache again.
        /// </summary>
        private static IList<EmployeeDto> cachedEmployeeList = new List<EmployeeDto>();
        private static IList<DepartmentDto> cachedDepartmentList = new List<DepartmentDto>();
        private static IList<string> cachedLocationList = new List<string>();
        private static IList<TaskMailboxDto> cachedTaskmailboxList = new List<TaskMailboxDto>();
        private static ILog logger = LogManager.GetLogger(typeof(CacheManager));

        /// <summary>
        /// These three stay null until first access; once built they are non-null even if their
        /// queries failed, so a failed load is not retried.
        /// </summary>
        private static IDictionary<string, List<string>> cachedLocalGroupList = null;
        private static IList<LocalGroup> cachedLocalGroups = null;
        private static Dictionary<string, string> cachedUserRoles = null;

        public static IList<EmployeeDto> EmployeeList
        {
            get
            {
                if (cachedEmployeeList.Count == 0)
                {
                    InitCache();
                }
                return cachedEmployeeList;
            }
        }

        /// <summary>
        /// Never triggers a load, so this returns an empty list until InitCache has filled it.
        /// </summary>
        public static IList<DepartmentDto> DepartmentList
        {
            get
            {
                return cachedDepartmentList;
            }
        }

        public static IList<string> LocationList
        {
            get
            {
                return cachedLocationList;
            }
        }
        public static IDictionary<string, List<string>> LocalGroupList
        {
            get
            {
                if (cachedLocalGroupList == null)
                {
                    InitLocalGroupCache();
                }
                return cachedLocalGroupList;
            }
        }

        public static IList<LocalGroup> LocalGroups
        {
            get
            {
                if (cachedLocalGroups == null)
                {
                    InitLocalGroupCache();
                }
                return cachedLocalGroups;
            }
        }
        /// <summary>
        /// Keyed by role Id, with the role Name as the value.
        /// </summary>
        public static Dictionary<string, string> UserRole
        {
            get
            {
                if (cachedUserRoles == null)
                {
                    InitUserRoleCache();
                }
                return cachedUserRoles;
            }
        }

        /// <summary>
        /// An empty mailbox list runs the whole InitCache, which reloads employees too and reaches
        /// InitTaskMailboxCache only when at least one employee is found.
        /// </summary>
        public static IList<TaskMailboxDto> MailboxList
        {
            get
            {
                if (cachedTaskmailboxList.Count == 0)
                {
                    InitCache();
                }
                return cachedTaskmailboxList;
            }
        }
        /// <summary>
        /// A null or empty location loads every employee; otherwise employees and locations are
        /// kept only where they match it ignoring case.
        /// </summary>
        public static void InitCache(string location = null)
        {
            logger.Debug("START: InitCache");
            try
            {
                using (var pm = new PersistenceManager())
                {
                    using (var nativePersistenceManager = pm.ReportPersistenceManager())
                    {
                        var qryEmployeeList = nativePersistenceManager.Session.CreateQuery("select e from Dorneno.Kcs.Reports.Entities.Employee e");
                        qryEmployeeList.SetTimeout(-1);
                        var employeeList = qryEmployeeList.GetList<Entities.Employee>();

                        // With no employees returned, every list keeps its earlier contents and
                        // mailboxes are not reloaded.
                        if (employeeList != null && employeeList.Count > 0)
                        {
                            // The field gets a new list object, so callers still holding the
                            // previous list keep the old data.
                            cachedEmployeeList = Entities.Employee.ToDto(employeeList);

                            logger.DebugFormat("Employee found in cache: {0}", cachedEmployeeList.Count);

                            // Names are formatted before the location filter, so every loaded
                            // employee gets FullName set.
                            SetGrammar(cachedEmployeeList);

                            // Employees with a null Location are dropped whenever a filter is
                            // given.
                            if (!string.IsNullOrEmpty(location))
                                cachedEmployeeList = cachedEmployeeList.Where(x => (x.Location != null && x.Location.ToLowerInvariant() == location.ToLowerInvariant())).ToList();

                            logger.DebugFormat("After location filter: {0}", cachedEmployeeList.Count);

                            // Departments come from the filtered employees, deduplicated by Id and
                            // keeping the first object seen; employees in departments "D1", "D1",
                            // "D2" give two entries, with D1 taken from the first employee.
                            cachedDepartmentList = cachedEmployeeList.Where(e => e.Department != null && !string.IsNullOrEmpty(e.Department.Id)).Select(d => d.Department).GroupBy(d => d.Id).Select(d => d.First()).ToList();

                            logger.DebugFormat("Department list: {0}", cachedDepartmentList.Count);

                            // If the location filter left no employees, the location list keeps
                            // its earlier contents.
                            if (cachedEmployeeList != null && cachedEmployeeList.Count > 0)
                            {
                                // Locations come from the DEFAULTLOCATIONS configuration value,
                                // not from the employees' Location fields.
                                cachedLocationList = GetLocations();
                                if (cachedLocationList.Any() && !string.IsNullOrEmpty(location))
                                {
                                    // With configured "Berlin" and "Paris" and location "paris",
                                    // the list becomes ["Paris"]; a location that matches neither
                                    // leaves it empty.
                                    cachedLocationList = cachedLocationList.Where(x => x.ToLowerInvariant() == location.ToLowerInvariant()).ToList();
                                    logger.DebugFormat("Location found: {0}", cachedLocationList.Count);
                                }
                            }

                            InitTaskMailboxCache();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error(e);
            }
            logger.Debug("END: InitCache");

            
        }

        private static void InitTaskMailboxCache()
        {
            logger.Debug("START: InitTaskMailboxCache");
            try
            {
                // The list is reset before querying, so a failure leaves it empty and the next
                // MailboxList access runs InitCache again.
                cachedTaskmailboxList = new List<TaskMailboxDto>();

                using (var persistenceManager = new PersistenceManager())
                {
                    using (var nativePersistenceManager = persistenceManager.NativePersistenceManager())
                    {
                        var qry = nativePersistenceManager.Session.CreateQuery("SELECT c FROM Dorneno.Kcs.Configuration.Entities.TaskMailbox c");
                        qry.SetTimeout(-1);
                        var taskmailboxList = qry.GetList<TaskMailbox>();

                        if (taskmailboxList != null && taskmailboxList.Count > 0)
                        {
                            foreach (var item in taskmailboxList)
                            {
                                cachedTaskmailboxList.Add(new TaskMailboxDto { Id = item.Id, Name = item.Name, Department = item.Department });
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("Exception : " + e.Message + "\n\nStacktrace : " + e.StackTrace);
            }
            logger.Debug("END: InitTaskMailboxCache");
        }

        private static void InitLocalGroupCache()
        {
            logger.Debug("START: InitLocalGroupCache");
            try
            {
                // Both collections are created before any query so the accessors return non-null
                // values even when loading fails.
                cachedLocalGroupList = new Dictionary<string, List<string>>();
                cachedLocalGroups = new List<LocalGroup>();

                var userIdList = new List<string>();

                using (var persistenceManager = new PersistenceManager())
                {
                    using (var nativePersistenceManager = persistenceManager.CachePersistenceManager())
                    {
                        //Get LocalGroups - UsreGroups which are IsNative = true
                        var getUserGroupQuery = nativePersistenceManager.Session.CreateQuery(@"select ug from Dorneno.Kcs.Users.Entities.UserGroup ug where ug.IsNative =:isNative");
                        getUserGroupQuery.SetParameter("isNative", true);
                        getUserGroupQuery.SetTimeout(-1);
                        var userGroups = getUserGroupQuery.GetList<UserGroup>();

                        if (userGroups != null && userGroups.Any())
                        {
                            //Iterate local groups
                            foreach (var userGroup in userGroups)
                            {
                                //Add localgroup to the list, which will be displayed in dropdown
                                cachedLocalGroups.Add(new LocalGroup()
                                {
                                    Id = userGroup.Id,
                                    Name = userGroup.Name,
                                });

                                // A fresh list is needed for each group because the list object is
                                // stored directly as a dictionary value below.
                                userIdList = new List<string>();

                                //Get LocalGroup relation with userids or usergroupids
                                var getLocalGroupRelationQuery = nativePersistenceManager.Session.CreateQuery("select nugr from Dorneno.Kcs.Users.Entities.NativeUserGroupRelationship nugr where nugr.NativeUserGroupId=:NativeUserGroupId");
                                getLocalGroupRelationQuery.SetParameter("NativeUserGroupId", userGroup.Id);
                                getLocalGroupRelationQuery.SetTimeout(-1);
                                var localGroupRelations = getLocalGroupRelationQuery.GetList<NativeUserGroupRelationship>();

                                if (localGroupRelations.Any())
                                {
                                    //Get Localgroup from which userid instead of usergroupid is not null
                                    userIdList = localGroupRelations
                                                .Where(nugr => !string.IsNullOrEmpty(nugr.UserId))
                                                .Select(nugr => nugr.UserId)
                                                .ToList();

                                    //Get Localgroup from which usergroupid instead of userid is not null
                                    var usergroupIds = localGroupRelations
                                                .Where(nugr => !string.IsNullOrEmpty(nugr.UserGroupId))
                                                .Select(nugr => nugr.UserGroupId)
                                                .ToList();

                                    //Get userids related to usergroups which are assigned to localgroup
                                    if (usergroupIds != null && usergroupIds.Any())
                                    {
                                        foreach (var ugId in usergroupIds)
                                        {
                                            // Reuses the open session from this method instead of
                                            // opening a new one per member group.
                                            var tempList = GetUserIdListByUserGroup(ugId, nativePersistenceManager);
                                            if (tempList != null && tempList.Any())
                                            {
                                                userIdList.AddRange(tempList);
                                            }
                                        }
                                    }
                                }

                                //Add local groups with related userids in dictionary
                                List<string> existingUserIds;
                                // Keys are trimmed names, so groups named "Sales" and "Sales "
                                // share one entry with their user ids merged, while LocalGroups
                                // still lists both.
                                if (cachedLocalGroupList.TryGetValue(userGroup.Name.Trim(), out existingUserIds))
                                    existingUserIds.AddRange(userIdList);
                                else
                                    cachedLocalGroupList.Add(userGroup.Name.Trim(), userIdList);
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                logger.Error("Exception : " + e.Message + "\n\nStacktrace : " + e.StackTrace);
            }
            logger.Debug("END: InitLocalGroupCache");
        }

        private static void InitUserRoleCache()
        {
            logger.Debug("START: InitUserRoleCache");
            try
            {
                // Dictionary.Add throws on a repeated role Id; the exception is caught below and
                // leaves only the roles added before it.
                cachedUserRoles = new Dictionary<string, string>();

                using (var persistenceManager = new PersistenceManager())
                {
                    using (var nativePersistenceManager = persistenceManager.CachePersistenceManager())
                    {
                        var getRolesQuery = nativePersistenceManager.Session.CreateQuery(@"select r from Dorneno.Kcs.Users.Entities.Role r");
                        getRolesQuery.SetTimeout(-1);
                        var roles = getRolesQuery.GetList<Role>();

                        if (roles != null && roles.Any())
                        {
                            foreach (var role in roles)
                            {
                                cachedUserRoles.Add(role.Id, role.Name);
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                logger.Error("Exception : " + e.Message + "\n\nStacktrace : " + e.StackTrace);
            }
            logger.Debug("END: InitUserRoleCache");
        }

        /// <summary>
        /// Returns the trimmed names of all local groups whose user id list contains userId,
        /// compared exactly and case-sensitively; accessing LocalGroupList builds the group cache
        /// first if needed.
        /// </summary>
        public static List<string> GetLocalGroups(string userId)
        {
            var retVal = new List<string>();
            if (LocalGroupList.Count > 0)
            {
                foreach (var localGroup in LocalGroupList)
                {
                    if (localGroup.Value.Contains(userId))
                    {
                        retVal.Add(localGroup.Key);
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Collects the distinct UserIds of the users linked to one user group, using the caller's
        /// open session; on failure it logs the error and returns an empty list.
        /// </summary>
        private static List<string> GetUserIdListByUserGroup(string userGroupId, IPersistenceManager cachePersistenceManager)
        {
            var userIdList = new List<string>();
            try
            {
                var getQuery = cachePersistenceManager.Session.CreateQuery("select ug from Dorneno.Kcs.Users.Entities.UserUserGroupRelationship ug where ug.UserGroupId =:userGroupId");
                getQuery.SetTimeout(-1);
                getQuery.SetParameter("userGroupId", userGroupId);
                var queryResult = getQuery.GetList<UserUserGroupRelationship>();

                if (queryResult != null && queryResult.Any())
                {
                    var entities = queryResult.Select(x => x.UserId);

                    if (entities != null && entities.Any())
                    {
                        userIdList = entities.Distinct().ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }

            return userIdList;
        }

        /// <summary>
        /// Reads a name template from application settings under "EmployeeDto_ReportData", falling
        /// back to "{Surname}, {FirstName}", and applies it to the FullName property of each DTO in
        /// the given list in place.
        /// </summary>
        private static void SetGrammar(IList<EmployeeDto> employeeDto)
        {
            //Check the grammar
            using (var applicationSettings = new ApplicationSettings())
            {
                var employeeNameGrammar = applicationSettings.GetObjectStringRepresentation("EmployeeDto_ReportData");
                if (string.IsNullOrEmpty(employeeNameGrammar))
                {
                    employeeNameGrammar = "{Surname}, {FirstName}";
                }

                employeeDto.ForEach(emp => emp.SetStringRepresentationValue(employeeNameGrammar, "FullName"));
            }
        }


        /// <summary>
        /// Searches only the cached employees and never loads them, matching Id ignoring case;
        /// SingleOrDefault throws if two cached employees share an Id that way.
        /// </summary>
        public static EmployeeDto GetEmployeeById(string employeeId)
        {
            EmployeeDto employee = null;

            if (cachedEmployeeList != null && cachedEmployeeList.Count > 0)
                employee = cachedEmployeeList.Where(c => string.Compare(c.Id, employeeId, StringComparison.OrdinalIgnoreCase) == 0).SingleOrDefault();

            // A miss returns a placeholder with the requested Id and an empty Department instead
            // of null.
            if (employee == null)
            {
                employee = new EmployeeDto();
                employee.Id = employeeId;
                employee.Department = new DepartmentDto();
            }

            return employee;

        }

        /// <summary>
        /// Searches only cached departments, matching Id ignoring case; a miss returns a
        /// placeholder whose Name is the requested Id.
        /// </summary>
        public static DepartmentDto GetDepartmentById(string deparmentId)
        {
            DepartmentDto department = null;

            if (cachedDepartmentList != null && cachedDepartmentList.Count > 0)
                department = cachedDepartmentList.Where(c => string.Compare(c.Id, deparmentId, StringComparison.OrdinalIgnoreCase) == 0).SingleOrDefault();

            if (department == null)
            {
                department = new DepartmentDto();
                department.Id = deparmentId;
                department.Name = deparmentId;
            }
            return department;
        }

        /// <summary>
        /// Unlike the employee and department lookups, a miss here returns null rather than a
        /// placeholder.
        /// </summary>
        public static TaskMailboxDto GetMailboxById(string mailboxId)
        {
            TaskMailboxDto taskMailbox = null;
            if (cachedTaskmailboxList != null && cachedTaskmailboxList.Count > 0)
                taskMailbox = cachedTaskmailboxList.Where(c => string.Compare(c.Id, mailboxId, StringComparison.OrdinalIgnoreCase) == 0).SingleOrDefault();

            return taskMailbox;

        }

        /// <summary>
        /// Builds "FirstName Surname" without the settings template, and returns an empty string
        /// unless the employee is cached with both parts set.
        /// </summary>
        public static string GetEmployeeName(string employeeId)
        {
            string employeeName = "";
            EmployeeDto employee = null;
            if (cachedEmployeeList != null && cachedEmployeeList.Count > 0)
            {
                employee = cachedEmployeeList.Where(c => string.Compare(c.Id, employeeId, StringComparison.OrdinalIgnoreCase) == 0).SingleOrDefault();

                if (employee != null && !string.IsNullOrEmpty(employee.FirstName) && !string.IsNullOrEmpty(employee.Surname))
                {
                    employeeName = employee.FirstName + " " + employee.Surname;
                }
            }
            return employeeName;
        }

        /// <summary>
        /// Reads the configuration variable named DEFAULTLOCATIONS, matched case-insensitively
        /// through upper(), and returns one entry per line of its value; on a missing value or an
        /// error the list is empty.
        /// </summary>
        public static List<string> GetLocations()
        {
            List<string> locations = new List<string>();
            try
            {
                using (var pm = new PersistenceManager())
                {
                    using (var nativePersistenceManager = pm.NativePersistenceManager())
                    {
                        var qryEmployeeList = nativePersistenceManager.Session.CreateQuery("SELECT c FROM Dorneno.Kcs.Configuration.Entities.ConfigurationVariable c WHERE upper(c.Name) = :Name");
                        qryEmployeeList.SetParameter("Name", "DEFAULTLOCATIONS");
                        qryEmployeeList.SetTimeout(-1);
                        var configVariable = qryEmployeeList.List<ConfigurationVariable>();
                        // Only the first matching row is used if several variables have that name.
                        if (configVariable != null && configVariable.Count > 0 && !string.IsNullOrEmpty(configVariable[0].Value))
                        {
                            // Any line-ending style splits the value and blank lines are dropped,
                            // so "A\r\n\r\nB" gives ["A", "B"].
                            locations = configVariable[0].Value.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error(e);
            }
            return locations;
        }
    }
}
