/*
 * Files a task as a PDF document on a case. Handle checks the add-operation switch, then
 * AddDocumentAsTask fetches all employees once and passes that list to every name lookup. GetTask
 * builds a TaskDto inside one NHibernate session. It merges the task's history with its callback
 * attempts, fills in handler names, the current handler and the last changed date, and adds
 * related entities and the reminder count. The DTO is rendered to HTML, converted to PDF and
 * uploaded to the first case, with a title and the requesting employee's name. Errors are caught,
 * logged and sent to the document hub queue as a business exception message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using NHibernate;
using NHibernate.Criterion;
using Rebus.Bus;
using Rebus.Handlers;

using Docs = Dorneno.Kcs.Documents;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Interfaces;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.SupportClasses.Aspose;
using Dorneno.Kcs.Tasks.Entities;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.ContactHistory.Dtos;
using Cmhe = Dorneno.Kcs.ContactHistory.Entities;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using Core = Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Documents.Messages;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Employees.Dtos;

namespace Dorneno.Kcs.Documents.InProces
{
    /// <summary>
    /// Rebus handler for AddDocumentAsTaskRequest; the bus is only used to report failures.
    /// </summary>
    public sealed class AddDocumentAsTaskHandler : IHandleMessages<AddDocumentAsTaskRequest>
    {
        private readonly IBus _bus;
        private ILog _logger;

        public IBus Bus
        {
            get { return _bus; }
        }

        public AddDocumentAsTaskHandler(IBus bus)
        {
            _bus = bus;
            _logger = log4net.LogManager.GetLogger(typeof(AddDocumentAsTaskHandler));
        }

        public async Task Handle(AddDocumentAsTaskRequest message)
        {
            try
            {
                // When the switch is off, the message is consumed and nothing is done.
                if (HandlerSettings.CanPerformAddOperation)
                    await AddDocumentAsTask(message);
            }
            catch (Exception e)
            {
                _logger.Error(e);
                if (Bus != null)
                {
                    var response = ExceptionTransmitter.GetMessageUsingException<DocumentBusinessExceptionMessage>(message, e);
                    await AldevikBus.Send(Bus, HubQueueName.DOCUMENT, response);
                }
            }
        }

        private async Task AddDocumentAsTask(AddDocumentAsTaskRequest message)
        {
            // Needs a non-empty case list and a task id; otherwise the method returns without a
            // document or an error message.
            if (message.CaseIdList != null && message.CaseIdList.Any() && !string.IsNullOrEmpty(message.TaskId))
            {
                // The one employee list is reused for the title's user name and for each handler
                // name lookup in GetTask.
                IList<Dorneno.Kcs.Employees.Dtos.EmployeeDto> employeeList = TemplateHelper.GetAllEmployees(); // Do it for first time only
                TaskDto taskDto = await GetTask(employeeList, message.TaskId);
                // A task id that matches no task ends handling with no upload.
                if (taskDto != null)
                {
                    DownloadTicket downloadTicket = await GetDownloadTicket(taskDto, message);
                    using (InProcesClient client = new InProcesClient(message.LogOnName))
                    {
                        var caseId = message.CaseIdList.First();
                        // Uses the local date at handling time, not a date from the task; '/' in
                        // the custom format is replaced by the current culture's date separator,
                        // so the title is "TBN ", the status name, a space and month, day and
                        // year.
                        string title = "TBN " + taskDto.CurrentStatus.ToString() + " " + DateTime.Now.ToString("MM/dd/yyyy");
                        var employeeName = TemplateHelper.GetEmployeeNameById(employeeList, message.UserId);
                        client.AddDocument(downloadTicket.LocalFileName, caseId, title, employeeName);
                    }
                }
            }
        }

        /// <summary>
        /// Runs synchronously on the calling thread with no await, all inside one session; returns
        /// null when no task has the id.
        /// </summary>
        private async Task<TaskDto> GetTask(IList<Dorneno.Kcs.Employees.Dtos.EmployeeDto> employeeList, string id)
        {
            TaskDto taskDto = null;
            using (PersistenceManager pm = new PersistenceManager())
            {
                using (IPersistenceManager persistenceManager = pm.CdrPersistenceManager())
                {
                    // The history, related-entity and reminder collections of the loaded task are
                    // read further down, while this session is still open.
                    IQuery query = persistenceManager.Session.CreateQuery("SELECT t FROM Dorneno.Kcs.Tasks.Entities.Task t WHERE t.Id=:Id");
                    query.SetParameter<string>("Id", id);
                    query.SetTimeout(-1);
                    List<Dorneno.Kcs.Tasks.Entities.Task> List = query.List<Dorneno.Kcs.Tasks.Entities.Task>().Distinct().ToList();
                    if (List.Any())
                    {
                        taskDto = Dorneno.Kcs.Tasks.Entities.Task.ToDto(List[0]);
                        // The converted history is the list that AddTaskAttempts then appends
                        // callback attempts to, before the combined list is sorted.
                        taskDto.TaskHistoryList = TaskHistory.ToDto(List[0].TaskHistoryList);
                        AddTaskAttempts(persistenceManager, taskDto);
                        // Sorted newest first by DateRecorded, with null entries last, so index 0
                        // is the latest entry, whether it is a real status change or a callback
                        // attempt.
                        taskDto.TaskHistoryList.Sort(CompareHistoryByDate);

                        // With no history, CurrentHandlerList and LastChangedDate keep whatever
                        // ToDto set.
                        if (taskDto.TaskHistoryList != null && taskDto.TaskHistoryList.Count > 0)
                        {
                            foreach (var th in taskDto.TaskHistoryList)
                            {
                                // Only the first handler of each entry is given a display name.
                                if (th.TaskHandlerList != null && th.TaskHandlerList.Any())
                                    th.TaskHandlerList[0].StringRepresentation = TemplateHelper.GetEmployeeNameById(employeeList, th.TaskHandlerList[0].HandlerId);
                            }
                            // This shares the list instance with the newest history entry, so its
                            // first handler already carries the name set in the loop above.
                            taskDto.CurrentHandlerList = taskDto.TaskHistoryList[0].TaskHandlerList;
                            if (taskDto.CurrentHandlerList != null && taskDto.CurrentHandlerList.Any())
                                taskDto.CurrentHandlerList[0].StringRepresentation = TemplateHelper.GetEmployeeNameById(employeeList, taskDto.CurrentHandlerList[0].HandlerId);
                            // Comes from the newest entry, which can be a callback attempt dated
                            // by its LastChangedDate.
                            taskDto.LastChangedDate = taskDto.TaskHistoryList[0].DateRecorded;
                        }

                        taskDto.RelatedEntityList = RelatedEntity.ToDto(List[0].RelatedEntityList);
                        // Marks the DTO as coming from the task UI before it is rendered.
                        taskDto.TaskSource = TaskSource.TaskUi;
                        //Expected technique to get the reminders added are not working for tasks in scheduled status, so using their counts which will work for all scenarios
                        if (List[0].TaskReminderList != null && List[0].TaskReminderList.Count > 0)
                        {
                            // Without reminders, RemindersCount keeps the DTO's default.
                            taskDto.RemindersCount = List[0].TaskReminderList.Count;
                        }
                    }
                }
            }
            return taskDto;
        }

        /// <summary>
        /// Appends one CallbackAttempt-status history entry per callback attempt linked to the
        /// task. Any exception is logged by message only and swallowed, so the document is still
        /// produced, without attempts.
        /// </summary>
        private void AddTaskAttempts(Dorneno.Kcs.Core.Interfaces.Repository.IPersistenceManager persistenceManager, TaskDto taskDto)
        {
            try
            {
                // Finds attempts whose Objects include one with the task's id; the join can repeat
                // an attempt, which Distinct() removes. The StartDate ordering is replaced later
                // by the sort on DateRecorded.
                ICriteria query = persistenceManager.Session.CreateCriteria(typeof(Cmhe.CallbackAttempt), "CallbackAttempt")
                    .CreateAlias("CallbackAttempt.Objects", "co", NHibernate.SqlCommand.JoinType.LeftOuterJoin)
                    .Add(Restrictions.Eq("co.ObjectId", taskDto.Id))
                    .AddOrder(Order.Desc(Projections.Property("CallbackAttempt.StartDate")));
                query.SetTimeout(-1);
                var callbackAttempts = query.List<Cmhe.CallbackAttempt>().Distinct().ToList();
                
                if (callbackAttempts != null && callbackAttempts.Count > 0)
                {
                    foreach (var callbackAttempt in callbackAttempts)
                    {
                        TaskHistoryDto taskHistory = new TaskHistoryDto();
                        taskHistory.Status = Dorneno.Kcs.Tasks.Dtos.TaskStatus.CallbackAttempt;
                        taskHistory.StatusText = Dorneno.Kcs.Tasks.Dtos.TaskStatus.CallbackAttempt.ToString();
                        taskHistory.Reason = callbackAttempt.Memo;
                        taskHistory.ReasonFreeText = callbackAttempt.MemoFreeText;
                        // A null LastChangedDate becomes DateTime.MinValue, which puts the entry
                        // after all dated ones when sorted.
                        taskHistory.DateRecorded = Convert.ToDateTime(callbackAttempt.LastChangedDate);
                        // Without a handler user id the entry gets no handler list, which the name
                        // loop in GetTask checks for.
                        if (callbackAttempt.Handler != null && !String.IsNullOrEmpty(callbackAttempt.Handler.UserId))
                        {
                            var tageneHandlerDto = new TaskHandlerDto()
                            {
                                 HandlerId = callbackAttempt.Handler.UserId
                            };
                            taskHistory.TaskHandlerList = new List<TaskHandlerDto>();
                            taskHistory.TaskHandlerList.Add(tageneHandlerDto);
                        }
                        taskDto.TaskHistoryList.Add(taskHistory);
                    }
                }
            }
            catch(Exception e)
            {
                _logger.Error(e.Message);
            }
        }

        /// <summary>
        /// Unlike the contact handler, the conversion runs synchronously on the calling thread.
        /// </summary>
        private async Task<DownloadTicket> GetDownloadTicket(TaskDto taskDto, Message message)
        {
                string html = TemplateHelper.RenderTask(taskDto);
                ConvertDocumentInfo info = new ConvertDocumentInfo()
                {
                    SessionId = message.SessionId,
                    InputString = html,
                    InputFormat = DocumentFormat.Html,
                    OutputFormat = DocumentFormat.Pdf,
                    ChangePageSize = false,
                    NewPageSize = "A4"
                };
                ConvertDocument cd = new ConvertDocument();
               return cd.ConvertToDownloadTicket(info);
        }

        /// <summary>
        /// Orders by DateRecorded descending, because it compares target to source: a source later
        /// than its target returns a negative value and moves ahead. A null target against a real
        /// source returns -1, so nulls end up after all real entries.
        /// </summary>
        private static int CompareHistoryByDate(TaskHistoryDto source, TaskHistoryDto target)
        {
            if (target == null)
                return (source == null) ? 0 : -1;
            else if (source == null)
                return 1;
            else
                return target.DateRecorded.CompareTo(source.DateRecorded);
        }
    }
}
