/*
 * Builds a downloadable report of unhandled tasks for a CreateReportRequest and replies to the
 * requester with where the file is. Handle loads the requested tasks through NHibernate and
 * enriches them with handler, team and local-group names from employee, department and mailbox
 * lookups. It then applies the user's private-field and local-group view privileges, flattens the
 * tasks into a DataTable and passes that table to a PDF or Excel converter. The handler always
 * ends by sending a CreateReportResponse to the request's return address. On failure that response
 * carries no file or ticket details.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Xml;
using Dorneno.Kcs.Configuration;
using Dorneno.Kcs.Configuration.Dtos;
using Dorneno.Kcs.Configuration.Messages;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Documents.Messages;
using Dorneno.Kcs.Email.Dtos;
using Dorneno.Kcs.Email.Messages;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Reports.DataSource;
using Dorneno.Kcs.SupportClasses.Aspose;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.Tasks.Entities;
using Dorneno.Kcs.Tasks.Messages;
using Dorneno.Kcs.Users.Authorization;
using Newtonsoft.Json;
using NHibernate.Criterion;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using TaskMailboxDto = Dorneno.Kcs.Configuration.Dtos.TaskMailboxDto;
using Task = Dorneno.Kcs.Tasks.Entities.Task;
using TaskHandler = Dorneno.Kcs.Tasks.Entities.TaskHandler;

namespace Dorneno.Kcs.Tasks.Cdr
{
    /// <summary>
    /// Rebus handler for CreateReportRequest; each message produces exactly one reply attempt,
    /// whether report generation succeeds or fails.
    /// </summary>
    public class CreateReportHandler : IHandleMessages<CreateReportRequest>
    {
        #region Variable Declaration
        private log4net.ILog _logger;
        /// <summary>
        /// Static, so a value written by GetSourceNicename is shared by every handler instance in
        /// the process.
        /// </summary>
        private static string _sourceNiceName = string.Empty;
        private readonly IBus _bus;
        /// <summary>
        /// Limit applied to the Question column for formats other than CSV and Xlsx; longer text
        /// keeps its first 99 characters plus "...".
        /// </summary>
        private const int NoOfCharactersToLimit = 100;
        #endregion

        /// <summary>
        /// The enum names double as resource keys: a stored priority of 2 becomes Medium and is
        /// translated through Resources.ToString("Medium").
        /// </summary>
        public enum TaskPriority
        {
            Low = 1,
            Medium = 2,
            High = 3,
        }

        public CreateReportHandler(IBus bus)
        {
            _bus = bus;
            _logger = log4net.LogManager.GetLogger(typeof(CreateReportHandler));
        }

        public async System.Threading.Tasks.Task Handle(CreateReportRequest message)
        {
            try
            {
                // The culture must be set before GetDataTable runs, because column headers, task
                // types and priorities are all looked up through Resources.
                Dorneno.Kcs.Core.Resources.Resources.CultureLanguageId = message.UICulture;
                List<TaskDto> taskList = GetTaskList(message.EntityIdList, message.SessionId, message.UserId);

                DownloadTicket ticket = new DownloadTicket();
                // The table is built here for every format. For a format other than Pdf, CSV or
                // Xlsx, the switch leaves the default-constructed ticket in place and its values
                // go into the response.
                ConvertDocumentInfo convertDocumentInfo = new ConvertDocumentInfo
                {
                    SessionId = message.SessionId,
                    TableData = GetDataTable(message, taskList, message.DocumentFormat),
                    InputString = "",
                    InputFormat = DocumentFormat.Xml,
                    OutputFormat = message.DocumentFormat,
                    ChangePageSize = false,
                    NewPageSize = "A4"
                };

                switch (message.DocumentFormat)
                {
                    case DocumentFormat.Pdf:
                        // Converter parameters are the translated report title, the requester's
                        // logon name, the generation time in the UI culture and the search query.
                        Tuple<string, string, string, string> parameters = new Tuple<string, string, string, string>(Dorneno.Kcs.Core.Resources.Resources.ToString("ScheduledWorkList"),
                                                                                                                       message.LogOnName,
                                                                                                                       DateTime.Now.ToString("dd MMM yyyy HH:mm", new CultureInfo(message.UICulture)),
                                                                                                                       message.SearchQuery
                                                                                                                       );

                        ticket = new ConvertDocument().ConvertToDownloadTicket(convertDocumentInfo, parameters);
                        break;
                    case DocumentFormat.CSV:
                    case DocumentFormat.Xlsx:
                        // The last argument is a column letter that follows the table width:
                        // GetDataTable builds 13 columns (M is the 13th letter), or 14 (N) when
                        // local groups exist.
                        Tuple<string, string, string, string, string, string> excelParameters = new Tuple<string, string, string, string, string, string>
                            (Dorneno.Kcs.Core.Resources.Resources.ToString("ScheduledWorkList"),
                             message.LogOnName,
                             DateTime.Now.ToString("dd MMM yyyy HH:mm", new CultureInfo(message.UICulture)),
                             message.SearchQuery,
                             "A2",
                             CacheManager.LocalGroupList.Any() ? "N4" : "M4");
                        ticket = new ConvertDocumentToExcel().ConvertToDownloadTicket(convertDocumentInfo, excelParameters);
                        break;
                }

                // Only reached when loading and conversion succeeded, so the ticket's file name
                // and id are sent.
                await CreateReportResponse(ticket, message);

            }
            catch (Exception exe)
            {
                // Any failure is logged, and a response without file or ticket details is sent
                // so the requester still gets a reply for this request.
                _logger.Error(exe);
                // Sending the fallback reply is wrapped again so that a failure there, such as a
                // bus error, is logged instead of escaping the handler.
                try
                {
                    await CreateReportResponse(null, message);
                }
                catch (Exception responseException)
                {
                    _logger.Error(responseException);
                }
            }
        }


        /// <summary>
        /// Return list of tasks
        /// </summary>
        /// <param name="taskIdList"></param>
        /// <returns></returns>
        private List<TaskDto> GetTaskList(List<string> taskIdList, string sessionId, string userId)
        {
            // Returns DTOs of the requested tasks that are still Unhandled, newest first, with
            // handler, team and local-group text filled in; a null or empty id list gives an empty
            // list.
            List<TaskDto> dtoList = new List<TaskDto>();
            using (PersistenceManager schema = new PersistenceManager())
            {
                using (IPersistenceManager pm = schema.CdrPersistenceManager())
                {
                    // Checked inside the using blocks, so the session is still disposed on this
                    // early return.
                    if (taskIdList == null || taskIdList.Count == 0)
                    {
                        return dtoList;

                    }
                    // Both left outer joins yield one result row per task/history/handler
                    // combination, so the same task can come back several times.
                    var ordersCriteria = pm.Session.CreateCriteria(typeof(Task), "Task")
                                                   .CreateAlias("Task.TaskHistoryList", "TaskHistory", NHibernate.SqlCommand.JoinType.LeftOuterJoin)
                                                   .CreateAlias("TaskHistory.TaskHandlerList", "TaskHandler", NHibernate.SqlCommand.JoinType.LeftOuterJoin)
                                                   .Add(Restrictions.Eq("Task.CurrentStatus", TaskStatus.Unhandled));
                    ordersCriteria.Add(Restrictions.In("Task.Id", taskIdList));
                    ordersCriteria.SetTimeout(0);
                    var taskResultSet = ordersCriteria.List<Task>();
                    // The Contains check repeats the In restriction; Distinct collapses the
                    // repeated join rows, since one NHibernate session returns a single instance
                    // per task id.
                    var taskList = taskResultSet.Where(t => taskIdList.Contains(t.Id)).Distinct().ToList();
                    // This ordering becomes the row order of the report.
                    taskList = taskList.OrderByDescending(x => x.CreatedDate).ToList();
                    if (taskList.Count <= 0) return dtoList;

                    // Lookups are loaded once per request and reused for every task below.
                    List<EmployeeDto> employeeDtoList = Global.GetAllEmployees(sessionId);
                    List<DepartmentDto> departmentDtoList = Global.GetAllDepartments();
                    // Can be null when the mailbox service returns nothing; SetCurrentHandler
                    // tolerates a null mailbox list.
                    List<TaskMailboxDto> mailboxDtoList = GetAllMailboxes();

                    string privateFieldList = AuthorizationManager.GetPrivateFieldList(EntityFqdn.Task, userId, GetType().Namespace);
                    List<LocalGroupPrivilege> employeeWiseAllowDataPrivileges = TaskAuthorization.GetLocalGroupViewPrivilegeList(userId);

                    foreach (Task item in taskList)
                    {
                        // Tasks without any history are left out of the report entirely.
                        if (item.TaskHistoryList.Count > 0)
                        {
                            List<TaskHistory> history = item.TaskHistoryList.ToList();
                            // After this sort, history[0] is treated as the entry whose handlers
                            // are the task's current handlers.
                            history.Sort(Global.CompareHistoryByDate);

                            // Writes handler, team and local-group text into Result,
                            // ResultFreeText and ReasonForForward on the entity before it is
                            // converted.
                            SetCurrentHandler(item, history[0].TaskHandlerList, employeeDtoList, departmentDtoList, mailboxDtoList);
                            EmployeeDto assignedByEmployee = employeeDtoList.FirstOrDefault(emp => emp.Id == item.CreatedById);

                            // The display name is cached on the shared employee DTO, so it is
                            // built once per employee per request. For example, Surname "Smith",
                            // empty Prefix and FirstName "Ann" give "Smith, Ann".
                            if (assignedByEmployee != null && string.IsNullOrEmpty(assignedByEmployee.StringRepresentation))
                            {
                                assignedByEmployee.StringRepresentation = (assignedByEmployee.Surname + "," + assignedByEmployee.Prefix + " " + assignedByEmployee.FirstName).Trim(new[] { ',' });
                            }
                            if (assignedByEmployee != null && assignedByEmployee.StringRepresentation != null)
                            {
                                // CreatedById is overwritten with the creator's display name so
                                // the CreatedBy column shows a name; when no employee matches, the
                                // raw id stays.
                                item.CreatedById = assignedByEmployee.StringRepresentation.Trim(new[] { ',' });
                            }

                            // With private fields and local-group privileges present, a task is
                            // kept only if a current handler is a privileged user and
                            // HasPartialViewRights agrees. Tasks with no current handlers are
                            // dropped in that case; otherwise every task is kept.
                            if ((!string.IsNullOrWhiteSpace(privateFieldList)) && employeeWiseAllowDataPrivileges.Any())
                            {
                                if (history[0].TaskHandlerList.Any())
                                {
                                    if (history[0].TaskHandlerList.Any(x => employeeWiseAllowDataPrivileges.Select(y => y.UserId).Contains(x.HandlerId)))
                                    {
                                        if (AuthorizationManager.HasPartialViewRights(employeeWiseAllowDataPrivileges, history[0].TaskHandlerList.Select(x => x.HandlerId).ToList()))
                                        {
                                            dtoList.Add(Task.ToDto(item, true, privateFieldList));
                                        }
                                    }
                                }
                            }
                            else
                                dtoList.Add(Task.ToDto(item, true, privateFieldList));
                        }
                    }

                }
            }
            return dtoList;
        }


        private DataTable GetDataTable(CreateReportRequest message, List<TaskDto> taskList, DocumentFormat documentFormat)
        {
            List<DateTime> officialHoliday = ApplicationSettings.GetHolidayList();
            // Read once, so the optional LocalGroup column and its row value below are always
            // decided the same way.
            bool IsLocalGroupEnable = CacheManager.LocalGroupList.Any();
            DataTable item = new DataTable("Tasks");
            item.Columns.Add(Dorneno.Kcs.Core.Resources.Resources.ToString("Priority"), typeof(string));
            item.Columns.Add(Dorneno.Kcs.Core.Resources.Resources.ToString("Attempts"), typeof(string));
            item.Columns.Add(Dorneno.Kcs.Core.Resources.Resources.ToString("Handler"), typeof(string));
            if (IsLocalGroupEnable)
            {
                item.Columns.Add(Dorneno.Kcs.Core.Resources.Resources.ToString("LocalGroup"), typeof(string));
            }
            item.Columns.Add(Dorneno.Kcs.Core.Resources.Resources.ToString("TEAM_DEPARTMENT"), typeof(string));
            // Unlike the other headers, this one is a fixed, untranslated name.
            item.Columns.Add("Type", typeof(string));
            item.Columns.Add(Dorneno.Kcs.Core.Resources.Resources.ToString("Question"), typeof(string));
            item.Columns.Add(Dorneno.Kcs.Core.Resources.Resources.ToString("ContactPerson"), typeof(string));
            item.Columns.Add(Dorneno.Kcs.Core.Resources.Resources.ToString("CreatedOn"), typeof(string));
            item.Columns.Add(Dorneno.Kcs.Core.Resources.Resources.ToString("CALLBACK_ON_DATE"), typeof(string));
            item.Columns.Add(Dorneno.Kcs.Core.Resources.Resources.ToString("NUMBER_OF_DAYS"), typeof(string));
            // The only integer column; every other column holds text.
            item.Columns.Add(Dorneno.Kcs.Core.Resources.Resources.ToString("NUMBER_OF_DAYS_OVERDUE"), typeof(int));
            item.Columns.Add(Dorneno.Kcs.Core.Resources.Resources.ToString("CreatedBy"), typeof(string));
            item.Columns.Add(Dorneno.Kcs.Core.Resources.Resources.ToString("Tags"), typeof(string));
            // Tag names are loaded once and reused for every row.
            Dictionary<string, string> tagsList = Helper.GetTagsList();
            string taskTypeKey = "";
            int i = 0;
            foreach (TaskDto it in taskList)
            {
                // i restarts at zero for each row so values line up with the columns.
                i = 0;
                object[] values = new object[item.Columns.Count];
                if (it.Priority.HasValue)
                {
                    // The nullable priority is cast straight to the enum; a value outside 1 to 3
                    // yields its number as the resource key.
                    TaskPriority taskPriority = (TaskPriority)it.Priority.GetValueOrDefault();
                    values[i++] = Dorneno.Kcs.Core.Resources.Resources.ToString(taskPriority.ToString());
                }
                else
                {
                    values[i++] = "";
                }
                values[i++] = it.CallbackAttemptCount != null ? it.CallbackAttemptCount.ToString() : "";
                // Result, ResultFreeText and ReasonForForward carry the handler, team and
                // local-group text that SetCurrentHandler put on the entity.
                values[i++] = it.Result;
                if (IsLocalGroupEnable)
                {
                    values[i++] = it.ReasonForForward;
                }
                values[i++] = it.ResultFreeText;
                // For example, task type 3 is looked up as the resource "TaskType_3".
                taskTypeKey = "TaskType_" + it.TaskType.ToString();
                values[i++] = Dorneno.Kcs.Core.Resources.Resources.ToString(taskTypeKey);
                string encString = HtmlParser.ToPlaintext(it.CustomerQuestion);
                // Spreadsheets get the full plain text; other formats truncate at 100 characters
                // or more. A 150-character question becomes 99 characters plus "...".
                if (documentFormat == DocumentFormat.CSV || documentFormat == DocumentFormat.Xlsx || encString.Length < NoOfCharactersToLimit)
                {
                    values[i++] = encString;
                }
                else
                {
                    values[i++] = (encString.Substring(0, NoOfCharactersToLimit - 1) + "...");
                }
                values[i++] = it.ContactPerson;
                if (it.CreatedDate.HasValue)
                {
                    values[i++] = it.CreatedDate.Value.ToString("dd MMM yyyy HH:mm", new CultureInfo(message.UICulture));
                }
                else
                {
                    values[i++] = "";
                }
                // Hide The Date Portion if End Date is not Set
                // This is done for the CallBack without End Date Scenario
                if (it.CallBetweenStartDate.HasValue && it.CallBetweenEndDate.HasValue)
                {
                    values[i++] = it.CallBetweenStartDate.Value.ToString("dd MMM yyyy HH:mm", new CultureInfo(message.UICulture)) + " - "
                                 + it.CallBetweenEndDate.Value.ToString("HH:mm", new CultureInfo(message.UICulture));
                }
                else
                {
                    values[i++] = "";
                }
                if (it.CreatedDate.HasValue)
                {
                    int businessDayCount = StringFunctions.GetBusinessDays(it.CreatedDate.Value, DateTime.Now, officialHoliday, HandlerSettings.FirstDayAsBusinessDay);
                    // One business day is subtracted and the result is floored at 0:
                    // GetBusinessDays returning 3 gives 2, and returning 0 gives 0.
                    values[i++] = businessDayCount > 0 ? businessDayCount - 1 : 0;
                }
                else
                {
                    values[i++] = "";
                }
                int pasDays;
                if (it.RequiredCallbackDate.HasValue)
                {
                    // Days overdue are counted from the required callback date up to now, with the
                    // same minus-one and zero floor as the age column.
                    pasDays = StringFunctions.GetBusinessDays(it.RequiredCallbackDate.Value, DateTime.Now, officialHoliday, HandlerSettings.FirstDayAsBusinessDay);
                }
                else
                {
                    // Tasks without a required callback date are shown as 0 days overdue, never
                    // blank, since this column is typed int.
                    pasDays = 0;
                }
                values[i++] = pasDays > 0 ? pasDays - 1 : 0;
                values[i++] = it.CreatedById;
                values[i++] = Helper.GetTagNamesFromId(it.Tags, tagsList);
                // Rows.Add maps the array to columns by position, so the array length equals the
                // column count built above.
                item.Rows.Add(values);
            }
            return item;
        }

        private async System.Threading.Tasks.Task CreateReportResponse(Dorneno.Kcs.Core.Global.DownloadTicket ticket, CreateReportRequest message)
        {
            // MessageContext.Current is read here, so this method only works while a Rebus message
            // is being handled, in both the success and the failure path.
            var response = new CreateReportResponse()
            {
                Handler = GetType().FullName,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers[Rebus.Messages.Headers.CorrelationId],
                SessionId = message.SessionId,
                UniqueId = message.UniqueId,
            };

            var resMsg = response.InstantiateFrom(message);
            // A null ticket leaves the file name and ticket id unset, which is how the failure
            // path signals that no file was produced.
            if (ticket != null)
            {
                resMsg.FileNameOnServer = ticket.LocalFileName;
                resMsg.DownloadTicketId = ticket.TicketId;
            }

            // The reply goes to the requester's own return address instead of a routed
            // destination.
            await AldevikBus.Send(_bus, message.ReturnAddress, resMsg);
        }

        private void SetCurrentHandler(Task item, IEnumerable<TaskHandler> taskHandlerList, List<EmployeeDto> employeeDtoList, List<DepartmentDto> departmentDtoList, List<TaskMailboxDto> mailboxDtoList)
        {
            // Combines every handler of the current history entry. Handler names are joined with "
            // - ", employee departments become the team joined with " - ", and local groups are
            // joined with ", ". Nothing is written when the list is null or empty.
            if (taskHandlerList != null && taskHandlerList.Count() > 0)
            {
                string handler = string.Empty;
                string team = string.Empty;
                string localGroup = string.Empty;

                foreach (TaskHandler taskHandler in taskHandlerList)
                {
                    if (taskHandler.HandlerType == TaskHandlerType.Employee && employeeDtoList != null)
                    {
                        // Find takes the first employee with the id, so duplicate employee ids do
                        // not throw here.
                        EmployeeDto employee = employeeDtoList.Find(emp => emp.Id == taskHandler.HandlerId);
                        if (employee != null)
                        {
                            if (string.IsNullOrEmpty(employee.StringRepresentation))
                            {
                                employee.StringRepresentation = (employee.Surname + "," + employee.Prefix + " " + employee.FirstName).Trim(new[] { ',' });
                            }
                            if (string.IsNullOrEmpty(handler))
                            {
                                handler = employee.StringRepresentation.Trim(new[] { ',' });
                            }
                            else
                            {
                                // For example, employee "Smith, Ann" followed by department
                                // handler "Support" gives Result "Smith, Ann - Support".
                                handler = handler + " - " + employee.StringRepresentation;
                            }
                            if (departmentDtoList != null && departmentDtoList.Any())
                            {
                                // SingleOrDefault throws if two departments share an id. That
                                // exception ends in the log in Handle, and a response without
                                // file details is sent.
                                DepartmentDto department = departmentDtoList.SingleOrDefault(d => d.Id == employee.DepartmentId);
                                if (department != null)
                                {
                                    if (string.IsNullOrEmpty(team))
                                    {
                                        team = department.Name;
                                    }
                                    else
                                    {
                                        team = team + " - " + department.Name;
                                    }
                                }
                            }
                            // Local groups come from the cache by handler id and are added only
                            // for handlers that are known employees.
                            var localGroups = string.Join(", ", CacheManager.GetLocalGroups(taskHandler.HandlerId));
                            if (!string.IsNullOrEmpty(localGroups))
                            {
                                if (string.IsNullOrEmpty(localGroup))
                                {
                                    localGroup = localGroups;
                                }
                                else
                                {
                                    localGroup = localGroup + ", " + localGroups;
                                }
                            }
                        }
                    }
                    else if (taskHandler.HandlerType == TaskHandlerType.Department && departmentDtoList != null)
                    {
                        // A department handler adds only to the handler text; it does not
                        // contribute to the team column.
                        DepartmentDto department = departmentDtoList.Find(dept => dept.Id == taskHandler.HandlerId);
                        if (department != null)
                        {
                            if (string.IsNullOrEmpty(handler))
                            {
                                handler = department.Name;
                            }
                            else
                            {
                                handler = handler + " - " + department.Name;
                            }
                        }
                    }
                    else if (taskHandler.HandlerType == TaskHandlerType.Mailbox && mailboxDtoList != null)
                    {
                        TaskMailboxDto mailbox = mailboxDtoList.Find(mail => mail.Id == taskHandler.HandlerId);
                        if (mailbox != null)
                        {
                            if (string.IsNullOrEmpty(handler))
                            {
                                handler = mailbox.Name;
                            }
                            else
                            {
                                handler = handler + " - " + mailbox.Name;
                            }
                            if (!string.IsNullOrEmpty(mailbox.Department) && departmentDtoList != null && departmentDtoList.Any())
                            {
                                // The mailbox's department is matched ignoring case and replaces
                                // any team built so far instead of appending to it; duplicate
                                // matches make SingleOrDefault throw.
                                DepartmentDto department = departmentDtoList.SingleOrDefault(d => string.Compare(d.Id, mailbox.Department, StringComparison.OrdinalIgnoreCase) == 0);
                                if (department != null)
                                {
                                    team = department.Name;
                                }
                            }
                        }
                    }
                }

                item.Result = handler;
                item.ResultFreeText = team;
                item.ReasonForForward = localGroup;
            }
        }

        private List<TaskMailboxDto> GetAllMailboxes()
        {
            // Fetches all mailboxes from the OData service in JSONP form and returns them as a
            // list, or null when the response is empty. Download or JSON errors propagate to
            // Handle, which then sends the file-less reply.
            List<TaskMailboxDto> mailboxList = null;

            using (Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient web = new Dorneno.Kcs.SupportClasses.AllHandlers.KcsWebClient())
            {
                IList<TaskMailboxDto> mailboxDtoList = null;
                var url = ApplicationSettings.EnvironmentVariable.ODataBaseURL + "TaskMailboxes?callback=?";
                _logger.Debug("Url from GetAllMailboxes " + url);


                string contentString = web.DownloadString(url);
                if (!string.IsNullOrEmpty(contentString))
                {
                    // The JSONP wrapper is stripped before parsing: a body such as "?([...]);"
                    // becomes "[...]". TrimStart and TrimEnd remove any run of those characters,
                    // not just one exact prefix and suffix.
                    mailboxDtoList = JsonConvert.DeserializeObject<TaskMailboxDto[]>(contentString.TrimStart(new[] { '?', '(' }).TrimEnd(new[] { ')', ';' }));
                }

                if (mailboxDtoList == null) return null;
                mailboxList = mailboxDtoList.ToList();
            }
            return mailboxList;
        }

        private void GetSourceNicename(ApplicationSettings applicationSettings)
        {
            // Looks up the ChildHandler named Dorneno.Kcs.Tasks.Cdr in the TaskIntegrationSettings
            // XML and stores its ToolTipText as the source name. LoadXml throws if the setting is
            // empty or not well-formed XML.
            string taskIntegrationSettings = applicationSettings.GetApplicationSetting("TaskIntegrationSettings");
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(taskIntegrationSettings);
            XmlNode handlerNameNode = xmlDoc.SelectSingleNode("//ParentHandler/ChildHandler[@Name='Dorneno.Kcs.Tasks.Cdr']");
            if (handlerNameNode != null && handlerNameNode.Attributes != null)
            {
                if (handlerNameNode.Attributes["ToolTipText"] != null)
                {
                    _sourceNiceName = handlerNameNode.Attributes["ToolTipText"].Value;
                }
            }
            // Because the field is static and only overwritten when the attribute exists, an
            // earlier value survives later calls; "Cdr" is used only while nothing has been set.
            if (string.IsNullOrEmpty(_sourceNiceName))
            {
                _sourceNiceName = "Cdr";
            }
        }


    }
}
