/*
 * Runs a Rebus saga that takes the task ids in a SendTaskReminderRequest and sends reminder emails
 * for them. It loads the tasks and resolves each task's handlers to employee, department or
 * mailbox objects. It then groups the tasks by the resolved handler object's id, saves a reminder
 * run with one TaskReminder row per task, and sends email requests per group to the email
 * coordinator queue. Each group gets a fresh GUID that serves as the email's MessageId and as its
 * key in the saga's pending map. ActionResponse messages, correlated by saga id, bring that
 * MessageId back; the matching group's TaskReminderDetail rows are written, the group is removed
 * and the count goes down. The saga completes when the count reaches zero, or at once if request
 * handling throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Tasks.Entities;
using Dorneno.Kcs.Tasks.Messages;
using log4net;
using NHibernate;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Sagas;
using Task = System.Threading.Tasks.Task;

namespace Dorneno.Kcs.Tasks.Cdr
{
    /// <summary>
    /// Rebus loads SendTaskReminderSagaData for each incoming message, so only values routed
    /// through Data are seen both while the request is handled and when later ActionResponses
    /// arrive.
    /// </summary>
    public class SendTaskReminderHandler : Saga<SendTaskReminderSagaData>,
        IAmInitiatedBy<SendTaskReminderRequest>,
        IHandleMessages<SendTaskReminderRequest>,
        IHandleMessages<ActionResponse>
    {
        readonly IBus _bus;
        /// <summary>
        /// Proxies Data.NumberOfReminders. It is set to the number of handler groups when the
        /// request is handled, drops by one for each matched ActionResponse, and ends the saga when
        /// it reaches zero.
        /// </summary>
        private int NumberOfReminders { get { return Data.NumberOfReminders; } set { Data.NumberOfReminders = value; } }
        /// <summary>
        /// Id of the TaskReminderRun row saved for this request. It is held on the handler
        /// instance, not in Data, and SaveTaskReminder reads it to tie each reminder row and its
        /// lookup query to this run.
        /// </summary>
        private string TaskReminderRunId { get; set; }
        /// <summary>
        /// Kept in the saga data, as the count above, so that the ActionResponses, each handled
        /// by a new handler instance, find the groups still waiting.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> SentEmailHandlerDictionary { get { return Data.SentEmailHandlerDictionary; } set { Data.SentEmailHandlerDictionary = value; } }

        public IBus Bus
        {
            get { return _bus; }
        }
        private readonly ILog _logger = LogManager.GetLogger(typeof(SendTaskReminderHandler));

        public SendTaskReminderHandler(IBus bus)
        {
            _bus = bus;
        }

        /// <summary>
        /// Handles the initiating request. It builds the handler groups, saves the run and the
        /// reminders, and sends one or more email requests per group. Any exception is logged and
        /// marks the saga complete, so no responses are awaited after a failure.
        /// </summary>
        public async Task Handle(SendTaskReminderRequest requestMessage)
        {
            try
            {
                // The block below returns early when the saga already exists, so a request
                // correlating to a stored saga sends nothing. Otherwise it assigns a fresh
                // Data.Id, which every email request carries as OriginalSagaUniqueId and which
                // ActionResponse.UniqueId is matched against.
                _logger.Debug(">> SendTaskReminderRequest");
                {
                    //return if the saga is not new
                    if (!IsNew)
                        return;

                    //Assign unique id for saga
                    Data.Id = Guid.NewGuid();

                    #region Silent Update Process Change

                    List<string> taskDtoIds = requestMessage.TaskDtoIds;
                    // Reset to an empty map before any group is added. It stays empty when no task
                    // ids arrive, and then no ActionResponse can match a group.
                    SentEmailHandlerDictionary = new Dictionary<string, Dictionary<string, string>>();

                    /***** Silent Update Process Change
                      * Send immediate reminder for each handler
                        Implementation:
                    1)	Create a dictionary with employee id and task details: Dictionary <string, List<TaskDto>>
                    2)	Iterate task dictionary
                    3)	Fetch each employee and related task
                    4)	Add employee and Task ID to DB

                    */

                    #region Send Reminder from Task dictionary

                    if (taskDtoIds != null && taskDtoIds.Count > 0)
                    {
                        // Keys are handler object ids (employee, department or mailbox); values
                        // are the tasks on which that handler appears in the first history entry
                        // after sorting.
                        Dictionary<string, List<TaskDto>> reminderDtoList = GetReminderDictionary(requestMessage, taskDtoIds);
                        // The run is saved before any SaveTaskReminder call because each reminder
                        // row is stored and looked up under this run id.
                        TaskReminderRunId = SaveTaskReminderRun();
                        // One response is expected per group; Handle(ActionResponse) decrements
                        // this value.
                        NumberOfReminders = reminderDtoList.Count;

                        using (var persistenceManager = new PersistenceManager())
                        {
                            using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                            {
                                foreach (KeyValuePair<string, List<TaskDto>> reminderKeyValuePair in reminderDtoList)
                                {
                                    // Maps each saved TaskReminder id to the group key (the
                                    // handler id). This map becomes the set of detail rows written
                                    // once the email's outcome is known.
                                    var keyValue = new Dictionary<string, string>();

                                    string employeeId = reminderKeyValuePair.Key;
                                    if (!string.IsNullOrEmpty(employeeId))
                                    {
                                        // Groups whose key has notifications disabled get no
                                        // reminder rows, no map entry and no email.
                                        if (Global.IsEnabledNotification(employeeId))
                                        {
                                            _logger.DebugFormat("Sending for {0}", employeeId);

                                            #region Save Task Reminder

                                            if (reminderKeyValuePair.Value != null && reminderKeyValuePair.Value.Count > 0)
                                            {
                                                foreach (TaskDto taskDto in reminderKeyValuePair.Value)
                                                {
                                                    // Returns the reminder already stored for this run
                                                    // and task, or a newly saved one. An empty id means
                                                    // the lookup or save failed, and the task is left
                                                    // out of the map.
                                                    string id = SaveTaskReminder(taskDto, cdrPersistenceManager);
                                                    if (!string.IsNullOrEmpty(id))
                                                    {
                                                        // A task listed twice in a group yields the same
                                                        // reminder id; this check keeps Dictionary.Add from
                                                        // throwing on the repeat.
                                                        if (!keyValue.ContainsKey(id))
                                                        {
                                                            keyValue.Add(id, reminderKeyValuePair.Key);
                                                        }
                                                    }
                                                }
                                            }
                                            #endregion

                                            #region  Send Email and Log Handler notified
                                            // The random key is both the saga map key and the
                                            // email MessageId, which lets the matching
                                            // ActionResponse find this group's reminder ids.
                                            string dictionaryKey = Guid.NewGuid().ToString();
                                            SentEmailHandlerDictionary.Add(dictionaryKey, keyValue);
                                            // Passes true as isFirstReminder to the email helper.
                                            await SendReminderMail(reminderKeyValuePair.Value, employeeId, requestMessage, keyValue, dictionaryKey, true);

                                            #endregion
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #endregion

                    #endregion

                    _logger.Debug("<< SendTaskReminderRequest");
                }
                
            }
            catch (Exception ex)
            {
                // Logging and completing here ends the saga whenever any step of the request path
                // throws, instead of leaving it waiting for responses.
                _logger.Error(ex);
                MarkAsComplete();
            }
        }

        /// <summary>
        /// Fetches the employee, department and mailbox lookup lists once, reads the tasks in
        /// batches, and converts each task to a DTO with its history sorted by date. It then
        /// attaches handler objects and returns the tasks grouped by handler.
        /// </summary>
        private Dictionary<string, List<TaskDto>> GetReminderDictionary(SendTaskReminderRequest requestMessage, List<string> taskDtoIds)
        {
            var result = new Dictionary<string, List<TaskDto>>();

            var taskList = new List<TaskDto>();

            #region Employee 

            Dictionary<string, BaseDto> employeeList = Global.FetchEmployees();

            #endregion

            #region Department 
            List<BaseDto> departmentList = Global.FetchDepartments();

            #endregion

            #region Mailbox

            List<BaseDto> mailboxList = Global.FetchTaskMailboxes();

            #endregion

            using (var persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    #region Fetch Task List
                    var tasks = new List<Entities.Task>();

                    if (taskDtoIds != null && taskDtoIds.Count > 0)
                    {
                        // The ids are passed through Split(50), and each resulting list becomes
                        // the IN parameter list of its own query.
                        foreach (var taskDtoIdList in taskDtoIds.Split(50))
                        {
                            IQuery q = cdrPersistenceManager.Session.CreateQuery(
                                "select t from Dorneno.Kcs.Tasks.Entities.CallbackNote t where t.Id in (:IdList)");

                            q.SetParameterList("IdList", taskDtoIdList);

                            q.SetTimeout(-1);
                            // Distinct removes repeated entities within one batch; results from
                            // different batches are only appended.
                            var op = q.List<Entities.Task>().Distinct().ToList();

                            if (op.Any())
                            {
                                tasks.AddRange(op);
                            }
                        }

                        #region AssignHandler
                        if (tasks != null && tasks.Count > 0)
                        {
                            foreach (Entities.Task task in tasks)
                            {
                                // A task that fails conversion is logged and skipped, so one bad
                                // record does not drop the other tasks.
                                try
                                {
                                    var taskDto = Entities.Task.ToDto(task);
                                    taskDto.TaskHistoryList = TaskHistory.ToDto(task.TaskHistoryList);
                                    // Sorting with Global.CompareHistoryByDate decides which entry
                                    // sits at index 0. GetSortedByHandler reads handlers only from
                                    // that entry.
                                    taskDto.TaskHistoryList.Sort(Global.CompareHistoryByDate);
                                    taskDto.ObjectSource = GetType().Namespace;
                                    taskList.Add(taskDto);
                                }
                                catch (Exception exception)
                                {
                                    _logger.Error(exception);
                                }
                            }
                        }
                        #endregion
                    }
                    #endregion
                }
            }

            foreach (TaskDto taskDto in taskList)
            {
                // Handler objects are attached after the session is disposed, using only the
                // lookup lists fetched above.
                AssignTaskHandler(taskDto, requestMessage.SessionId, employeeList, departmentList, mailboxList);
            }

            result = GetSortedByHandler(taskList);

            return result;
        }

        /// <summary>
        /// Sets HandlerObject on every handler of every history entry according to its type.
        /// Employees are matched by dictionary key; departments and mailboxes are matched by
        /// comparing lower-cased ids. Handlers with an empty or unmatched id, or with another type,
        /// keep their HandlerObject unchanged.
        /// </summary>
        private void AssignTaskHandler(TaskDto taskDto, string sessionId, Dictionary<string, BaseDto> employeeList, List<BaseDto> departmentList, List<BaseDto> mailboxList)
        {

            if (taskDto.TaskHistoryList != null && taskDto.TaskHistoryList.Count > 0)
            {
                foreach (TaskHistoryDto taskHistoryDto in taskDto.TaskHistoryList)
                {
                    if (taskHistoryDto != null)
                    {
                        if (taskHistoryDto.TaskHandlerList != null && taskHistoryDto.TaskHandlerList.Count > 0)
                        {
                            foreach (TaskHandlerDto taskHandlerDto in taskHistoryDto.TaskHandlerList)
                            {
                                if (!string.IsNullOrEmpty(taskHandlerDto.HandlerId) && taskHandlerDto.HandlerType == TaskHandlerType.Employee && employeeList != null && employeeList.Count > 0 && employeeList.ContainsKey(taskHandlerDto.HandlerId))
                                {
                                    taskHandlerDto.HandlerObject = employeeList[taskHandlerDto.HandlerId];
                                    continue;
                                }
                                else if (!string.IsNullOrEmpty(taskHandlerDto.HandlerId) && taskHandlerDto.HandlerType == TaskHandlerType.Department && departmentList != null && departmentList.Count > 0 && departmentList.Any(x => x.Id.ToLowerInvariant() == taskHandlerDto.HandlerId.ToLowerInvariant()))
                                {
                                    taskHandlerDto.HandlerObject = departmentList.FirstOrDefault(x => x.Id.ToLowerInvariant() == taskHandlerDto.HandlerId.ToLowerInvariant());
                                    continue;
                                }
                                else if (!string.IsNullOrEmpty(taskHandlerDto.HandlerId) && taskHandlerDto.HandlerType == TaskHandlerType.Mailbox && mailboxList != null && mailboxList.Count > 0 && mailboxList.Any(x => x.Id.ToLowerInvariant() == taskHandlerDto.HandlerId.ToLowerInvariant()))
                                {
                                    taskHandlerDto.HandlerObject = mailboxList.FirstOrDefault(x => x.Id.ToLowerInvariant() == taskHandlerDto.HandlerId.ToLowerInvariant());
                                    continue;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Groups tasks in two passes. The first pass builds a map from HandlerId to an inner map
        /// from HandlerObject.Id to tasks, reading only the first history entry and only handlers
        /// that have a HandlerObject. The second pass flattens this into HandlerObject.Id to tasks.
        /// Example: task A with handlers E1 and D1, plus task B with E1, gives {E1:[A,B], D1:[A]}
        /// when object ids equal handler ids.
        /// </summary>
        private Dictionary<string, List<TaskDto>> GetSortedByHandler(List<TaskDto> taskDtoList)
        {
            var result = new Dictionary<string, List<TaskDto>>();
            var taskHandler = new Dictionary<string, Dictionary<string, List<TaskDto>>>();

            List<EmployeeDto> allEmployees = Global.GetAllEmployees();

            foreach (TaskDto taskDto in taskDtoList)
            {
                // Set created by
                EmployeeDto employeeDto = allEmployees.FirstOrDefault(e => e.Id == taskDto.CreatedById);
                // Copies the creator's display text onto CreatedBy after trimming commas and then
                // whitespace from both ends; for example "Name," becomes "Name".
                if ((taskDto != null) && (taskDto.CreatedBy != null) && employeeDto != null && !string.IsNullOrEmpty(employeeDto.StringRepresentation))
                {
                    taskDto.CreatedBy.StringRepresentation = employeeDto.StringRepresentation?.Trim(',').Trim();
                }

                // Only TaskHistoryList[0], the first entry after the date sort, supplies handlers
                // for grouping.
                if ((taskDto != null && taskDto.TaskHistoryList != null && taskDto.TaskHistoryList.Count > 0) && (taskDto.TaskHistoryList[0] != null && taskDto.TaskHistoryList[0].TaskHandlerList != null && taskDto.TaskHistoryList[0].TaskHandlerList.Count > 0))
                {
                    foreach (TaskHandlerDto taskHandlerDto in taskDto.TaskHistoryList[0].TaskHandlerList)
                    {
                        if (taskHandlerDto.HandlerObject != null)
                        {
                            // The first task seen for a HandlerId creates that handler's inner map
                            // keyed by HandlerObject.Id; later tasks for the same HandlerId append
                            // to that list.
                            if (!string.IsNullOrEmpty(taskHandlerDto.HandlerId) && !taskHandler.ContainsKey(taskHandlerDto.HandlerId))
                            {
                                var taskDtos = new List<TaskDto> { taskDto };
                                var dictEachHanlder = new Dictionary<string, List<TaskDto>> { { taskHandlerDto.HandlerObject.Id, taskDtos } };

                                taskHandler.Add(taskHandlerDto.HandlerId, dictEachHanlder);
                            }
                            else if (!string.IsNullOrEmpty(taskHandlerDto.HandlerId) && taskHandler.ContainsKey(taskHandlerDto.HandlerId))
                            {

                                Dictionary<string, List<TaskDto>> dictEachHanlder = taskHandler[taskHandlerDto.HandlerId];

                                List<TaskDto> taskDtos = dictEachHanlder[taskHandlerDto.HandlerObject.Id];

                                taskDtos.Add(taskDto);
                            }
                        }
                    }
                }
            }

            // Flattening merges inner lists that share a HandlerObject.Id into one group, even
            // when they came from different HandlerIds.
            if (taskHandler != null && taskHandler.Count > 0)
            {
                foreach (KeyValuePair<string, Dictionary<string, List<TaskDto>>> keyValuePair in taskHandler)
                {
                    if (keyValuePair.Value != null && keyValuePair.Value.Count > 0)
                    {
                        foreach (KeyValuePair<string, List<TaskDto>> valuePair in keyValuePair.Value)
                        {
                            if (valuePair.Value != null && valuePair.Value.Count > 0)
                            {
                                foreach (TaskDto task in valuePair.Value)
                                {
                                    //Add
                                    if (!result.ContainsKey(valuePair.Key))
                                    {
                                        var taskDtoList1 = new List<TaskDto> { task };
                                        result.Add(valuePair.Key, taskDtoList1);
                                    }
                                    else if (result.ContainsKey(valuePair.Key))
                                    {//Append
                                        List<TaskDto> searchDto = result[valuePair.Key];
                                        searchDto.Add(task);
                                    }
                                }
                            }

                        }

                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Saves a run row stamped with local time in its own persistence scope and returns the Id
        /// the entity holds after Save. The run is created with no reminder list.
        /// </summary>
        private string SaveTaskReminderRun()
        {
            var taskReminderRun = new TaskReminderRun
            {
                RunDate = DateTime.Now,
                TaskReminderList = null
            };

            using (var persistenceManager = new PersistenceManager())
            {
                using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                {
                    cdrPersistenceManager.Save(taskReminderRun);
                }
            }
            return taskReminderRun.Id;
        }

        /// <summary>
        /// Runs inside the caller's session. It reuses the reminder already stored for the current
        /// run and this task, or saves a new one stamped with local time. Any exception is logged
        /// and an empty string is returned, which Handle treats as no reminder.
        /// </summary>
        private string SaveTaskReminder(TaskDto taskDto, IPersistenceManager persistenceManager)
        {
            string id = string.Empty;
            try
            {
                IQuery q = persistenceManager.Session.CreateQuery("select tr from Dorneno.Kcs.Tasks.Entities.TaskReminder tr where tr.TaskReminderRunId = :TaskReminderRunId and TaskId =:TaskId");
                q.SetTimeout(-1);

                q.SetParameter("TaskReminderRunId", TaskReminderRunId);
                q.SetParameter("TaskId", taskDto.Id);
                var op = q.List<TaskReminder>();
                TaskReminder taskReminder;
                if (op != null && op.Count > 0)
                {
                    taskReminder = op[0];
                }
                else
                {//New
                    taskReminder = new TaskReminder
                    {
                        ReminderDate = DateTime.Now,
                        TaskId = taskDto.Id,
                        TaskReminderRunId = TaskReminderRunId,
                        TaskEntity = null,
                        TaskReminderDetailList = null
                    };

                    persistenceManager.Save(taskReminder);
                }


                id = taskReminder.Id;
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
            return id;
        }

        /// <summary>
        /// Writes one detail row per entry of the map, using the key as TaskReminderId and the
        /// value as HandlerId. Status is true only for ActionResult.Success. A null or empty map
        /// writes nothing. The method is called for a matched ActionResponse, or with Error when no
        /// email request could be built.
        /// </summary>
        private async Task SaveTaskReminderDetail(Dictionary<string, string> keyValue, ActionResult result)
        {
            _logger.Debug(">> SaveTaskReminderDetail");
            if (keyValue != null && keyValue.Count > 0)
            {
                var taskReminderDetailList = new List<TaskReminderDetail>();

                using (var persistenceManager = new PersistenceManager())
                {
                    using (IPersistenceManager cdrPersistenceManager = persistenceManager.CdrPersistenceManager())
                    {

                        foreach (KeyValuePair<string, string> valuePair in keyValue)
                        {
                            var taskReminderDetail = new TaskReminderDetail
                            {
                                HandlerId = valuePair.Value,
                                TaskReminderId =
                                valuePair.Key,
                                Status = result == ActionResult.Success
                            };
                            taskReminderDetailList.Add(taskReminderDetail);

                        }
                        cdrPersistenceManager.Save<TaskReminderDetail>(taskReminderDetailList);
                    }
                }
            }
        }

        /// <summary>
        /// When individual reminders are enabled, builds and sends one email per task; otherwise
        /// builds one email listing the whole group. All emails of a group carry the same messageId
        /// and map, so the first matching response handles the entry and later responses with that
        /// id no longer match. A null or empty task list sends nothing.
        /// </summary>
        private async Task SendReminderMail(List<TaskDto> taskList, string employeeId, Message requestMessage, Dictionary<string, string> keyValue, string messageId, bool isFirstReminder)
        {
            var sendEmailHandler = new SendEmailHelper(requestMessage, _bus);
            if (taskList != null && taskList.Count > 0)
            {
                if (HandlerSettings.IsIndividualReminderEnabled)
                {
                    //Send email for each task 
                    foreach (TaskDto taskDto in taskList)
                    {
                        SendEmailRequest sendEmailRequest = sendEmailHandler.GetEmailDtoForTaskReminder(new List<TaskDto> { taskDto }, employeeId, requestMessage.SessionId, isFirstReminder);

                        await SendReminderEmailRequest(sendEmailRequest, messageId, requestMessage.SessionId, keyValue);
                    }
                }
                else
                {
                    SendEmailRequest sendEmailRequest = sendEmailHandler.GetEmailDtoForTaskReminder(taskList, employeeId, requestMessage.SessionId, isFirstReminder);
                    await SendReminderEmailRequest(sendEmailRequest, messageId, requestMessage.SessionId, keyValue);
                }
            }
        }

        /// <summary>
        /// When the helper returned no request, the group's reminders are recorded right away with
        /// ActionResult.Error and nothing is sent.
        /// </summary>
        private async Task SendReminderEmailRequest(SendEmailRequest sendEmailRequest, string messageId, string sessionId, Dictionary<string, string> keyValue)
        {
            if (sendEmailRequest != null)
            {
                _logger.Debug(">> SendReminderEmailRequest");

                // MessageId is the group key that the response must echo back.
                // OriginalSagaUniqueId carries the saga id, which ActionResponses are matched
                // against through their UniqueId.
                sendEmailRequest.SessionId = sessionId;
                sendEmailRequest.MessageId = messageId;
                sendEmailRequest.FromHandler = "Dorneno.Kcs.Tasks.Cdr";

                //Send a request to email coordinator
                sendEmailRequest.OriginalSagaUniqueId = Data.Id.ToString();
                sendEmailRequest.SendEmailRequestFrom = SendEmailRequestFrom.Task;

                await AldevikBus.Send(_bus, ComponentQueueName.EMAIL_COORDINATOR, sendEmailRequest);
            }
            else
            {
                await SaveTaskReminderDetail(keyValue, ActionResult.Error);
            }
        }


        /// <summary>
        /// Both message types correlate their UniqueId with Data.Id. A SendTaskReminderRequest that
        /// matches no stored saga starts a new one, as IAmInitiatedBy allows.
        /// </summary>
        protected override void CorrelateMessages(ICorrelationConfig<SendTaskReminderSagaData> config)
        {
            //Any responses to the request is sent
            config.Correlate<ActionResponse>(m => m.UniqueId, d => d.Id);
            config.Correlate<SendTaskReminderRequest>(m => m.UniqueId, d => d.Id);
        }

        /// <summary>
        /// Matches the response's MessageId to a pending group, then writes that group's detail
        /// rows with the reported result, removes the group and decrements the count. An unknown or
        /// already handled MessageId changes nothing, but the zero check still runs. Example: two
        /// groups set the count to 2, and the second matching response brings it to 0 and ends the
        /// saga.
        /// </summary>
        public async Task Handle(ActionResponse message)
        {
            _logger.Debug("Received ActionResponse");
            if (message != null)
            {
                if (SentEmailHandlerDictionary != null && SentEmailHandlerDictionary.Count > 0)
                {
                    if (SentEmailHandlerDictionary.ContainsKey(message.MessageId))
                    {
                        NumberOfReminders--;
                        await SaveTaskReminderDetail(SentEmailHandlerDictionary[message.MessageId], message.Result);
                        SentEmailHandlerDictionary.Remove(message.MessageId);
                    }
                }

                if (NumberOfReminders == 0)
                    MarkAsComplete();
            }
        }

    }
}
