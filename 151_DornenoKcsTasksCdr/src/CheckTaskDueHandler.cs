/*
 * Runs the scheduled check for overdue tasks and hands the tasks due a reminder to a local
 * SendTaskReminderRequest. A startup request only starts the schedule, by deferring a
 * scheduler-flagged request to Global.GetScheduleTime when automatic reminders are enabled. Each
 * scheduler request picks tasks on weekdays while this instance has the scheduler component
 * enabled, then defers the next one, so the requests form a loop. Task selection uses either the
 * ids in the request or all open tasks due before a cutoff. Scheduler runs then drop tasks not yet
 * due for another reminder, counting working days only.
 */
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Tasks.Entities;
using Dorneno.Kcs.Tasks.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

namespace Dorneno.Kcs.Tasks.Cdr
{
    /// <summary>
    /// Handler for CheckTaskDue Requests.
    /// The purpose of this handler is to send the request to send task reminder email to a different task so that this request can be handled without any load on current queue.
    /// </summary>
    [Schema(ClassType.Handler)]
    public class CheckTaskDueHandler : IHandleMessages<CheckTaskDueRequest>
    {
        private ILog _logger;
        private readonly IBus _bus;

        public IBus Bus
        {
            get
            {
                return _bus;
            }
        }

        public CheckTaskDueHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(CheckTaskDueHandler));
        }

        public async Task Handle(CheckTaskDueRequest requestMessage)
        {
            try
            {
                // A startup request never collects tasks itself; the log line runs even when no
                // check is scheduled.
                if (requestMessage.CalledFromStartup)
                {
                    //if call from coordinator (startup) then, schedule task reminders if setting says so.
                    if (HandlerSettings.IsTaskRemindersSendAutomatically)
                    {
                        await _bus.DeferLocal(Global.GetScheduleTime(), new CheckTaskDueRequest { IsFromScheduler = true });
                    }
                    _logger.DebugFormat("Set defer time for auto task reminder: {0}", Global.GetScheduleTime());
                }
                else
                {
                    //Get all the Task not close and not over the required date.
                    if (DateTime.Now.DayOfWeek != DayOfWeek.Saturday && DateTime.Now.DayOfWeek != DayOfWeek.Sunday && LoadBalanceManager.IsSchedulerComponentEnabled)
                    {
                        // A request without a session falls back to the static web API token for
                        // the downstream reminder work.
                        requestMessage.SessionId = requestMessage.SessionId ?? SessionTokenManager.StaticWebApiToken;
                        Dictionary<string, Core.Dtos.BaseDto> employeeList = Global.FetchEmployees();
                        var taskDtoIdList = GetUnhandledTaskList(requestMessage.TaskIdList, requestMessage.SessionId, employeeList, requestMessage.IsFromScheduler);
                        if (taskDtoIdList != null && taskDtoIdList.Count > 0)
                        {
                            _logger.Debug("taskDtoIdList count: " + taskDtoIdList.Count.ToString());
                            //All the task which are due for reminder, send them to a new handler (SendTaskReminderHandler.cs) which will send the task reminders on these Task.
                            var sendTaskReminderRequest = new SendTaskReminderRequest { TaskDtoIds = taskDtoIdList };
                            sendTaskReminderRequest.SessionId = requestMessage.SessionId;
                            sendTaskReminderRequest.UserId = requestMessage.UserId;
                            sendTaskReminderRequest.UICulture = requestMessage.UICulture;
                            sendTaskReminderRequest.MessageId = requestMessage.MessageId;
                            sendTaskReminderRequest.FromHandler = "Dorneno.Kcs.Tasks.Cdr";

                            // The reminder sending goes to this endpoint's own queue as a separate
                            // message, so this handler only selects ids.
                            await _bus.SendLocal(sendTaskReminderRequest);
                        }
                    }
                    // Rescheduling sits outside the weekday check, so the loop survives weekends
                    // and errors in the reminder step; after an exception before this point the
                    // next check is deferred in the catch block.
                    if (requestMessage.IsFromScheduler)
                    {
                        //Reschedule handler for next task due check
                        await _bus.DeferLocal(Global.GetScheduleTime(), new CheckTaskDueRequest { IsFromScheduler = true });
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Only scheduler requests reschedule after an error. The defer is wrapped again so
                // that a failure here is logged rather than thrown, as nothing else would catch
                // it.
                if (requestMessage.IsFromScheduler)
                {
                    try
                    {
                        //Reschedule handler for next task due check
                        await _bus.DeferLocal(Global.GetScheduleTime(), new CheckTaskDueRequest { IsFromScheduler = true });
                    }
                    catch (Exception deferEx)
                    {
                        _logger.Error(deferEx);
                    }
                }
            }
        }
        /// <summary>
        /// Returns the ids of tasks to remind. Given ids are loaded as they are; otherwise open
        /// tasks are loaded whose required callback date is before a cutoff. For scheduler calls,
        /// tasks are filtered by their latest reminder date, the reminder count limit and the
        /// minimum working-day gap.
        /// </summary>
        private List<string> GetUnhandledTaskList(List<string> taskIdList, string sessionId, Dictionary<string, Core.Dtos.BaseDto> employeeList, bool isFromScheduler)
        {
            Dictionary<string, List<TaskReminderDto>> taskReminderList = new Dictionary<string, List<TaskReminderDto>>();
            List<TaskDto> taskDtoList = new List<TaskDto>();
            DateTime dateTime = DateTime.Now;
            // The cutoff moves forward by FirstReminderDays working days, skipping Saturdays and
            // Sundays. Example: on a Friday with FirstReminderDays = 2, Saturday and Sunday are
            // skipped, Monday counts 1 and Tuesday counts 2, so the cutoff is Tuesday at the
            // current time of day. Otherwise the cutoff is now.
            if (isFromScheduler && HandlerSettings.FirstReminderDays > 0)
            {
                int totalDays = Convert.ToInt32(HandlerSettings.FirstReminderDays);
                while (totalDays > 0)
                {
                    dateTime = dateTime.AddDays(1);
                    if (dateTime.DayOfWeek != DayOfWeek.Saturday && dateTime.DayOfWeek != DayOfWeek.Sunday)
                    {
                        totalDays--;
                    }
                }
            }
            using (var persistenceManager = new PersistenceManager())
            {
                using (var manager = persistenceManager.CdrPersistenceManager())
                {
                    List<Entities.Task> taskList = new List<Entities.Task>();
                    if (taskIdList != null && taskIdList.Count > 0)
                    {
                        // Explicit ids are queried in groups produced by Split(50) instead of in
                        // one IN list, and the results of all groups are appended together.
                        var idBatchList = taskIdList.Split(50);
                        foreach (var idBatch in idBatchList)
                        {
                            var query = manager.Session.CreateQuery("select t from Dorneno.Kcs.Tasks.Entities.CallbackNote t where t.Id in (:IdList)");
                            query.SetParameterList("IdList", idBatch);
                            query.SetTimeout(-1);
                            // Distinct removes repeated entities the query returns, for example
                            // when joins multiply rows.
                            List<Entities.Task> subTaskList = query.List<Entities.Task>().Distinct().ToList();
                            if (subTaskList.Any())
                            {
                                taskList.AddRange(subTaskList);
                            }
                        }
                    }
                    else
                    {
                        //Get Returned Task which are not closed and are due before the reminder date.
                        var query = manager.Session.CreateQuery("select t from Dorneno.Kcs.Tasks.Entities.CallbackNote t where t.CurrentStatus=1 and t.RequiredCallbackDate < :DueDate");
                        query.SetParameter<DateTime>("DueDate", dateTime);
                        query.SetTimeout(-1);
                        taskList = query.List<Entities.Task>().Distinct().ToList();
                    }

                    if (taskList != null && taskList.Count > 0)
                    {
                        foreach (Entities.Task task in taskList)
                        {
                            // A task that fails to convert is logged and left out, so one bad
                            // record does not stop the others.
                            try
                            {
                                TaskDto taskDto = Entities.Task.ToDto(task);
                                // The reminder entry is added before the task joins the list, so
                                // every task in taskDtoList has a key in taskReminderList. That
                                // makes the indexer lookup in the filter safe. A repeated id keeps
                                // its first reminder list.
                                if (taskReminderList != null && !taskReminderList.ContainsKey(taskDto.Id))
                                {
                                    taskReminderList.Add(taskDto.Id, TaskReminder.ToDto(task.TaskReminderList, employeeList));
                                }
                                taskDto.TaskHistoryList = TaskHistory.ToDto(task.TaskHistoryList);
                                // The history list is sorted with Global.CompareHistoryByDate
                                // before the reminder handler receives it.
                                taskDto.TaskHistoryList.Sort(Global.CompareHistoryByDate);
                                taskDto.ObjectSource = GetType().Namespace;
                                taskDtoList.Add(taskDto);
                            }
                            catch (Exception ex)
                            {
                                _logger.Error(ex);
                            }
                        }
                    }
                }
            }
            if (isFromScheduler)
            {
                if (taskDtoList.Count > 0)
                {
                    _logger.Debug("Task reminder request by Scheduler.");
                    _logger.Debug("Filtering the Tasks which are eligible for reminder.");
                    // The loop walks a copy because tasks are removed from taskDtoList inside it.
                    foreach (TaskDto task in new List<TaskDto>(taskDtoList))
                    {
                        IOrderedEnumerable<TaskReminderDto> sortedTaskReminders = null;
                        DateTime maxTaskReminderDate = DateTime.MinValue;
                        if (taskReminderList != null && taskReminderList.Count > 0)
                        {
                            List<TaskReminderDto> reminderList = taskReminderList[task.Id];
                            if (reminderList != null && reminderList.Count > 0)
                            {
                                // Descending order puts the latest reminder first; without
                                // reminders the required callback date stands in as the reference
                                // date.
                                sortedTaskReminders = reminderList.OrderByDescending(d => d.ReminderDate);
                            }
                        }
                        if (sortedTaskReminders == null || !sortedTaskReminders.Any())
                        {
                            maxTaskReminderDate = Convert.ToDateTime(task.RequiredCallbackDate, CultureInfo.InvariantCulture);
                        }
                        else if (sortedTaskReminders.Any())
                        {
                            maxTaskReminderDate = Convert.ToDateTime(sortedTaskReminders.First().ReminderDate, CultureInfo.InvariantCulture);
                        }
                        // A task whose reference date converts to DateTime.MinValue is never
                        // filtered out here.
                        if (maxTaskReminderDate != DateTime.MinValue)
                        {
                            int differenceDays = GetDifferenceDays(maxTaskReminderDate, DateTime.Now);
                            // A task is dropped when its reference date is after today, its
                            // reminder count has reached MaximumReminderCount, or fewer working
                            // days than FirstReminderDays have passed. Example: last reminder on a
                            // Monday, run on Thursday, gives 3 working days. With
                            // FirstReminderDays = 5 the task is dropped.
                            if (differenceDays < 0 || task.RemindersCount >= HandlerSettings.MaximumReminderCount || (HandlerSettings.FirstReminderDays > 0 && differenceDays < HandlerSettings.FirstReminderDays))
                            {
                                taskDtoList.Remove(task);
                            }
                        }
                    }
                }
            }
            _logger.Debug("Number of tasks for which reminder would be sent is: " + taskDtoList.Count.ToString());
            return taskDtoList.Select(x => x.Id).ToList();
        }

        /// <summary>
        /// Counts the weekdays in the range after from up to and including to, using dates only.
        /// Example: from Friday to the next Monday gives 3 calendar days, of which only Monday
        /// counts, so 1. The same date gives 0. A to date earlier than from returns the negative
        /// calendar-day difference unchanged, which the caller treats as not yet due.
        /// </summary>
        public int GetDifferenceDays(DateTime from, DateTime to)
        {
            int days = -1;
            try
            {
                //check for weekend as well.
                days = (int)(to.Date - from.Date).TotalDays;
                if (days >= 0)
                {
                    return Enumerable.Range(1, days).Select(x => from.AddDays(x)).Count(x => x.DayOfWeek != DayOfWeek.Saturday && x.DayOfWeek != DayOfWeek.Sunday);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return days;
        }
    }
}
