/*
 * Answers a bus request for a user's pending-task counts and sends the result back to the sender.
 * Handle runs GetPendingTasks and then SendpendingTaskDtoListResponse. GetPendingTasks checks the
 * user's task rights and picks one of three ways to find the user's handler ids or tasks: by role,
 * by the right to handle any task, or from the user's own ids plus task mailboxes. It then counts
 * open tasks through NHibernate queries, with GetMyTaskCount deciding which tasks count.
 * Location-based settings change both the handler list (GetLocationBaseHandlerList) and the final
 * filtering.
 */
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Tasks.Entities;
using Dorneno.Kcs.Tasks.Messages;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NHibernate;
using NHibernate.Criterion;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System;
using System.Collections.Generic;
using System.Linq;
using JT = Dorneno.Kcs.Configuration.ApplicationSettings;


namespace Dorneno.Kcs.Tasks.Cdr
{
    /// <summary>
    /// Handles FetchPendingTaskCountRequest messages and replies with one PendingItemsCountDto of
    /// type Task per authorized request.
    /// </summary>
    public class PendingTaskHandler : IHandleMessages<FetchPendingTaskCountRequest>
    {
        /// <summary>
        /// Bus the reply is sent on; it is set once in the constructor and exposed through Bus.
        /// </summary>
        private readonly IBus _bus;
        private ILog _logger;
        const string publicRightsAccessType = "0";
        const string partialRightsAccessType = "1";

        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }

