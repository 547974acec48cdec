/*
 * Works out which tasks the current user may see or handle, based on the rights the authorization
 * store holds for five task types. The constructor loads a matrix of six operations per task type
 * for the message's user, and every later check reads only that matrix. Handler-id builders
 * combine those rights with department, team, local-group and mailbox lookups into lists of
 * handler ids, which are then cut down by any filter the caller passes. Per-task checks then test
 * a task's current handlers against those lists. Query building and access-level merging turn the
 * same rights into query text and a single local-group level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Users.Authorization;
using log4net;

namespace Dorneno.Kcs.Tasks.Cdr
{

    internal class TaskAuthorization
    {        
        /// <summary>
        /// Per task type, whether the user holds each operation right. The constructor seeds every
        /// task type with all six operations set to false, so the indexer and Single lookups below
        /// never miss a key for those operations.
        /// </summary>
        private Dictionary<TaskType, Dictionary<OperationType, bool>> _rightsDictionary;
        /// <summary>
        /// Static, so it is shared by all instances and by the static helpers, which log their
        /// exceptions through it.
        /// </summary>
        private static ILog _logger = LogManager.GetLogger(typeof(TaskAuthorization));
        private Message _message;
        private const string deniedRightsKey = "2";  
        private const string partialRightsAccessType = "1";
        
        /// <summary>
        /// Object-source names sent to the rights query. The same five strings are used as lookup
        /// keys when the answer is copied into the matrix, so a name changed here must also be
        /// changed there.
        /// </summary>
        private static List<string> TaskTypes = new List<string>
        {
            "Dorneno.Kcs.CallbackNotes.Cdr",
            "Dorneno.Kcs.Appointments.Cdr",
            "Dorneno.Kcs.Assignments.Cdr",
            "Dorneno.Kcs.ReportImprovements.Cdr",
            "Dorneno.Kcs.InformationRequest.Cdr"
        };

        /// <summary>
        /// Exposes the live matrix, so callers can read the rights and also change them.
        /// </summary>
        public Dictionary<TaskType, Dictionary<OperationType, bool>> RightsDictionary
        {
            get { return _rightsDictionary; }
        }

        /// <summary>
        /// Builds the full rights matrix at once from the message's user id and UI culture. This
        /// opens a persistence session, so each instance costs a database round trip.
        /// </summary>
        internal TaskAuthorization(Message message)
        {
            _logger = LogManager.GetLogger(typeof(TaskAuthorization));
            this._message = message;
            _rightsDictionary = new Dictionary<TaskType, Dictionary<OperationType, bool>>();
            // Each task type starts as "no rights". If the authorization store returns nothing,
            // every check below answers false, except IsTaskTypeAllowedForMyTask, which starts
            // from true.
            _rightsDictionary.Add(TaskType.CallbackNote, new Dictionary<OperationType, bool> { {OperationType.View,false},
                                                                                        {OperationType.ViewAll,false},
                                                                                        {OperationType.CanHandleAnyTask,false},
                                                                                        {OperationType.CanHandleMyDepartmentTask,false},
                                                                                        {OperationType.CanManageTeamTask,false},
                                                                                        {OperationType.CanHandleMyLocalGroupTask, false}} );
            _rightsDictionary.Add(TaskType.Appointment, new Dictionary<OperationType, bool> { {OperationType.View,false},
                                                                                        {OperationType.ViewAll,false},
                                                                                        {OperationType.CanHandleAnyTask,false},
                                                                                        {OperationType.CanHandleMyDepartmentTask,false},
                                                                                        {OperationType.CanManageTeamTask,false},
                                                                                        {OperationType.CanHandleMyLocalGroupTask, false}} );
            _rightsDictionary.Add(TaskType.Assignment, new Dictionary<OperationType, bool> { {OperationType.View,false},
                                                                                        {OperationType.ViewAll,false},
                                                                                        {OperationType.CanHandleAnyTask,false},
                                                                                        {OperationType.CanHandleMyDepartmentTask,false},
                                                                                        {OperationType.CanManageTeamTask,false},
                                                                                        {OperationType.CanHandleMyLocalGroupTask, false}} );
            _rightsDictionary.Add(TaskType.InformationRequest, new Dictionary<OperationType, bool> { {OperationType.View,false},
                                                                                        {OperationType.ViewAll,false},
                                                                                        {OperationType.CanHandleAnyTask,false},
                                                                                        {OperationType.CanHandleMyDepartmentTask,false},
                                                                                        {OperationType.CanManageTeamTask,false},
                                                                                        {OperationType.CanHandleMyLocalGroupTask, false}} );
            _rightsDictionary.Add(TaskType.ReportImprovement, new Dictionary<OperationType, bool> { {OperationType.View,false},
                                                                                        {OperationType.ViewAll,false},
                                                                                        {OperationType.CanHandleAnyTask,false},
                                                                                        {OperationType.CanHandleMyDepartmentTask,false},
                                                                                        {OperationType.CanManageTeamTask,false},
                                                                                        {OperationType.CanHandleMyLocalGroupTask, false}} );
            // Must run after the seeding above. It only overwrites the entries that were seeded.
            InitilaizeTaskAuthorization();
        }

        /// <summary>
        /// Asks the authorization manager for all six operations on the task entity, across all
        /// five object sources, in one call. It then copies the answer into the matrix, one
        /// operation at a time.
        /// </summary>
        private void InitilaizeTaskAuthorization()
        {
            // These are the same six operations as the seeded keys. Asking for fewer would leave
            // the rest at false, and asking for an unseeded one would add a new key through the
            // indexer.
            var intendedOperationType = new List<OperationType> { OperationType.View, OperationType.ViewAll, OperationType.CanHandleAnyTask, OperationType.CanHandleMyDepartmentTask, OperationType.CanManageTeamTask, OperationType.CanHandleMyLocalGroupTask };
            using (var pm = new PersistenceManager())
            {
                using (var npm = pm.NativePersistenceManager())
                {
                    using (var authMgr = new AuthorizationManager(npm, _message.UICulture))
                    {
                        // The result is keyed by operation. Each value pairs object-source names
                        // with a granted flag.
                        var authDictionary = authMgr.HasRight(StringFunctions.ToString(EntityFqdn.Task), intendedOperationType, _message.UserId, null, TaskTypes);
                        foreach (var rights in authDictionary)
                        {
                            // For each operation, the flag for each task type is looked up by its
                            // source name. If a source is missing from the answer, FirstOrDefault
                            // yields a default pair, so that right stays false.
                            _rightsDictionary.Single(x => x.Key == TaskType.CallbackNote).Value[rights.Key] = rights.Value.FirstOrDefault(x => x.Key == "Dorneno.Kcs.CallbackNotes.Cdr").Value;
                            _rightsDictionary.Single(x => x.Key == TaskType.Appointment).Value[rights.Key] = rights.Value.FirstOrDefault(x => x.Key == "Dorneno.Kcs.Appointments.Cdr").Value;
                            _rightsDictionary.Single(x => x.Key == TaskType.Assignment).Value[rights.Key] = rights.Value.FirstOrDefault(x => x.Key == "Dorneno.Kcs.Assignments.Cdr").Value;
                            _rightsDictionary.Single(x => x.Key == TaskType.ReportImprovement).Value[rights.Key] = rights.Value.FirstOrDefault(x => x.Key == "Dorneno.Kcs.ReportImprovements.Cdr").Value;
                            _rightsDictionary.Single(x => x.Key == TaskType.InformationRequest).Value[rights.Key] = rights.Value.FirstOrDefault(x => x.Key == "Dorneno.Kcs.InformationRequest.Cdr").Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True when at least one task type grants View.
        /// </summary>
        internal bool IsUserAuthorizeForTasks()
        {
            return RightsDictionary.Values.Any(x => x[OperationType.View]);
        }

        /// <summary>
        /// True if any task type grants the department right, even when the other types do not.
        /// </summary>
        internal bool IsAuthorizeForMyDepartmentTasks()
        {
            return RightsDictionary.Values.Any(x => x[OperationType.CanHandleMyDepartmentTask]);   
        }

        /// <summary>
        /// Any-type check. The per-task-type check is done in IsMyTask and
        /// IsTaskTypeAllowedForMyTask.
        /// </summary>
        internal bool IsUserAuthorizeForManageMyTeamTasks()
        {
            return RightsDictionary.Values.Any(x => x[OperationType.CanManageTeamTask]) ;
        }

        /// <summary>
        /// Any-type check. GetMyTaskHandlerIds and GetAllTaskHandlerIds use it to decide whether to
        /// add local-group employees.
        /// </summary>
        internal bool IsUserAuthorizeForCanManageLocalGroupTasks()
        {
            return RightsDictionary.Values.Any(x => x[OperationType.CanHandleMyLocalGroupTask]);
        }
        

        /// <summary>
        /// Builds the list of handler ids whose tasks count as "mine". It also hands back, through
        /// the ref parameters, the department and team employee lists it looked up, so that
        /// IsTaskTypeAllowedForMyTask can later reuse them. A ref list is assigned only when the
        /// matching right is held; otherwise the caller's value stays as it was.
        /// </summary>
        internal List<string> GetMyTaskHandlerIds(string userId,string sessionId, List<string> filterHandlerIds, ref List<string> myDepartmentEmployeeList, ref List<string> myTeamEmployeeList)
        {
            var myTaskHandlerIds = new List<string>();
            // This is an all-types check. A user with the right on four of the five types still
            // takes this restricted path.
            if (!IsUserAuthorizeForCanHandleAnyTasks())
            {                
                _logger.DebugFormat("Adding myself id: {0} to handler list", userId);
                // The user's own id is always added first, so in this branch the list is never
                // empty before filtering.
                myTaskHandlerIds.Add(userId);
                // A department id can itself act as a handler id, so tasks assigned to the
                // department as a whole also match.
                var departmentId = Cdr.Global.GetDepartmentIdOfEmployee(userId);
                if (!string.IsNullOrEmpty(departmentId))
                {
                    _logger.DebugFormat("Adding my department id: {0} to handler list", departmentId);
                    myTaskHandlerIds.Add(departmentId);
                }
                if (IsAuthorizeForMyDepartmentTasks())
                {
                    if (!string.IsNullOrEmpty(departmentId))
                    {
                        _logger.Debug("Getting My department's EmployeeIds");
                        // The department's employee list is fetched only when a department id was
                        // found. Without one, myDepartmentEmployeeList is left unchanged.
                        myDepartmentEmployeeList = Cdr.Global.GetEmployeeIdListFromDepartment(departmentId);
                        if (myDepartmentEmployeeList != null && myDepartmentEmployeeList.Any())
                        {
                            _logger.DebugFormat("Adding my department's employees: {0} to handler list", myDepartmentEmployeeList.Count);
                            myTaskHandlerIds.AddRange(myDepartmentEmployeeList);
                        }
                    }
                }
                if (IsUserAuthorizeForManageMyTeamTasks())
                {
                    _logger.Debug("Getting My team's EmployeeIds form manager id");
                    myTeamEmployeeList = Cdr.Global.GetEmployeeIdListFromManagerId(userId);                        
                    if (myTeamEmployeeList != null && myTeamEmployeeList.Any())
                    {
                        _logger.DebugFormat("Adding my manager's employees: {0} to handler list", myTeamEmployeeList.Count);
                        myTaskHandlerIds.AddRange(myTeamEmployeeList);
                    }
                    
                }
                if (IsUserAuthorizeForCanManageLocalGroupTasks())
                {
                    _logger.Debug("Getting my local group's EmployeeIds");
                    // These are the UserIds of local-group privileges whose AccessLevel is "3", as
                    // built by GetEmployeeIdsOfMyLocalGroup.
                    List<string> myLocalGroupEmployeeList = GetEmployeeIdsOfMyLocalGroup(userId);
                    if (myLocalGroupEmployeeList != null && myLocalGroupEmployeeList.Any())
                    {
                        _logger.DebugFormat("Adding my local gorup's employees: {0} to handler list", myLocalGroupEmployeeList.Count);
                        myTaskHandlerIds.AddRange(myLocalGroupEmployeeList);
                    }
                }
                // Removes duplicates, such as an employee who is both in the department and on the
                // team, before the filter step.
                myTaskHandlerIds = myTaskHandlerIds.Distinct().ToList();
                // The filter narrows the list to its intersection, keeping the filter's own order
                // and any repeated ids. For example, mine = [u1, d7, e2] and filter = [e2, x9]
                // gives [e2]. A filter with no overlap gives an empty list.
                if (filterHandlerIds != null && filterHandlerIds.Any() && myTaskHandlerIds.Any())
                {
                    var finalHandlerIds = new List<string>();
                    foreach (string filterHanderId in filterHandlerIds)
                    {
                        if (myTaskHandlerIds.Any(x => x == filterHanderId))
                        {
                            finalHandlerIds.Add(filterHanderId);
                        }
                    }
                    myTaskHandlerIds = finalHandlerIds;
                }
            }
            else
            {
                _logger.Debug("CanHandlerRight True Adding filter Ids");
                // With the all-types handle right, nothing is collected. The result is just the
                // caller's filter, or an empty list when there is no filter.
                if (filterHandlerIds != null && filterHandlerIds.Any())
                {
                    myTaskHandlerIds.AddRange(filterHandlerIds);
                }
            }                        

            return myTaskHandlerIds;
        }

        /// <summary>
        /// Builds the handler-id list used for "all tasks" views. Users without ViewAll on every
        /// type see only the local-group users from the supplied privileges. Users with ViewAll on
        /// every type get back only their filter.
        /// </summary>
        internal List<string> GetAllTaskHandlerIds(string userId, string sessionId, List<LocalGroupPrivilege> employeeWiseAllowDataPrivileges, List<string> filterHandlerIds)
        {
            var allTaskHandlerIds = new List<string>();
            if (!IsUserAuthorizeForAllTasks())
            {
                // Without the local-group right the list stays empty. The filter step below is
                // then skipped, so an empty list is returned whatever the filter holds.
                if (IsUserAuthorizeForCanManageLocalGroupTasks())
                {
                    _logger.Debug("Getting other local group task list");
                    if (employeeWiseAllowDataPrivileges != null && employeeWiseAllowDataPrivileges.Any())
                    {
                        // The UserIds are taken from every supplied privilege, whatever its
                        // AccessLevel or ObjectSource.
                        allTaskHandlerIds.AddRange(employeeWiseAllowDataPrivileges.Select(x => x.UserId));
                    }
                }
                allTaskHandlerIds = allTaskHandlerIds.Distinct().ToList();
                // This is the same order-keeping intersection as in GetMyTaskHandlerIds.
                if (filterHandlerIds != null && filterHandlerIds.Any() && allTaskHandlerIds.Any())
                {
                    var finalHandlerIds = new List<string>();
                    foreach (string filterHanderId in filterHandlerIds)
                    {
                        if (allTaskHandlerIds.Any(x => x == filterHanderId))
                        {
                            finalHandlerIds.Add(filterHanderId);
                        }
                    }
                    allTaskHandlerIds = finalHandlerIds;
                }
            }
            else
            {
                _logger.Debug("CanHandlerRight True Adding filter Ids");
                if (filterHandlerIds != null && filterHandlerIds.Any())
                {
                    allTaskHandlerIds.AddRange(filterHandlerIds);
                }
            }          
            return allTaskHandlerIds;
        }

        /// <summary>
        /// Returns all local-group privileges on the task entity for the user, with the culture
        /// fixed to "nl-NL". Any exception is logged and swallowed, and the result is then an empty
        /// list. If the manager returns null, null is passed through.
        /// </summary>
        public static List<LocalGroupPrivilege> GetLocalGroupViewPrivilegeList(string userId)
        {
            var localGroupPrivilegeList = new List<LocalGroupPrivilege>();
            try
            {
                using (var pm = new PersistenceManager())
                {
                    using (var npm = pm.NativePersistenceManager())
                    {
                        using (var authMgr = new AuthorizationManager(npm, "nl-NL"))
                        {
                            localGroupPrivilegeList = authMgr.GetLocalGroupPrivilegeList(userId, EntityFqdn.Task);                            
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message);
            }
            return localGroupPrivilegeList;
        }

        /// <summary>
        /// The same lookup as GetLocalGroupViewPrivilegeList, but keeping only entries whose
        /// AccessLevel is exactly "3". A failure or an empty answer gives an empty list, not null.
        /// </summary>
        public static List<LocalGroupPrivilege> GetLocalGroupHandlePrivilege(string userId)
        {
            var localGroupHandlerPrivilegeList = new List<LocalGroupPrivilege>();
            try
            {
                using (var pm = new PersistenceManager())
                {
                    using (var npm = pm.NativePersistenceManager())
                    {
                        using (var authMgr = new AuthorizationManager(npm, "nl-NL"))
                        {                           
                            var localGroupPrivilegeList = authMgr.GetLocalGroupPrivilegeList(userId, EntityFqdn.Task);
                            if (localGroupPrivilegeList != null && localGroupPrivilegeList.Any())
                            {
                                // This is an exact, case-sensitive string match, so a level stored
                                // as " 3" or as a number would not be kept.
                                localGroupHandlerPrivilegeList = localGroupPrivilegeList.Where(lgp => lgp.AccessLevel == "3").ToList();
                            }                            
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message);
            }
            return localGroupHandlerPrivilegeList;
        }

        /// <summary>
        /// Turns the filtered privileges into a list of distinct user ids. A lookup failure in
        /// GetLocalGroupHandlePrivilege surfaces here only as an empty list.
        /// </summary>
        public static List<string> GetEmployeeIdsOfMyLocalGroup(string userId)
        {
            var employeeIds = new List<string>();
            var localGroupHandlerPrivilegeList = GetLocalGroupHandlePrivilege(userId);
            if (localGroupHandlerPrivilegeList != null && localGroupHandlerPrivilegeList.Any())
            {                
                var employeeHandlerIds = localGroupHandlerPrivilegeList.Select(lgp => lgp.UserId).ToList();
                if (employeeHandlerIds != null && employeeHandlerIds.Any())
                {
                    _logger.DebugFormat("Found local group total employees:{0}", employeeHandlerIds.Count);
                    employeeIds.AddRange(employeeHandlerIds);
                }
            }
            return employeeIds.Distinct().ToList();
        }

        /// <summary>
        /// All-types check. One task type lacking ViewAll makes this false.
        /// </summary>
        internal bool IsUserAuthorizeForAllTasks()
        {
            return RightsDictionary.Values.All(x => x[OperationType.ViewAll]);
        }

        /// <summary>
        /// All-types check, unlike IsUserAuthorizeForCanHandleAnyTaskType, which needs the right on
        /// only one type.
        /// </summary>
        internal bool IsUserAuthorizeForCanHandleAnyTasks()
        {
            return RightsDictionary.Values.All(x => x[OperationType.CanHandleAnyTask]);
        }

        internal bool IsUserAuthorizeForCanHandleAnyTaskType()
        {
            return RightsDictionary.Values.Any(x => x[OperationType.CanHandleAnyTask]);
        }

        /// <summary>
        /// Builds query text that selects tasks with CurrentStatus 1 whose handler is in the
        /// :handlerIds parameter. It also adds each task class whose type carries CanHandleAnyTask.
        /// The caller must bind :handlerIds.
        /// </summary>
        internal string GetQueryForCanHandleAnyTaskType()
        {          
            String authorizationQuery = "select t from Dorneno.Kcs.Tasks.Entities.Task t left join fetch t.TaskHistoryList history left join fetch history.TaskHandlerList handler where t.CurrentStatus = 1 and (handler.HandlerId in (:handlerIds) or ";
            // The class numbers are fixed per type: CallbackNote 1, Appointment 2, Assignment 3,
            // ReportImprovement 4, InformationRequest 5.
            if (_rightsDictionary[Dorneno.Kcs.Tasks.Dtos.TaskType.CallbackNote].Single(x => x.Key == OperationType.CanHandleAnyTask).Value)
            {
                authorizationQuery = authorizationQuery + " t.class = 1 or";
            }
            if (_rightsDictionary[Dorneno.Kcs.Tasks.Dtos.TaskType.Appointment].Single(x => x.Key == OperationType.CanHandleAnyTask).Value)
            {
                authorizationQuery = authorizationQuery + " t.class = 2 or";
            }
            if (_rightsDictionary[Dorneno.Kcs.Tasks.Dtos.TaskType.Assignment].Single(x => x.Key == OperationType.CanHandleAnyTask).Value)
            {
                authorizationQuery = authorizationQuery + " t.class = 3 or";
            }
            if (_rightsDictionary[Dorneno.Kcs.Tasks.Dtos.TaskType.ReportImprovement].Single(x => x.Key == OperationType.CanHandleAnyTask).Value)
            {
                authorizationQuery = authorizationQuery + " t.class = 4 or";
            }
            if (_rightsDictionary[Dorneno.Kcs.Tasks.Dtos.TaskType.InformationRequest].Single(x => x.Key == OperationType.CanHandleAnyTask).Value)
            {
                authorizationQuery = authorizationQuery + " t.class = 5 or";
            }
            // Cuts the text at the last "or". With only Appointment granted, "... or  t.class = 2
            // or" becomes "... or  t.class = 2 ", and the closing bracket completes it. With no
            // type granted, the base text's own trailing "or " is removed, which leaves only the
            // handler condition.
            if (authorizationQuery.LastIndexOf("or", StringComparison.OrdinalIgnoreCase) != -1)
            {
                authorizationQuery = authorizationQuery.Substring(0, authorizationQuery.LastIndexOf("or", StringComparison.OrdinalIgnoreCase));
            }
            authorizationQuery = authorizationQuery + ")";
            return authorizationQuery;
        }


        /// <summary>
        /// True when some current handler of the task is in myTaskHandlerIds, and one more
        /// condition holds: the task's type grants the department right or the team-manage right,
        /// or the accessLevel is empty or "3". A null accessLevel passes only through the two
        /// rights.
        /// </summary>
        internal bool IsMyTask(TaskDto taskDto, List<string> myTaskHandlerIds, string accessLevel)
        {
            var isMyTask = false;
            // The list membership test appears in all three branches, so a handler outside
            // myTaskHandlerIds never makes the task "mine", whatever the rights.
            if (taskDto.CurrentHandlerList.Where(handler =>
                                            (RightsDictionary[taskDto.TaskType].Single(x => x.Key == OperationType.CanHandleMyDepartmentTask).Value && myTaskHandlerIds.Contains(handler.HandlerId))
                                            || (RightsDictionary[taskDto.TaskType].Single(x => x.Key == OperationType.CanManageTeamTask).Value && myTaskHandlerIds.Contains(handler.HandlerId))
                                            || (myTaskHandlerIds.Contains(handler.HandlerId) && (accessLevel == string.Empty || accessLevel == "3"))).FirstOrDefault() != null)
            {
                isMyTask = true;
            }            
            return isMyTask;
        }

        /// <summary>
        /// Starts from true and turns false when the user lacks the department (or team) right for
        /// this task type and every current handler is in that department (or team) list.
        /// Department and team are tested on their own, and either one can reject the task.
        /// </summary>
        internal bool IsTaskTypeAllowedForMyTask(TaskType taskType, List<TaskHandlerDto> currentHandlerList, List<string> myDepartmentEmployeeList,List<string> myTeamEmployeeList)
        {
            bool isTaskTypeAllowedForMyTask = true;
            if (myDepartmentEmployeeList != null && myDepartmentEmployeeList.Any())
            {
                if (!RightsDictionary[taskType].Single(x => x.Key == OperationType.CanHandleMyDepartmentTask).Value
                    && (currentHandlerList != null && currentHandlerList.All(x => myDepartmentEmployeeList.Contains(x.HandlerId))))
                {
                    isTaskTypeAllowedForMyTask = false;
                }
            }

            if (myTeamEmployeeList != null && myTeamEmployeeList.Any())
            {
                if (!RightsDictionary[taskType].Single(x => x.Key == OperationType.CanManageTeamTask).Value
                    && (currentHandlerList != null && currentHandlerList.All(x => myTeamEmployeeList.Contains(x.HandlerId))))
                {
                    isTaskTypeAllowedForMyTask = false;
                }
            }
            return isTaskTypeAllowedForMyTask;
        }

        /// <summary>
        /// Merges the local-group AccessLevels of the task's current handlers into one level using
        /// GetAccessLevel. It returns an empty string when no privilege applies. Both lists must be
        /// non-null, because Any() is called on them at once.
        /// </summary>
        internal string GetTaskAccessLevel(TaskDto taskDto, List<LocalGroupPrivilege> employeeWiseAllowDataPrivileges)
        {
            String taskAccessLevel = string.Empty;
            if (employeeWiseAllowDataPrivileges.Any() && taskDto.CurrentHandlerList.Any())
            {
                // First pass: privileges of current handlers that name a specific ObjectSource. Of
                // these, only the ones whose source converts to this task's type are merged, and
                // only if their AccessLevel is not empty.
                var employeeWiseHandlerPrivileges =
                    employeeWiseAllowDataPrivileges.Where(
                        x => taskDto.CurrentHandlerList.Select(t => t.HandlerId).Contains(x.UserId) &&
                            !string.IsNullOrEmpty(x.ObjectSource));
                if (employeeWiseHandlerPrivileges != null &&
                    employeeWiseHandlerPrivileges.Any())
                {
                    foreach (LocalGroupPrivilege localEmployeeHandlePrivilege in employeeWiseHandlerPrivileges)
                    {
                        if (taskDto.TaskType == Cdr.Global.ConvertToTaskType(localEmployeeHandlePrivilege.ObjectSource) &&
                            !string.IsNullOrEmpty(localEmployeeHandlePrivilege.AccessLevel))
                        {
                            taskAccessLevel = GetAccessLevel(taskAccessLevel, localEmployeeHandlePrivilege.AccessLevel);
                        }
                    }
                }

                // Fallback: only when no type-specific level was found are the handlers'
                // privileges with no ObjectSource used. So a type-specific level always takes
                // priority over a general one.
                if(string.IsNullOrEmpty(taskAccessLevel))
                {
                    var employeeWiseHandlerEmptyPrivileges =
                    employeeWiseAllowDataPrivileges.Where(
                        x => taskDto.CurrentHandlerList.Select(t => t.HandlerId).Contains(x.UserId) &&
                        string.IsNullOrEmpty(x.ObjectSource));
                    if (employeeWiseHandlerEmptyPrivileges != null &&
                        employeeWiseHandlerEmptyPrivileges.Any())
                    {
                        foreach (LocalGroupPrivilege localEmployeeHandlePrivilege in employeeWiseHandlerEmptyPrivileges)
                        {
                            // Unlike the first pass, empty AccessLevels are not skipped here.
                            // GetAccessLevel just keeps the current value in that case.
                            taskAccessLevel = GetAccessLevel(taskAccessLevel, localEmployeeHandlePrivilege.AccessLevel);
                        }
                    }
                }
            }
            return taskAccessLevel;
        }


        /// <summary>
        /// Decides full visibility through a series of checks, stopping at the first that passes.
        /// The cheap in-memory checks come first, and GetHandlerIdListWithFullAccess, which does
        /// the directory and mailbox lookups, runs only when all of them fail. nnpIds must be
        /// non-null.
        /// </summary>
        internal bool CanViewCompletely(TaskDto taskDto, string userId, string sessionId,List<string> nnpIds,string roleId)
        {            
            // Both rights are tested for the task's own type only, not across all types.
            if (RightsDictionary[taskDto.TaskType].Single(x => x.Key == OperationType.CanHandleAnyTask).Value)
            {               
                return true;               
            }
            if (RightsDictionary[taskDto.TaskType].Single(x => x.Key == OperationType.ViewAll).Value)
            {              
                return true;                
            }
            // Creator or direct current handler. CurrentHandlerList must be non-null here, since
            // Exists is called on it directly.
            if (taskDto.CreatedById == userId || taskDto.CurrentHandlerList.Exists(h => h.HandlerId == userId))
            {                
                return true;                
            }
            if (nnpIds.Any() && taskDto.CurrentHandlerList.Exists(h => nnpIds.Contains(h.HandlerId)))
            {
                return true;
            }
            // Matching only applies when the user has a role id. This stops an empty role id from
            // matching a task whose RoleId is empty.
            if (!string.IsNullOrEmpty(roleId) && taskDto.RoleId == roleId)
            {
                return true;
            }            
            var fullAccessHandlerList = GetHandlerIdListWithFullAccess(userId, sessionId, taskDto);
            if (fullAccessHandlerList.Any() && taskDto.CurrentHandlerList.Any(x => fullAccessHandlerList.Contains(x.HandlerId)))
            {
                return true;
            }            
            return false;
        }

        /// <summary>
        /// Collects the handler ids whose tasks the user may view completely: the user's department
        /// id, department employees (with the department right), team employees (with the team
        /// right), and task mailboxes. The user's own id is not added here. CanViewCompletely
        /// checks it earlier.
        /// </summary>
        internal List<string> GetHandlerIdListWithFullAccess(string userId, string sessionId, TaskDto taskDto)
        {
            var handlerIdWithFullAccessList = new List<string>();
            var departmentId = Cdr.Global.GetDepartmentIdOfEmployee(userId);
            // The department id is added whether or not the department right is held. Only the
            // employee expansion needs the right.
            if (!string.IsNullOrEmpty(departmentId))
            {
                handlerIdWithFullAccessList.Add(departmentId);
            }
            if (IsAuthorizeForMyDepartmentTasks())
            {
                if (!string.IsNullOrEmpty(departmentId))
                {
                    _logger.Debug("Getting My department's EmployeeIds");
                    var myDepartmentEmployeeList = Cdr.Global.GetEmployeeIdListFromDepartment(departmentId);
                    if (myDepartmentEmployeeList != null && myDepartmentEmployeeList.Any())
                    {
                        _logger.DebugFormat("Adding my department's employees: {0} to handler list", myDepartmentEmployeeList.Count);
                        handlerIdWithFullAccessList.AddRange(myDepartmentEmployeeList);
                    }
                }
            }
            if (IsUserAuthorizeForManageMyTeamTasks())
            {
                _logger.Debug("Getting My team's EmployeeIds form manager id");
                var myTeamEmployeeList = Cdr.Global.GetEmployeeIdListFromManagerId(userId);
                if (myTeamEmployeeList != null && myTeamEmployeeList.Any())
                {
                    _logger.DebugFormat("Adding my manager's employees: {0} to handler list", myTeamEmployeeList.Count);
                    handlerIdWithFullAccessList.AddRange(myTeamEmployeeList);
                }
            }

            // Only the first current handler's type decides whether mailboxes are considered. A
            // mailbox in a later position does not add mailbox ids.
            if (taskDto.CurrentHandlerList != null && taskDto.CurrentHandlerList.Count > 0
                && taskDto.CurrentHandlerList[0].HandlerType == TaskHandlerType.Mailbox)
            {
                var taskMailboxDtoCollection = Cdr.Global.GetAllTaskMailboxes();
                if (taskMailboxDtoCollection != null && taskMailboxDtoCollection.Any())
                {
                    // In location-based mode every mailbox id is added. Otherwise a mailbox counts
                    // only if its semicolon-separated Handlers string contains the user id
                    // exactly. For example, "u1;u2" matches u2, but "u1; u2" does not.
                    var mailboxIds = HandlerSettings.isLocationBasedTasks ? taskMailboxDtoCollection.Select(x => x.Id) : taskMailboxDtoCollection.Where(x => x.Handlers != null && x.Handlers.Split(';').Contains(userId)).Select(x => x.Id);
                    if (mailboxIds != null && mailboxIds.Any())
                    {
                        handlerIdWithFullAccessList.AddRange(mailboxIds);
                    }
                }
            }

            // Duplicates can come from overlapping department and team lists, so they are removed
            // before returning.
            return handlerIdWithFullAccessList.Distinct().ToList();
        }
        /// <summary>
        /// Used by GetTaskAccessLevel to fold the levels of several privileges into one, each call
        /// taking the level held so far and the next one.
        /// </summary>
        private string GetAccessLevel(string accessLevel, string newLevel)
        {
            // Combines two local-group access levels into one. The first non-empty level is taken
            // as is. After that, "3" always wins, "0" replaces "1" or "2", and "1" replaces "2".
            // Every other pair keeps the level held. For example, "2" then "1" gives "1", "1"
            // then "0" gives "0", and "3" then "2" stays "3", so the order does not matter.
            if (string.IsNullOrEmpty(accessLevel))
            {
                // When newLevel is also empty, the level stays empty. The next non-empty level is
                // then taken as the first one.
                accessLevel = newLevel;
            }
            else
            {
                if (newLevel == "3")
                {
                    accessLevel = "3";
                }
                else if (newLevel == "0" && (accessLevel == "1" || accessLevel == "2"))
                {
                    accessLevel = "0";
                }
                else if (newLevel == "1" && accessLevel == "2")
                {
                    accessLevel = "1";
                }
            }
            return accessLevel;
        }
    }
}
