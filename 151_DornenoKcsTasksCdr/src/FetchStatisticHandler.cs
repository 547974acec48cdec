/*
 * Answers a statistics request with per-type task counts for the requesting user, their department
 * and their role. Handle builds a list of handler ids and queries open tasks in slices of 100 ids,
 * then reloads each task's full history. It also loads every task created since local midnight.
 * SendFetchStatisticResponse narrows those two lists six ways through the Get… filters and counts
 * each one with GetTaskByList. Whether a task is handled by someone depends only on its newest
 * history entry, checked in IsHandler. If anything throws, a response with empty counts is still
 * sent before the error is logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Tasks.Entities;
using Dorneno.Kcs.Tasks.Messages;
using log4net;
using NHibernate;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Messages;

namespace Dorneno.Kcs.Tasks.Cdr
{
    public class FetchStatisticHandler : IHandleMessages<FetchStatisticRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;

        public FetchStatisticHandler(IBus bus)
        {
            _bus = bus;
            // The logger is named after this handler type; _bus is used only to send the response.
            _logger = LogManager.GetLogger(typeof(FetchStatisticHandler));
        }

        public async System.Threading.Tasks.Task Handle(FetchStatisticRequest message)
        {
            try
            {
                _logger.Debug("Received fetch statistic request");
                using (PersistenceManager persistenceManager = new PersistenceManager())
                using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    var openedTaskList = new List<Task>();
                    var createdTaskList = new List<Task>();
                    // An empty list means the user has no department, and the code below then
                    // falls back to the user's own id.
                    List<string> memberOfDepartmentList = GetMemberOfDepartment(message);
                    List<string> nnpIds = Global.GetNNPIdListByRole(message.RoleId);
                    var filterIds = new List<string>();
                    // Department members replace the user's own id rather than adding to it, and
                    // role NNP ids are appended either way, so filterIds holds at least one entry.
                    if (memberOfDepartmentList.Any())

                    {
                        filterIds.AddRange(memberOfDepartmentList);
                    }
                    else
                    {
                        filterIds.Add(message.UserId);
                    }
                    if (nnpIds.Any())
                    {
                        filterIds.AddRange(nnpIds);
                    }

                    int skipVariable = 0;
                    string handlerList = string.Join(",", filterIds);
                    _logger.DebugFormat("HandlerList: {0}", handlerList);
                    // The ids are queried 100 at a time, which keeps each IN list short. For
                    // example, 250 ids give three queries, taking ids 0–99, 100–199 and 200–249.
                    while (skipVariable < filterIds.Count)
                    {
                        // Because AND binds tighter than OR, this reads as (open status and
                        // handler in the slice) or (the created-by condition). The second branch
                        // ignores the slice, so those tasks come back from every query.
                        var hqlOpenedTask = "select t from Dorneno.Kcs.Tasks.Entities.Task t left join fetch t.TaskHistoryList history left join fetch history.TaskHandlerList handler where (t.CurrentStatus = 1 or t.CurrentStatus = 7) and handler.HandlerId in (:handlerIds) or " +
                            "(t.CurrentStatus != 4 and t.CurrentStatus != 5 and t.CurrentStatus != 6 and t.class = 5 and t.CreatedById = :createdById)";

                        ISession session = cdrPersistenceManager.Session;
                        IQuery queryOpenedTask = session.CreateQuery(hqlOpenedTask);
                        queryOpenedTask.SetParameterList("handlerIds", filterIds.Skip(skipVariable).Take(100).ToList());
                        queryOpenedTask.SetParameter("createdById", message.UserId);
                        queryOpenedTask.SetTimeout(-1);
                        // Distinct removes the repeated root rows that the join fetch returns once
                        // per history and handler row.
                        var openedTasks = queryOpenedTask.List<Task>().Distinct().ToList();
                        if (openedTasks.Any())
                        {
                            // The first query filters on the fetched handlers, so the loaded
                            // collections may hold only matching entries. Histories are reloaded
                            // here without that filter so that IsHandler sees each task's real
                            // newest entry.
                            IQuery queryTaskHistory = session.CreateQuery("select th from Dorneno.Kcs.Tasks.Entities.TaskHistory th left join fetch th.TaskHandlerList where th.TaskId in (:taskIds) ");
                            queryTaskHistory.SetParameterList("taskIds", openedTasks.Select(x => x.Id).ToList());
                            var taskHistoryList = queryTaskHistory.List<TaskHistory>().ToList();
                            // If no histories come back, the tasks keep the collections loaded by
                            // the first query.
                            if (taskHistoryList.Any())
                            {
                                foreach (var task in openedTasks)
                                {
                                    task.TaskHistoryList = taskHistoryList.Where(x => x.TaskId == task.Id).ToHashSet();
                                }
                            }

                            // A task found in more than one slice is added only once, so it is
                            // counted once.
                            openedTaskList.AddRange(openedTasks.Where(t => !openedTaskList.Any(o => o.Id == t.Id)).ToList());
                        }

                        skipVariable += 100;
                    }
                    
                    // This query has no creator or status condition: every task created today is
                    // loaded and narrowed later in memory by the Created… filters.
                    IQuery createdTaskQuery = cdrPersistenceManager.Session
                        .CreateQuery("select t from Dorneno.Kcs.Tasks.Entities.Task t where t.CreatedDate >= :CreatedDate");
                    createdTaskQuery.SetParameter("CreatedDate", DateTime.Today);
                    createdTaskQuery.SetTimeout(-1);
                    createdTaskList = createdTaskQuery.List<Task>().Distinct().ToList();
                    
                    await SendFetchStatisticResponse(openedTaskList, createdTaskList, memberOfDepartmentList, nnpIds, message);
                }
            }
            catch (Exception ex)
            {
                // With all lists empty, every statistic in the reply has TotalCount 0 and no
                // items, so the caller still receives a reply of the expected shape.
                await SendFetchStatisticResponse(new List<Task>(), new List<Task>(), new List<string>(), new List<string>(), message);
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Runs six filters over the two lists and sends one response that carries the request's
        /// session and unique ids.
        /// </summary>
        private async System.Threading.Tasks.Task SendFetchStatisticResponse(IList<Task> openedTaskList,
            IList<Task> createddTaskList, List<string> departmentMemberList, List<string> nnpIds,
            FetchStatisticRequest requestMessage)
        {
            // MessageId copies the correlation id header of the incoming message from Rebus's
            // current message context, so this must run while a message is being handled.
            FetchStatisticResponse response = new FetchStatisticResponse
            {
                Handler = GetType().FullName,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                OpenedTaskOnMyName = GetOpenedTaskOnMyName(openedTaskList,requestMessage.UserId),
                OpenedTaskOnMyRole = GetOpenedTaskOnMyRole(openedTaskList,nnpIds),
                OpenedTaskOnMyDepartment = GetOpenedTaskOnMyDepartment(openedTaskList,departmentMemberList,requestMessage.UserId),
                CreatedTaskByMe = GetCreatedTaskByMe(createddTaskList,requestMessage.UserId),
                CreatedTaskByRole = GetCreatedTaskByRole(createddTaskList,requestMessage.RoleId),
                CreatedTaskByDepartment = GetCreatedTaskByDepartment(createddTaskList,departmentMemberList),
                SessionId = requestMessage.SessionId,
                UniqueId = requestMessage.UniqueId
            };

            // The response is built against the request message and then sent to the TASK hub
            // queue.
            var destinationResponse = response.InstantiateFrom<FetchStatisticRequest, FetchStatisticResponse>(requestMessage);
            await AldevikBus.Send(_bus, HubQueueName.TASK, destinationResponse);
            _logger.Debug("Sent fetch statistic response");
        }


        /// <summary>
        /// Counts open tasks whose newest history entry names this user as a handler.
        /// </summary>
        private StatisticDto GetOpenedTaskOnMyName(IList<Task> taskList, string userId)
        {
            // A null or empty list is passed on unchanged, and GetTaskByList turns it into an
            // empty statistic; the other filters do the same.
            if (taskList != null && taskList.Any())
            {
                taskList = taskList.Where(t => IsHandler(t.TaskHistoryList, new List<string> { userId })).ToList();                
            }

            return GetTaskByList(taskList);
        }
        
        private StatisticDto GetOpenedTaskOnMyRole(IList<Task> taskList, List<string> nnpIds)
        {
            if (taskList != null && taskList.Any())
            {
                taskList = taskList.Where(t => IsHandler(t.TaskHistoryList, nnpIds)).ToList();
            }

            return GetTaskByList(taskList);
        }
        
        /// <summary>
        /// A task counts if its newest entry names a department member, or if it is an
        /// InformationRequest created by the user. When the department list is empty, IsHandler
        /// returns false, so only the second condition can match.
        /// </summary>
        private StatisticDto GetOpenedTaskOnMyDepartment(IList<Task> taskList, List<string> departmentMemberList, string userId)
        {
            if (taskList != null && taskList.Any())
            {
                taskList = taskList.Where(t => IsHandler(t.TaskHistoryList, departmentMemberList) || (t.TaskType == TaskType.InformationRequest && t.CreatedById == userId)).ToList();
            }

            return GetTaskByList(taskList);
        }
        
        /// <summary>
        /// Counts today's tasks created by the user that are still Unhandled or Forwarded.
        /// </summary>
        private StatisticDto GetCreatedTaskByMe(IList<Task> taskList,string userId)
        {
            if (taskList != null && taskList.Any())
            {
                taskList = taskList.Where(c => c.CreatedById == userId && (c.CurrentStatus == TaskStatus.Unhandled || c.CurrentStatus == TaskStatus.Forwarded)).ToList();
            }

            return GetTaskByList(taskList);
        }
        
        /// <summary>
        /// Compares the task's own RoleId with the request's RoleId, not the NNP ids.
        /// </summary>
        private StatisticDto GetCreatedTaskByRole(IList<Task> taskList,string roleId)
        {
            if (taskList != null && taskList.Any())
            {
                taskList = taskList.Where(c => c.RoleId == roleId && (c.CurrentStatus == TaskStatus.Unhandled || c.CurrentStatus == TaskStatus.Forwarded)).ToList();
            }

            return GetTaskByList(taskList);
        }
        
        /// <summary>
        /// The Created… filters use the department member list directly, so an empty list matches
        /// nothing here.
        /// </summary>
        private StatisticDto GetCreatedTaskByDepartment(IList<Task> taskList,List<string> departmentMemberList)
        {
            if (taskList != null && taskList.Any())
            {
                taskList = taskList.Where(c => departmentMemberList.Contains(c.CreatedById) && (c.CurrentStatus == TaskStatus.Unhandled || c.CurrentStatus == TaskStatus.Forwarded)).ToList();
            }

            return GetTaskByList(taskList);
        }
        
        
        /// <summary>
        /// Counts five task types and adds an item only for a type with a non-zero count.
        /// TotalCount is the sum of those items, so tasks of any other type are left out. For
        /// example, 3 Contact, 0 Action and 2 InformationRequest tasks give a Contact item of 3, an
        /// Intake item of 2 and a total of 5.
        /// </summary>
        private StatisticDto GetTaskByList(IList<Task> taskList)
        {           
            StatisticDto statisticDto = new StatisticDto();
            statisticDto.StatisticItems = new List<StatisticItemDto>();
            statisticDto.TotalCount = 0;


            if (taskList != null && taskList.Any())
            {
                var count = taskList.Count(c => c.TaskType == TaskType.Contact);
                if (count > 0)
                {
                    StatisticItemDto cntc = new StatisticItemDto();
                    cntc.Type = TaskType.Contact.ToString();
                    cntc.Count = count;
                    statisticDto.StatisticItems.Add(cntc);
                }
                
                count = taskList.Count(c => c.TaskType == TaskType.Action);
                if (count > 0)
                {
                    StatisticItemDto act = new StatisticItemDto();
                    act.Type = TaskType.Action.ToString();
                    act.Count = count;
                    statisticDto.StatisticItems.Add(act);
                }
                    
                count = taskList.Count(c => c.TaskType == TaskType.InformationRequest);
                if (count > 0)
                {
                    StatisticItemDto intk = new StatisticItemDto();
                    // InformationRequest tasks are reported under the Intake type name.
                    intk.Type = TaskType.Intake.ToString();
                    intk.Count = count;
                    statisticDto.StatisticItems.Add(intk);
                }
                
                count = taskList.Count(c => c.TaskType == TaskType.Mail);
                if (count > 0)
                {
                    StatisticItemDto mail = new StatisticItemDto();
                    mail.Type = TaskType.Mail.ToString();
                    mail.Count = count;
                    statisticDto.StatisticItems.Add(mail);
                }
                
                count = taskList.Count(c => c.TaskType == TaskType.FollowUp);
                if (count > 0)
                {
                    StatisticItemDto flwp = new StatisticItemDto();
                    flwp.Type = TaskType.FollowUp.ToString();
                    flwp.Count = count;
                    statisticDto.StatisticItems.Add(flwp);
                }

                statisticDto.TotalCount = statisticDto.StatisticItems.Sum(c => c.Count);


            }

            return statisticDto;
        }
        
        
        
        /// <summary>
        ///     Checks if at least one handler is in the specified handlers list.
        /// </summary>
        /// <param name="taskHistoryList">List of TaskHistory</param>
        /// <param name="handlerList">List of NNPID's</param>
        private bool IsHandler(ISet<TaskHistory> taskHistoryList, List<string> handlerList)
        {
            // False is returned for a null or empty history set or handler list.
            bool result = false;
            if (taskHistoryList != null && taskHistoryList.Any() && handlerList != null && handlerList.Any())
            {
                // Only the history entry with the latest DateRecorded is examined. If an older
                // entry lists handler A and the newest lists B, the task counts for B only.
                result = taskHistoryList
                    .OrderByDescending(t => t.DateRecorded)
                    .ToList()[0]
                    .TaskHandlerList
                    .ToList()
                    .Exists(h => handlerList.Contains(h.HandlerId));
            }

            return result;
        }

        /// <summary>
        /// Looks up the employee's department through Global and returns its employee ids. A null
        /// or empty department id gives an empty list.
        /// </summary>
        private List<string> GetMemberOfDepartment(Dorneno.Kcs.Core.Messages.Message message)
        {
            List<string> result = new List<string>();
            string departmentId = Global.GetDepartmentIdOfEmployee(message.UserId);
            if (!string.IsNullOrEmpty(departmentId))
            {
                result = Global.GetEmployeeIdListFromDepartment(departmentId);
            }

            return result;
        }
    }
}