        public PendingTaskHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(PendingTaskHandler));
        }

        /// <summary>
        /// Counts synchronously, then awaits the reply. Errors during counting are logged inside
        /// GetPendingTasks, so a reply is still sent, with an empty list in that case.
        /// </summary>
        public async System.Threading.Tasks.Task Handle(FetchPendingTaskCountRequest message)
        {
            _logger.Debug("Received: PendingTaskHandler > FetchPendingTaskCountRequest message");

            var pendingTaskDtoList = this.GetPendingTasks(message);

            await this.SendpendingTaskDtoListResponse(pendingTaskDtoList, message);
        }

        /// <summary>
        /// Builds the reply and sends it to the address the request named.
        /// </summary>
        private async System.Threading.Tasks.Task SendpendingTaskDtoListResponse(List<PendingItemsCountDto> pendingItemsCountDtoList, FetchPendingTaskCountRequest requestMessage)
        {
            var response = new FetchPendingItemCountResponse
            {
                Handler = this.GetType().FullName,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"],
                PendingItemsCountDtoList = pendingItemsCountDtoList
            };
            // InstantiateFrom derives the outgoing message from the request; the reply is what it
            // returns.
            FetchPendingItemCountResponse responseMessage = response.InstantiateFrom<FetchPendingTaskCountRequest, FetchPendingItemCountResponse>(requestMessage);

            await AldevikBus.Send(this.Bus, requestMessage.ReturnAddress, responseMessage);
        }

        /// <summary>
        /// Returns a list with at most one entry. It is empty when the user lacks task rights or
        /// when any step throws.
        /// </summary>
        private List<PendingItemsCountDto> GetPendingTasks(Message message)
        {
            _logger.Debug("Start: GetPendingTasks with userId: " + message.UserId);

            var pendingItemsCountDtoList = new List<PendingItemsCountDto>();

            // Any exception is logged and swallowed, so a failed count never escapes to Rebus.
            try
            {
                var taskAuthorization = new TaskAuthorization(message);

                if (taskAuthorization.IsUserAuthorizeForTasks())
                {
                    List<string> myTaskHandlerIds = new List<string>();
                    List<string> myDepartmentEmployeeList = new List<string>();
                    List<string> myTeamEmployeeList = new List<string>();
                    int myTaskCount = 0;
                    int myUnReplyCount = 0;


                    using (var persistenceManager = new PersistenceManager())
                    {
                        using (var p = persistenceManager.CdrPersistenceManager())
                        {
                            // Chooses the source of handler ids. With a role id the ids come from
                            // the role. With the right to handle any task, counts are taken
                            // directly and myTaskHandlerIds stays empty, so the later per-handler
                            // block is skipped. Otherwise the ids come from the user's own rights
                            // and mailboxes.
                            if (!string.IsNullOrEmpty(message.RoleId))
                            {
                                myTaskHandlerIds = new List<string>();
                                myTaskHandlerIds.Add(message.UserId);
                                // The role's ids are added after the user's own id, so the user is
                                // always the first handler id in this branch.
                                var myFeedNNPIdList = Global.GetNNPIdListByRole(message.RoleId);

                                if (myFeedNNPIdList.Any())
                                {
                                    myTaskHandlerIds.AddRange(myFeedNNPIdList);
                                }

                                _logger.DebugFormat("MyTaskHandlers count is {0} for Role Id: {1}", myTaskHandlerIds.Count, message.RoleId);
                            }
                            else if (taskAuthorization.IsUserAuthorizeForCanHandleAnyTasks())
                            {
                                // In location mode only tasks whose handler is tied to one of the
                                // user's locations count. Otherwise every task matching the status
                                // query counts.
                                if (HandlerSettings.isLocationBasedTasks)
                                {
                                    var locationBaseHandlerList = this.GetLocationBaseHandlerList(message);
                                    if (locationBaseHandlerList.Any())
                                    {
                                        // Tasks are paged 500 rows at a time. Because of the outer
                                        // joins, a page holds joined rows rather than whole tasks,
                                        // so the same task can come back more than once.
                                        var skip = 0;
                                        var take = 500;
                                        List<Task> allTasks = new List<Task>();
                                        // Left joins keep tasks that have no history or handlers.
                                        // The descending order on the history date gives the
                                        // paging a stable sequence. Only Forwarded or Replied
                                        // tasks are selected.
                                        ICriteria query = p.Session.CreateCriteria(typeof(Task), "Task")
                                                    .CreateAlias("Task.TaskHistoryList", "TaskHistory", NHibernate.SqlCommand.JoinType.LeftOuterJoin)
                                                    .AddOrder(Order.Desc("TaskHistory.DateRecorded"))
                                                    .CreateAlias("TaskHistory.TaskHandlerList", "TaskHandler", NHibernate.SqlCommand.JoinType.LeftOuterJoin)
                                                    .Add(Restrictions.Or
                                                    (Restrictions.Eq("Task.CurrentStatus", TaskStatus.Forwarded),
                                                    Restrictions.Eq("Task.CurrentStatus", TaskStatus.Replied)));
                                        // The loop stops at the first empty page. With skip 0,
                                        // 500, 1000 and so on, a table of 1200 matching rows needs
                                        // four queries.
                                        while (true)
                                        {
                                            query.SetTimeout(0);
                                            query.SetFirstResult(skip).SetMaxResults(take);
                                            var taskList = query.List<Task>();
                                            if (!taskList.Any())
                                                break;
                                            // A task is kept only if the first handler of its
                                            // first loaded history has an id in the location
                                            // handler list. Distinct removes repeats within the
                                            // page.
                                            taskList = taskList.Where(x => x.TaskHistoryList.Any() && x.TaskHistoryList.First().TaskHandlerList.Any() && locationBaseHandlerList.Contains(x.TaskHistoryList.First().TaskHandlerList.First().HandlerId)).Distinct().ToList();
                                            allTasks.AddRange(taskList);
                                            skip += take;
                                        }
                                        // The second Distinct removes a task that appeared on more
                                        // than one page before it is counted.
                                        myTaskCount = allTasks.Distinct().Count();
                                        myUnReplyCount += allTasks.Distinct().Count(t => t.CurrentStatus == Dtos.TaskStatus.Replied);
                                    }
                                }
                                else
                                {
                                    // The status numbers are compared directly in HQL; the count
                                    // below then splits off the Replied tasks in code.
                                    string sqlStatement = "select t from Dorneno.Kcs.Tasks.Entities.Task t where (t.CurrentStatus = 1 or t.CurrentStatus = 7)";

                                    IQuery query = p.Session.CreateQuery(sqlStatement);

                                    query.SetTimeout(-1);

                                    // Distinct runs on the returned Task objects before both
                                    // counts, so a repeated entity is counted once.
                                    var results = query.List<Task>().Distinct();
                                    myTaskCount = results.Count();
                                    myUnReplyCount += results.Count(t => t.CurrentStatus == Dtos.TaskStatus.Replied);
                                }
                            }
                            else
                            {
                                // GetMyTaskHandlerIds also fills the department and team lists
                                // through ref. GetMyTaskCount uses those lists later.
                                myTaskHandlerIds = taskAuthorization.GetMyTaskHandlerIds(message.UserId, message.SessionId, null, ref myDepartmentEmployeeList, ref myTeamEmployeeList);
                                var allTaskMailbox = Global.GetAllTaskMailboxes();
                                if (allTaskMailbox != null && allTaskMailbox.Any())
                                {
                                    // In location mode every task mailbox id is added, and
                                    // GetMyTaskCount filters by location later. Otherwise only
                                    // mailboxes whose semicolon-separated Handlers list holds the
                                    // user id are added. For example, "a;b;c" matches user "b" but
                                    // not "bb".
                                    IEnumerable<string> taskMailboxHandlers = HandlerSettings.isLocationBasedTasks ? allTaskMailbox.Select(x => x.Id) : allTaskMailbox.Where(x => x.Handlers.Split(';').Contains(message.UserId)).Select(x => x.Id);
                                    myTaskHandlerIds.AddRange(taskMailboxHandlers);
                                }
                            }

                            if (myTaskHandlerIds.Any())
                            {
                                // Tracks task ids across slices of handler ids, so a task matched
                                // by two slices is counted only in the first.
                                HashSet<object> seenTaskIds = new HashSet<object>();
                                // Handler ids go into the IN list 200 at a time. For example, 450
                                // ids give slices starting at 0, 200 and 400, the last holding 50
                                // ids.
                                for (int skipCount = 0; skipCount < (myTaskHandlerIds.Count); skipCount = skipCount + 200)
                                {
                                    //HQL
                                    //Fetching all ongoing tasks for a particular user
                                    string hql = "select t from Dorneno.Kcs.Tasks.Entities.Task t left join fetch t.TaskHistoryList history left join fetch history.TaskHandlerList handler where (t.CurrentStatus = 1 and handler.HandlerId in (:handlerIds)) or "
                                        + "(t.CurrentStatus != 4 and t.CurrentStatus != 5 and t.CurrentStatus != 6 and t.class = 5 and t.CreatedById = :userId)";

                                    // On the first slice only, a user who can handle any task type
                                    // gets the query from TaskAuthorization in place of the
                                    // handler-based HQL.
                                    if (taskAuthorization.IsUserAuthorizeForCanHandleAnyTaskType() && skipCount == 0)
                                    {
                                        hql = taskAuthorization.GetQueryForCanHandleAnyTaskType();
                                    }

                                    IQuery query = p.Session.CreateQuery(hql);
                                    // The handler-id slice is bound on every pass, whichever query
                                    // text is in use.
                                    query.SetParameterList("handlerIds", myTaskHandlerIds.Skip(skipCount).Take(200).ToList());
                                    // userId is bound only if the chosen query declares it,
                                    // because the replacement query may not use that parameter.
                                    if (query.NamedParameters.Contains("userId"))
                                    {
                                        query.SetParameter("userId", message.UserId);
                                    }
                                    query.SetTimeout(-1);
                                    List<Task> taskList = query.List<Task>().Distinct().ToList();
                                    // HashSet.Add returns false for an id already seen, so this
                                    // filter keeps only tasks new to this pass.
                                    taskList = taskList.Where(x => seenTaskIds.Add(x.Id)).ToList();

                                    if (taskList != null && taskList.Count > 0)
                                    {
                                        // Tasks are split into groups of 500 so the IN list of
                                        // task ids in the history query stays bounded.
                                        IEnumerable<List<Task>> taskChunksList = taskList.Split(500);

                                        foreach (List<Task> currentList in taskChunksList)
                                        {
                                            _logger.DebugFormat("Fetching task : {0}", currentList.Count);
                                            // Loads the full history, with handlers, for the tasks
                                            // in the chunk. GetMyTaskCount matches histories to
                                            // tasks by TaskId.
                                            IQuery taskHistoryListQuery = p.Session.CreateQuery("select th from Dorneno.Kcs.Tasks.Entities.TaskHistory th left join fetch th.TaskHandlerList where th.TaskId in (:taskIds) ");
                                            taskHistoryListQuery.SetParameterList("taskIds", currentList.Select(x => x.Id).ToList());
                                            taskHistoryListQuery.SetTimeout(-1);
                                            List<TaskHistory> taskHistryList = taskHistoryListQuery.List<TaskHistory>().ToList();

                                            // Counts from every slice and chunk are summed; tasks
                                            // already seen in an earlier slice of handler ids are
                                            // skipped.
                                            myTaskCount = myTaskCount + this.GetMyTaskCount(currentList, taskHistryList, myTaskHandlerIds, message.UserId, taskAuthorization, myDepartmentEmployeeList, myTeamEmployeeList);
                                            // The unreplied count takes the fetched tasks with
                                            // Replied status that GetMyTaskCount keeps.
                                            myUnReplyCount += this.GetMyTaskCount(currentList.Where(t => t.CurrentStatus == Dtos.TaskStatus.Replied).ToList(), taskHistryList, myTaskHandlerIds, message.UserId, taskAuthorization, myDepartmentEmployeeList, myTeamEmployeeList);
                                        }
                                    }
                                }
                            }

                            // Both counts go into one DTO for the requesting user, also when they
                            // are zero.
                            var pendingTasks = new PendingItemsCountDto
                            {
                                ItemType = PendingItemType.Task,
                                UserID = message.UserId,
                                Count = myTaskCount,
                                UnreplyCount = myUnReplyCount
                            };
                            pendingItemsCountDtoList.Add(pendingTasks);

                            _logger.DebugFormat("Count of my pending tasks : {0}", pendingTasks.Count);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the exception and falls through, so the method returns whatever was added
                // before the failure, which is nothing, since the DTO is added last.
                _logger.Error(ex);
            }

            _logger.Debug("Start: GetPendingTasks with userId: " + message.UserId);

            return pendingItemsCountDtoList;
        }
        /// <summary>
        /// Returns the ids of task mailboxes and employees whose location appears in one of the
        /// user's mailbox names. A mailbox id and an employee id can both appear.
        /// </summary>
        private List<string> GetLocationBaseHandlerList(Message message)
        {
            List<string> handlerList = new List<string>();
            var selectedEWSMailboxByUser = Global.GetMailboxesForUser(message.UserId);
            var allTaskMailbox = Global.GetAllTaskMailboxes();
            // Mailbox matching is skipped when either list is empty, but the employee matching
            // below still runs.
            if (allTaskMailbox.Any() && selectedEWSMailboxByUser.Any())
            {
                // Maps mailbox id to location. Dictionary.Add throws if two task mailboxes share
                // an id, and the caller's catch then ends the count.
                Dictionary<string, string> taskMailbxHandlerLocationList = new Dictionary<string, string>();
                foreach (var handler in allTaskMailbox)
                {
                    // Only names that contain both parentheses carry a location.
                    if (!string.IsNullOrEmpty(handler.Name) && handler.Name.Contains("(") && handler.Name.Contains(")"))
                    {
                        // Keeps the text between the first '(' and the first ')', lower-cased. For
                        // example, "Support (Oslo)" becomes "oslo".
                        taskMailbxHandlerLocationList.Add(handler.Id, handler.Name.Remove(handler.Name.IndexOf(')')).Substring(handler.Name.IndexOf('(') + 1).ToLowerInvariant());
                    }
                }
                // GetMailboxesForUser returns the mailbox names lower-cased, so they match the
                // lower-case location as they are.
                var taskMailboxHandlers = taskMailbxHandlerLocationList.Where(x => selectedEWSMailboxByUser.Exists(t => t.Contains(x.Value))).Select(x => x.Key);
                handlerList.AddRange(taskMailboxHandlers);
            }
            // Employees match when their location, compared case-insensitively, is contained in
            // any of the user's mailbox names. For example, location "Oslo" matches a mailbox
            // named "support oslo".
            var EmployeeWithLocationList = Global.GetAllEmployeesWithLocationOnly();
            if (EmployeeWithLocationList.Any())
            {
                EmployeeWithLocationList = EmployeeWithLocationList.Where(x => !string.IsNullOrEmpty(x.Location) && selectedEWSMailboxByUser.Exists(t => t.ToLowerInvariant().Contains(x.Location.ToLowerInvariant()))).ToList();
                if (EmployeeWithLocationList.Any())
                    handlerList.AddRange(EmployeeWithLocationList.Select(x => x.Id).ToList());
            }
            return handlerList;
        }

        /// <summary>
        /// Orders histories newest first by DateRecorded and puts null entries last. For example,
        /// dates 1 May and 3 May sort as 3 May then 1 May, because the target is compared with the
        /// source in reverse.
        /// </summary>
        private static int CompareHistoryByDate(TaskHistoryDto source, TaskHistoryDto target)
        {
            return target == null ? (source == null ? 0 : -1)
                     : (source == null ? 1
                       : target.DateRecorded.CompareTo(source.DateRecorded));
        }

        /// <summary>
        /// Counts the tasks in taskList that belong to the user. It fills each task's history and
        /// current handlers from taskHistoryList, applies the ownership rules in order, and then in
        /// location mode filters by location.
        /// </summary>
        private int GetMyTaskCount(IReadOnlyCollection<Task> taskList, List<TaskHistory> taskHistoryList, List<string> myTaskHandlerIds, string userId, TaskAuthorization taskAuthorization, List<string> myDepartmentEmployeeList, List<string> myTeamEmployeeList)
        {
            var myTaskCount = 0;
            List<TaskDto> myTaskList = new List<TaskDto>();

            if (taskList != null && taskList.Count > 0)
            {
                // Mailboxes and employee locations are loaded once per call and reused for every
                // task in the chunk.
                var taskMailboxList = Global.GetAllTaskMailboxes();
                List<EmployeeDto> allEmployeeWithLocation = new List<EmployeeDto>();
                if (HandlerSettings.isLocationBasedTasks)
                {
                    allEmployeeWithLocation = Global.GetAllEmployeesWithLocationOnly();
                }
                foreach (Task task in taskList)
                {
                    TaskDto currentTask = Dorneno.Kcs.Tasks.Entities.Task.ToDto(task, false);

                    // The history is replaced only when the entity loaded some history. The DTO's
                    // list is then rebuilt from the chunk's separately fetched histories for this
                    // task.
                    if (task.TaskHistoryList != null && task.TaskHistoryList.Any())
                    {
                        currentTask.TaskHistoryList = TaskHistory.ToDto(taskHistoryList.FindAll(x => x.TaskId == task.Id));
                        currentTask.TaskHistoryList.Sort(Global.CompareHistoryByDate);
                        // The current handlers are those of the first history after sorting.
                        currentTask.CurrentHandlerList = currentTask.TaskHistoryList[0].TaskHandlerList;
                    }

                    if (HandlerSettings.isLocationBasedTasks)
                        Global.SetLocation(ref currentTask, allEmployeeWithLocation, taskMailboxList);

                    // Rules are tried in order. The task counts if the user is a current handler,
                    // or if the user created a Retention task. Otherwise the type, department and
                    // team rights decide.
                    if (currentTask.CurrentHandlerList.Any(x => x.HandlerId == userId))
                    {
                        myTaskList.Add(currentTask);
                    }
                    else if (currentTask.TaskType == Dtos.TaskType.Retention && currentTask.CreatedById == userId)
                    {
                        myTaskList.Add(currentTask);
                    }
                    else
                    {
                        currentTask.IsMyTask = taskAuthorization.IsTaskTypeAllowedForMyTask(currentTask.TaskType, currentTask.CurrentHandlerList, myDepartmentEmployeeList, myTeamEmployeeList);

                        if (currentTask.IsMyTask)
                        {
                            bool canAddToMyTaskList = true;
                            // With no handler ids, a task allowed by type counts. With handler
                            // ids, one of its current handlers must be in the list; if none is,
                            // the task still counts when the user holds CanHandleAnyTask for that
                            // task type.
                            if (myTaskHandlerIds.Any())
                            {
                                canAddToMyTaskList = currentTask.CurrentHandlerList.Any(x => myTaskHandlerIds.Contains(x.HandlerId));
                            }

                            if (canAddToMyTaskList)
                            {
                                myTaskList.Add(currentTask);
                            }
                            else
                            {
                                // Single requires exactly one CanHandleAnyTask entry for the task
                                // type; a missing or repeated entry throws, and the caller's catch
                                // ends the count.
                                var taskRights = taskAuthorization.RightsDictionary[currentTask.TaskType].Single(x => x.Key == OperationType.CanHandleAnyTask).Value;

                                if (taskRights)
                                {
                                    myTaskList.Add(currentTask);
                                }
                            }
                        }
                    }
                }
            }

            // This filter runs after the ownership rules. If the user has no mailboxes, no tasks
            // are removed.
            if (HandlerSettings.isLocationBasedTasks)
            {
                var locationList = Global.GetMailboxesForUser(userId);
                if (locationList != null && locationList.Any())
                {
                    // A task is kept only when it has a location and that location is a substring
                    // of one of the user's mailbox names. Tasks without a location are dropped.
                    myTaskList = myTaskList.FindAll(t => !string.IsNullOrEmpty(t.Location) && locationList.Exists(l => l.Contains(t.Location)));
                }
            }


            myTaskCount = myTaskList.Count;

            return myTaskCount;
        }

        /// <summary>
        /// Fetches every employee's ID and DEPARTMENTID from the OData endpoint. Entries without an
        /// ID property are left out.
        /// </summary>
        private static IEnumerable<JObject> GetAllEmployees()
        {
            IList<JObject> final = new List<JObject>();
            using (var client = new KcsWebClient())
            {
                // callback=? asks for a JSONP-style reply, so the body arrives wrapped in a
                // callback and must be unwrapped before parsing.
                var response = client.DownloadString(JT.EnvironmentVariable.ODataBaseURL + "Employees?$select=ID,DEPARTMENTID&callback=?");
                if (!string.IsNullOrEmpty(response))
                {
                    // Strips any leading '?' and '(' characters and any trailing ')' and ';'
                    // characters. For example, "?([{...}]);" becomes "[{...}]", which then parses
                    // as a JSON array.
                    var jsonResponse = JsonConvert.DeserializeObject<JArray>(response.TrimStart(new[] { '?', '(' }).TrimEnd(new[] { ')', ';' }));
                    if (jsonResponse == null)
                    {
                        return final;
                    }

                    // A null item or an object without ID is skipped; the rest are kept as
                    // returned.
                    foreach (JObject item in jsonResponse)
                    {
                        if (item != null && item.Property("ID") != null)
                        {
                            final.Add(item);
                        }
                    }
                }
            }

            return final;
        }
    }
}
