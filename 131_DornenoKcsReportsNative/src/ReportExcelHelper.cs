/*
 * Builds the callback-note and contact-history spreadsheet reports. Each Create method fills a
 * dictionary of CustomObjects under integer keys, picks a template file under the application's
 * Templates folder, and hands both to ConvertDocumentToExcel, returning either the ticket id or
 * the local file path of the result. Departments and employees come from an OData service as JSONP
 * text, local groups and mailboxes come from CacheManager, and tasks and contacts come from HQL
 * queries through PersistenceManager. Department and employee lists are fetched first, because
 * task, summary and employee rows are matched against them by id. The static reportType and
 * weekDateRangeList are shared by all calls, and GetTaskObjects or GetContactObjects must refill
 * the week ranges before FetchTaskList reads them for monthly period labels.
 */
namespace Dorneno.Kcs.Reports.Native
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Dorneno.Kcs.Configuration;
    using Dorneno.Kcs.Configuration.Dtos;
    using Dorneno.Kcs.Core.Global;
    using Dorneno.Kcs.Core.Interfaces.Repository;
    using Dorneno.Kcs.Core.Repository;
    using Dorneno.Kcs.Core.Resources;
    using Dorneno.Kcs.Reports.DataSource;
    using Dorneno.Kcs.Reports.Dtos;
    using Dorneno.Kcs.Reports.Entities;
    using Dorneno.Kcs.SupportClasses.Aspose;
    using log4net;
    using Newtonsoft.Json;
    using NHibernate;
    using Employee = Dorneno.Kcs.Reports.DataSource.Employee;
    using TaskHandler = Dorneno.Kcs.Reports.Entities.TaskHandler;

    #endregion

    /// <summary>
    ///     Represents the Report Helper class which conatins all the methods to fetch and save all the information for Reports.
    /// </summary>
    internal class ReportExcelHelper
    {
        #region Static Fields

        /// <summary>
        ///     The report type.
        /// </summary>
        private static ReportType reportType;

        /// <summary>
        ///     The week date range list.
        /// </summary>
        private static List<WeekDateRange> weekDateRangeList = new List<WeekDateRange>();

        /// <summary>
        ///     The App Logger
        /// </summary>
        public static ILog Logger;
        #endregion

        /// <summary>
        /// Creates the callback note report.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="reportValueType">Type of the report value.</param>
        /// <param name="reportSettings">The report settings.</param>
        /// <param name="isReportYearlyType">if set to <c>true</c> [is report yearly type].</param>
        /// <returns>Temp File Name</returns>
        internal static string CreateCallbackNoteReport(
            Messages.CreateReportRequest message,
            ReportValueType reportValueType,
            ReportSettings reportSettings,
            bool isReportYearlyType = false, string location = null, bool isFullFilePath = false)
        {
            // Stays empty, and is returned as it is, when message is null, when the export type is
            // neither Xlsx nor CSV, or when the converter gives back no ticket.
            string tempfilename = string.Empty;
            if (message != null)
            {
                if (message.ExportType == DocumentFormat.Xlsx
                    || message.ExportType == DocumentFormat.CSV)
                {
                    // Stored in the static field shared by the whole class; the template name
                    // below is built from message.ReportType directly, so the two agree here.
                    reportType = message.ReportType;
                    // Sets the culture for Resources lookups, such as the localized task type name
                    // read later while task rows are built.
                    Resources.CultureLanguageId = message.UICulture;
                    var customDataList = new Dictionary<int, CustomObjects>();
                    DownloadTicket ticket = new DownloadTicket();

                    // Runs before GetLocalGroupObjects and FetchTaskList, which read local groups,
                    // mailboxes and per-employee local groups from CacheManager.
                    CacheManager.InitCache(null);

                    // Get Department List Employee List and Task List

                    //fetch the data starting from Local Groups
                    CustomObjects localGroupDataObj = GetLocalGroupObjects();
                    // The converter receives the data blocks only through these integer keys (10,
                    // 9, 8, 7 and 5 here), so changing a key changes which block it gets. The
                    // custom report uses a different key set.
                    customDataList.Add(10, localGroupDataObj);

                    List<Department> deparmentList = new List<Department>();
                    // With BaseOnType "Department", only departments whose Name equals
                    // DepartmentName exactly are kept, and no extra row is added. Any other value
                    // loads every department plus the fixed no-department row.
                    CustomObjects depObj = reportSettings.BaseOnType == "Department"
                        ? GetDepartmentObjects(out deparmentList, reportSettings.DepartmentName)
                        : GetDepartmentObjects(out deparmentList);
                    customDataList.Add(9, depObj);

                    List<Employee> employeeList = new List<Employee>();
                    // The department list must be filled first. Employees take their department
                    // names from it, and in department mode they are limited to the one chosen
                    // department. The location filter trims only the employee rows shown, not
                    // employeeList.
                    CustomObjects empObj = GetEmployeeObjects(deparmentList, out employeeList, location, reportSettings.BaseOnType);
                    customDataList.Add(8, empObj);

                    // GetTaskObjects refreshes the static week ranges for monthly reports before
                    // it fetches tasks. It returns the task rows both inside its CustomObjects and
                    // through taskEntityList.
                    List<Task> taskEntityList;
                    customDataList.Add(
                        7,
                        GetTaskObjects(
                            employeeList,
                            deparmentList,
                            message.StartDate,
                            message.EndDate,
                            message.ReportType,
                            reportSettings,
                            out taskEntityList,
                            isReportYearlyType,
                            message.TaskMailbox));

                    // Runs its own task query over the same period, so its counts are computed
                    // apart from the task rows in key 7. It assigns tasks to employees by the
                    // first handler entry's id.
                    customDataList.Add(
                        5,
                        GetEmployeeCallbackNoteSummary(
                            employeeList,
                            deparmentList,
                            message.StartDate,
                            message.EndDate,
                            message.ReportType,
                            reportSettings,
                            message.TaskMailbox));

                    // The template is chosen by report type. For example, ReportType.Monthly
                    // resolves to Templates\CallbackNote_Monthly.xlsx under the application base
                    // directory.
                    ConvertDocumentInfo tryReportInfo = new ConvertDocumentInfo
                    {
                        SessionId = message.SessionId,
                        InputString =
                            string.Empty,
                        InputFileName = AppDomain.CurrentDomain.BaseDirectory + @"\Templates\CallbackNote_"
                            + message.ReportType.ToString() + ".xlsx",
                        OutputFormat = message.ExportType,
                        ChangePageSize = false,
                        NewPageSize = "A4"
                    };
                    // The standard report passes no extra summary block and an empty mode string;
                    // the custom report passes its computed summary block and "custom".
                    ticket = new ConvertDocumentToExcel().ProcessReportDocument(tryReportInfo, customDataList, null, string.Empty);
                    if (ticket != null)
                    {
                        // isFullFilePath selects the local file path of the generated file instead
                        // of the download ticket id.
                        tempfilename = isFullFilePath ? ticket.LocalFileName : ticket.TicketId;
                    }
                }
            }

            return tempfilename;
        }

        /// <summary>
        /// Creates the callback note custom report.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="reportValueType">Type of the report value.</param>
        /// <param name="reportSettings">The report settings.</param>
        /// <param name="isReportYearlyType">if set to <c>true</c> [is report yearly type].</param>
        /// <returns>Temp File Name</returns>
        internal static string CreateCallbackNoteCustomReport(Messages.CreateReportRequest message,
          ReportValueType reportValueType,
          ReportSettings reportSettings,
          bool isReportYearlyType = false, bool isFullFilePath = false)
        {
            string tempfilename = string.Empty;
            if (message != null)
            {
                if (message.ExportType == DocumentFormat.Xlsx
                    || message.ExportType == DocumentFormat.CSV)
                {
                    // Forced to Custom whatever message.ReportType says, so the template is always
                    // CallbackNote_Custom.xlsx. The data methods below still receive
                    // message.ReportType and choose their titles from it.
                    reportType = ReportType.Custom;
                    Resources.CultureLanguageId = message.UICulture;
                    var customDataList = new Dictionary<int, CustomObjects>();
                    DownloadTicket ticket = new DownloadTicket();

                    //fetch the data starting from Local Groups
                    CustomObjects localGroupDataObj = GetLocalGroupObjects();
                    // Custom template key layout: 7 local groups, 6 departments, 5 employees, 4
                    // tasks, 2 local-group summary, 1 employee summary. Keys 4 and 1 are read back
                    // further down, so those two must keep their numbers.
                    customDataList.Add(7, localGroupDataObj);

                    List<Department> deparmentList = new List<Department>();
                    CustomObjects depObj = reportSettings.BaseOnType == "Department"
                        ? GetDepartmentObjects(out deparmentList, reportSettings.DepartmentName)
                        : GetDepartmentObjects(out deparmentList);
                    customDataList.Add(6, depObj);

                    List<Employee> employeeList = new List<Employee>();
                    // No location filter is applied in the custom report. Department mode still
                    // narrows the employees when exactly one department matched.
                    CustomObjects empObj = GetEmployeeObjects(deparmentList, out employeeList, null, reportSettings.BaseOnType);
                    customDataList.Add(5, empObj);

                    List<Task> taskEntityList;
                    customDataList.Add(
                        4,
                        GetTaskObjects(
                            employeeList,
                            deparmentList,
                            message.StartDate,
                            message.EndDate,
                            message.ReportType,
                            reportSettings,
                            out taskEntityList,
                            isReportYearlyType,
                            message.TaskMailbox));

                    // The local-group summary counts a task in every local group that holds any of
                    // its handlers, so group totals can add up to more than the number of tasks.
                    customDataList.Add(
                        2,
                        GetLocalGroupCallbackNoteSummary(
                            message.StartDate,
                            message.EndDate,
                            message.ReportType,
                            reportSettings));


                    customDataList.Add(
                        1,
                        GetEmployeeCallbackNoteSummary(
                            employeeList,
                            deparmentList,
                            message.StartDate,
                            message.EndDate,
                            message.ReportType,
                            reportSettings,
                            message.TaskMailbox));

                    // The totals stay 0 when no task rows came back. The percentage lines below
                    // test for these zeros before dividing.
                    int totalCreatedCount = 0;
                    int totalHandledCount = 0;
                    CallbackNoteServiceDuration summaryObjData = new CallbackNoteServiceDuration();

                    if (taskEntityList != null && taskEntityList.Count > 0)
                    {
                        totalCreatedCount = taskEntityList.Count;
                        // Status is compared case-insensitively to the enum names. FetchTaskList
                        // has already written HandledByReply as Handled and turned Handled tasks
                        // with a handle date after the period into Unhandled, so those late ones
                        // are not counted here.
                        List<Task> handledTask = taskEntityList.FindAll(
                        (Task t) => !string.IsNullOrEmpty(t.Status)
    && (string.Compare(t.Status, CallbackNoteStatus.Handled.ToString(), StringComparison.OrdinalIgnoreCase) == 0
    || string.Compare(t.Status, CallbackNoteStatus.BulkHandled.ToString(), StringComparison.OrdinalIgnoreCase) == 0
     || string.Compare(t.Status, CallbackNoteStatus.HandledByReply.ToString(), StringComparison.OrdinalIgnoreCase) == 0));

                        totalHandledCount = handledTask.Count;

                        // The norm comes from key 4, which GetTaskObjects filled from
                        // reportSettings.CallbackNoteAverageHandlingTime. A task is within the
                        // limit when its business-day duration is at most that norm.
                        summaryObjData = GetCallbackNoteServiceDuration(handledTask, customDataList[4].CallbackNoteAverageHandlingTime);
                    }

                    //Create Custom Object
                    var customList = new List<SimpleValue>();
                    // Each row is a localized label with a trailing colon, followed by an integer
                    // total, exposed to the template through the Value and Total properties.
                    customList.Add(new SimpleValue() { Value = ReportResources.Created + " : ", Total = totalCreatedCount });
                    customList.Add(new SimpleValue() { Value = ReportResources.Handled + " : ", Total = totalHandledCount });
                    customList.Add(new SimpleValue() { Value = ReportResources.HandledWithinStandardTime + " : ", Total = summaryObjData.InLimitCount });
                    // The percentage is rounded with Math.Round's default round-half-to-even rule.
                    // For example, 30 handled of 40 created gives 3000/40 = 75, and 5 of 8 gives
                    // 62.5, which rounds to 62.
                    customList.Add(new SimpleValue() { Value = ReportResources.Handled + " % : ", Total = totalCreatedCount == 0 ? 0 : (int)Math.Round(((double)(100 * totalHandledCount) / (double)totalCreatedCount)) });
                    // The within-standard share is taken over handled tasks, not created ones: 24
                    // within the limit out of 30 handled gives 80.
                    customList.Add(new SimpleValue() { Value = ReportResources.HandledWithinStandardTime + " % : ", Total = totalHandledCount == 0 ? 0 : (int)Math.Round(((double)(100 * summaryObjData.InLimitCount) / (double)totalHandledCount)) });
                    customList.Add(new SimpleValue() { Value = ReportResources.AverageHandlingTimeTitle + " (" + ReportResources.Days + ") : ", Total = (int)Math.Round(Convert.ToDouble(summaryObjData.AverageHandlingTime)) });

                    // The summary block starts at row 4, column 0, spans 8 columns, and reuses the
                    // task block's title.
                    CustomObjects customObject = new CustomObjects
                    {
                        List = customList.ToList<object>(),
                        PropertyName = new[] { "Value", "Total" },
                        FirstRow = 4,
                        FirstColumn = 0,
                        SummaryTitle = customDataList[4].SummaryTitle,
                        TotalColmuns = 8,
                    };

                    // TotalFormulaRows follows the number of employee summary rows in key 1; when
                    // key 1 has no rows, it is left unset.
                    if (customDataList[1].List != null && customDataList[1].List.Any())
                    {
                        customObject.TotalFormulaRows = customDataList[1].List.Count;
                    }

                    ConvertDocumentInfo tryReportInfo = new ConvertDocumentInfo
                    {
                        SessionId = message.SessionId,
                        InputString =
                            string.Empty,
                        InputFileName = AppDomain.CurrentDomain.BaseDirectory + @"\Templates\CallbackNote_"
                            + reportType.ToString() + ".xlsx",
                        OutputFormat = message.ExportType,
                        ChangePageSize = false,
                        NewPageSize = "A4"
                    };
                    // Only this call passes a summary block and the "custom" mode string to the
                    // converter.
                    ticket = new ConvertDocumentToExcel().ProcessReportDocument(tryReportInfo, customDataList, customObject, "custom");
                    if (ticket != null)
                    {
                        tempfilename = isFullFilePath ? ticket.LocalFileName : ticket.TicketId;
                    }
                }
            }

            return tempfilename;
        }

        /// <summary>
        /// Creates the contact excel report.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="reportValueType">Type of the report value.</param>
        /// <param name="reportSettings">The report settings.</param>
        /// <param name="isReportYearlyType">if set to <c>true</c> [is report yearly type].</param>
        /// <returns>Temp File Name</returns>
        internal static string CreateContactExcelReport(
            Messages.CreateReportRequest message,
            ReportValueType reportValueType,
            ReportSettings reportSettings,
            bool isReportYearlyType = false)
        {
            string tempfilename = string.Empty;
            if (message != null)
            {
                if (message.ExportType == DocumentFormat.CSV || message.ExportType == DocumentFormat.Xlsx)
                {
                    // Stored in the shared static field and read back for the mode string passed
                    // to the converter below.
                    reportType = message.ReportType;
                    Resources.CultureLanguageId = message.UICulture;
                    // Runs before FetchContactList, which looks up each contact's creator with
                    // CacheManager.GetEmployeeById.
                    CacheManager.InitCache(null);
                    // Builds the rows, the column list and the period title in one step. Contact
                    // rows are not matched against the departments or employees from the web
                    // service.
                    CustomObjects customObjects = GetContactObjects(
                      message.StartDate,
                      message.EndDate,
                      message.ReportType,
                      reportValueType,
                      isReportYearlyType);
                    // Only Phone selects the phone template; every other value type uses the email
                    // template. This matches GetDynamicColumns, which adds ContactNumber only for
                    // Phone.
                    var fileName = reportValueType == ReportValueType.Phone ? AppDomain.CurrentDomain.BaseDirectory + @"\Templates\ContactExcel_Phone.xlsx" : AppDomain.CurrentDomain.BaseDirectory + @"\Templates\ContactExcel_Email.xlsx";
                    var tryReportInfo = new ConvertDocumentInfo
                    {
                        SessionId = message.SessionId,
                        InputString = string.Empty,
                        InputFileName = fileName,
                        OutputFormat = message.ExportType,
                        ChangePageSize = false, NewPageSize = "A4"
                    };
                    // The exclusion map from Helper.ExcludedExportContactFields also goes to the
                    // converter, besides the reduced column list already stored in customObjects.
                    var ticket = new ConvertDocumentToExcel().
                        ProcessExcelReportDocument(
                        tryReportInfo,
                        customObjects,
                        Helper.ExcludedExportContactFields,
                        reportType.ToString());

                    if (ticket != null)
                    {
                        // This report always returns the ticket id; it has no full-path option.
                        tempfilename = ticket.TicketId;
                    }
                }
            }

            return tempfilename;
        }

        /// <summary>
        /// Fetch Task List
        /// </summary>
        /// <param name="empList">Employee list.</param>
        /// <param name="depList">Department List.</param>
        /// <param name="startDate">startDate.</param>
        /// <param name="endDate">endDate.</param>
        /// <param name="reportType">reportType.</param>
        /// <param name="baseOnType">Base On Department flag</param>
        /// <param name="callbackNoteAverageHandlingTime">Call Back Note Average Handling Time.</param>
        /// <param name="isCreateSummaryReport">if set to <c>true</c> [is create summary report].</param>
        /// <param name="taskEntityList">Task Entity List.</param>
        /// <param name="taskMailbox">selected Task Mailbox filter</param>
        /// <returns>Task List</returns>
        private static List<object> FetchTaskList(
            List<Employee> empList,
            List<Department> depList,
            DateTime? startDate,
            DateTime? endDate,
            ReportType reportType,
            string baseOnType,
            int callbackNoteAverageHandlingTime,
            out bool isCreateSummaryReport,
            out List<Task> taskEntityList,
            string taskMailbox)
        {
            // The out values are set before the try, so a failed query still hands the caller a
            // non-null, empty list and false.
            taskEntityList = new List<Task>();
            isCreateSummaryReport = false;
            PersistenceManager persManager = null;
            IPersistenceManager mgr = null;
            try
            {
                // Both managers are created inside the try and disposed in finally, so a failure
                // after either one is opened still releases it.
                persManager = new PersistenceManager();
                mgr = persManager.ReportPersistenceManager();
                // Selects callback notes created in the period or handled in it, leaving out tasks
                // created by one fixed creator id. The left join fetch loads the handler entries
                // in the same query and can repeat a task once per entry; Distinct and the TaskId
                // grouping below remove the repeats.
                IQuery query = mgr.Session.CreateQuery(
                    @"select t from Dorneno.Kcs.Reports.Entities.ReportTask as t left join fetch t.TaskHandlerList "
                    + @" where ((t.CreatedDate >= :StartDate and t.CreatedDate <= :EndDate) or (t.HandleDate >= :StartDate and t.HandleDate <= :EndDate)) and " +
                    @" t.TaskType = :TaskType and t.CreatedById <> :CreatedById");
                // startDate and endDate must have values. Calling .Value on an empty one throws;
                // the catch logs it, and the method returns an empty list.
                query.SetParameter("StartDate", startDate.Value);
                query.SetParameter("EndDate", endDate.Value);
                query.SetParameter("TaskType", TaskType.CallbackNote);
                query.SetParameter("CreatedById", "ac47b52f48d749168362245833f47307");
                query.SetTimeout(-1);
                List<ReportTask> reportTaskList =
                    HqlQueryFunctions.GetList<ReportTask>(query).Distinct().ToList();
                // An empty query result skips all filtering and mapping and returns the empty
                // list.
                if (reportTaskList != null && reportTaskList.Any())
                {
                    // Weekend filtering looks only at CreatedDate, so a task created on a Saturday
                    // is dropped even if it was handled on a weekday. CreatedDate must have a
                    // value here.
                    if (HandlerSettings.IncludeWeekend == false)
                    {
                        reportTaskList = reportTaskList.Where(t => t.CreatedDate.Value.DayOfWeek != System.DayOfWeek.Saturday && t.CreatedDate.Value.DayOfWeek != System.DayOfWeek.Sunday).ToList();
                    }

                    // Bulk-handled tasks are removed only when Helper.IncludeBulkHandle is false.
                    // Otherwise they stay and are counted as handled later.
                    if (Helper.IncludeBulkHandle == false)
                    {
                        reportTaskList = reportTaskList.Where(x => x.CurrentStatus != CallbackNoteStatus.BulkHandled).ToList();
                    }

                    //Making Distinct List
                    reportTaskList = reportTaskList.GroupBy(x => x.TaskId)
                       .Select(x => x.First()).ToList();

                    //Order by desc on the status field
                    reportTaskList =
                    reportTaskList.OrderByDescending(x => x.CurrentStatus)
                        .ToList();

                    // Department mode keeps tasks whose first handler entry is one of the given
                    // employees or departments. empList has already been narrowed to the chosen
                    // department by GetEmployeeObjects.
                    if (baseOnType == "Department")
                    {
                        //Filter By Ids
                        List<string> handlerIds = (from x in empList select x.Id).ToList();
                        // Employee and department ids go into one list, so a handler id matches
                        // whether the first handler is a person or the department itself.
                        handlerIds.AddRange((from x in depList select x.Id).ToList());
                        // This filter is used for the department-based report. It reads
                        // TaskHandlerList[0]; a task without handler entries is left out.
                        reportTaskList = reportTaskList.Where(x => x.TaskHandlerList != null && x.TaskHandlerList.Count > 0 && handlerIds.Contains(x.TaskHandlerList[0].HandlerId)).ToList();
                    }

                    // Localized once, outside the loop, in the culture set by the calling Create
                    // method.
                    var taskTypeName = Resources.ToString("TaskType_" + TaskType.CallbackNote.ToString());

                    //Fetch Tags
                    Dictionary<string, string> tagDictionary = Helper.GetTagsList();

                    // Rows keep the descending status order set above until the final sort by
                    // EndDate.
                    foreach (var reportTask in reportTaskList)
                    {
                        // A Task is made for every entry, but it is added only when its status is
                        // one of the four reportable ones; any other status leaves no row.
                        Task task = new Task();
                        if (reportTask != null)
                        {
                            if (reportTask.CurrentStatus == CallbackNoteStatus.Handled
                                || reportTask.CurrentStatus == CallbackNoteStatus.HandledByReply
                                || reportTask.CurrentStatus == CallbackNoteStatus.Unhandled
                                || reportTask.CurrentStatus == CallbackNoteStatus.BulkHandled)
                            {
                                task.TaskId = reportTask.TaskId;
                                task.TaskType = taskTypeName;
                                // HandledByReply is reported as Handled, so later checks only need
                                // to test the Handled name.
                                task.Status = reportTask.CurrentStatus == CallbackNoteStatus.HandledByReply
                                    ? CallbackNoteStatus.Handled.ToString()
                                    : reportTask.CurrentStatus.ToString();
                                // Helper.UseCreatedDateAsCallbackDate chooses the creation date
                                // instead of the required callback date as the start of the
                                // handling time.
                                task.StartDate = Helper.UseCreatedDateAsCallbackDate ? reportTask.CreatedDate : reportTask.RequiredCallbackDate;
                                // A task with no handle date gets EndDate equal to StartDate, so
                                // all of its durations below come out as zero.
                                if (reportTask.HandleDate == null)
                                {
                                    task.EndDate = task.StartDate;
                                }
                                else
                                {
                                    task.EndDate = reportTask.HandleDate;
                                }

                                // A Handled task whose handle date falls after the report end is
                                // shown as still unhandled for that period, with zero duration.
                                // For example, for a period ending 31 March and handling on 2
                                // April, the status becomes Unhandled and EndDate = StartDate.
                                // HandledByReply and BulkHandled tasks are not reset this way.
                                if (reportTask.CurrentStatus == CallbackNoteStatus.Handled)
                                {
                                    if (reportTask.HandleDate > endDate)
                                    {
                                        task.Status = CallbackNoteStatus.Unhandled.ToString();
                                        task.EndDate = task.StartDate;
                                    }
                                }

                                // The norm in days, compared against the fractional duration
                                // below.
                                double callbackSettingNorm = Convert.ToDouble(callbackNoteAverageHandlingTime);

                                // Counts calendar days between the two dates, ignoring time of
                                // day, and gives 0 when the start is later. For example, 3 June to
                                // 10 June gives 7.
                                task.TotalDays = DateTime.Compare(task.StartDate.Value.Date, task.EndDate.Value.Date) > 0 ? 0 : (task.EndDate.Value.Date - task.StartDate.Value.Date).Days;
                                // Business days come from the GetBusinessDays extension, using the
                                // holiday list and the first-day-as-business-day setting.
                                task.WorkingDays = task.StartDate.Value.GetBusinessDays(task.EndDate.Value, Helper.HolidayList, Helper.FirstDayAsBusinessDay);
                                // The remaining days count as non-working: with 7 total days and 5
                                // working days, VacationDays is 2.
                                task.VacationDays = task.TotalDays -
                                                    task.WorkingDays;
                                // Fractional duration from Helper.GetTotalDurationInDays, again
                                // forced to 0 when the start date is later than the end date.
                                double dataDuration = DateTime.Compare(task.StartDate.Value.Date, task.EndDate.Value.Date) > 0 ? 0 : Helper.GetTotalDurationInDays(task.StartDate, task.EndDate);
                                // Days times 24 gives hours, so 1.5 days becomes 36.
                                task.TotalTime = dataDuration * 24;
                                // Is 1 only for a Handled task strictly below the norm. With a
                                // norm of 2, a 1.5-day task scores 1, while a 2.0-day task scores
                                // 0.
                                task.ServiceHour = dataDuration < callbackSettingNorm && task.Status == CallbackNoteStatus.Handled.ToString() ? 1 : 0;
                                // Is false for tasks picked up only because they were handled in
                                // the period while created before it.
                                task.WithinTimeSpan = reportTask.CreatedDate >= startDate && reportTask.CreatedDate <= endDate;
                                // Only the first handler entry sets the handler, department and
                                // assignee fields; later entries are ignored. A task with no
                                // entries keeps all of these empty, DepartmentId included.
                                if (reportTask.TaskHandlerList != null && reportTask.TaskHandlerList.Count > 0)
                                {
                                    TaskHandler taskHandler = reportTask.TaskHandlerList[0];
                                    task.HandlerId = taskHandler.HandlerId;

                                    // A department handler keeps DepartmentId only when its id is
                                    // found in depList, compared case-insensitively. No handler
                                    // name is set for departments.
                                    if (taskHandler.HandlerType == ForwardToEntityType.Department && depList != null && depList.Count > 0)
                                    {
                                        var department =
                                            depList.Where(c => string.Compare(c.Id, task.HandlerId, StringComparison.OrdinalIgnoreCase) == 0)
                                                .FirstOrDefault();
                                        if (department != null)
                                        {
                                            task.DepartmentId = department.Id;
                                        }
                                    }
                                    else if (taskHandler.HandlerType == ForwardToEntityType.Employee)
                                    {
                                        // An employee handler provides the employee's department,
                                        // display name and comma-joined local groups. An id not
                                        // found in empList leaves them unset.
                                        var handler =
                                            empList.Where(c => string.Compare(c.Id, task.HandlerId, StringComparison.OrdinalIgnoreCase) == 0)
                                                .FirstOrDefault();
                                        if (handler != null)
                                        {
                                            task.DepartmentId = handler.DepartmentId;
                                            task.HandlerName = handler.StringRepresentation;
                                            task.LocalGroup = string.Join(", ", CacheManager.GetLocalGroups(task.HandlerId));
                                        }
                                    }
                                    else if (taskHandler.HandlerType == ForwardToEntityType.Mailbox)
                                    {
                                        // A mailbox handler takes the mailbox name from the cache.
                                        // Its department comes from the handler entry first;
                                        // failing that, from the mailbox's department, lowercased.
                                        if (CacheManager.MailboxList != null && CacheManager.MailboxList.Any())
                                        {
                                            var mailbox =
                                            CacheManager.MailboxList.Where(c => string.Compare(c.Id, task.HandlerId, StringComparison.OrdinalIgnoreCase) == 0)
                                                .FirstOrDefault();
                                            if (mailbox != null)
                                            {
                                                task.HandlerName = mailbox.Name;
                                                if (!string.IsNullOrEmpty(taskHandler.DepartmentId))
                                                {
                                                    task.DepartmentId = taskHandler.DepartmentId;
                                                }
                                                else if (!string.IsNullOrEmpty(mailbox.Department))
                                                {
                                                    task.DepartmentId = mailbox.Department.ToLowerInvariant();
                                                }
                                            }
                                        }
                                    }

                                    // The assignee is resolved separately from the handler and is
                                    // looked up by its type among employees, departments or cached
                                    // mailboxes. An empty or unknown AssignedToId leaves the name
                                    // and id unset.
                                    switch (taskHandler.AssignedToType)
                                    {
                                        case ForwardToEntityType.Employee:
                                            if (!string.IsNullOrEmpty(taskHandler.AssignedToId))
                                            {
                                                var handler =
                                                    empList.Where(
                                                        c =>
                                                        string.Compare(
                                                            c.Id,
                                                            taskHandler.AssignedToId,
                                                            StringComparison.OrdinalIgnoreCase) == 0)
                                                        .FirstOrDefault();
                                                if (handler != null)
                                                {
                                                    task.AssignedToName = handler.StringRepresentation;
                                                    task.AssignedToId = handler.Id;
                                                }
                                            }
                                            break;
                                        case ForwardToEntityType.Department:
                                            if (!string.IsNullOrEmpty(taskHandler.AssignedToId))
                                            {
                                                var handler =
                                                    depList.Where(
                                                        c =>
                                                        string.Compare(
                                                            c.Id,
                                                            taskHandler.AssignedToId,
                                                            StringComparison.OrdinalIgnoreCase) == 0)
                                                        .FirstOrDefault();
                                                if (handler != null)
                                                {
                                                    task.AssignedToName = handler.Name;
                                                    task.AssignedToId = handler.Id;
                                                }
                                            }
                                            break;
                                        case ForwardToEntityType.Mailbox:
                                            if (!string.IsNullOrEmpty(taskHandler.AssignedToId))
                                            {
                                                var mailbox =
                                                CacheManager.MailboxList.Where(
                                                    c =>
                                                    string.Compare(
                                                        c.Id,
                                                        taskHandler.AssignedToId,
                                                        StringComparison.OrdinalIgnoreCase) == 0)
                                                    .FirstOrDefault();
                                                if (mailbox != null)
                                                {
                                                    task.AssignedToName = mailbox.Name;
                                                    task.AssignedToId = mailbox.Id;
                                                }
                                            }
                                            break;
                                    }

                                    // Stored as the enum name; the mailbox filter after the loop
                                    // compares it with the literal "Mailbox".
                                    task.AssignedToType = taskHandler.AssignedToType.ToString();
                                    // A handled-by entry with no known department gets the fixed
                                    // no-department value. That value matches the extra row
                                    // GetDepartmentObjects adds when no department name filter is
                                    // given.
                                    if (string.IsNullOrEmpty(task.DepartmentId))
                                    {
                                        task.DepartmentId = "Gebruikers zonder afdeling";
                                    }
                                }

                                // Period labels use the report type passed in, which
                                // GetTaskObjects has already mapped from Custom. Monthly reads the
                                // static weekDateRangeList filled before this call, and other
                                // report types leave both labels unset.
                                if (task.StartDate != null && task.EndDate != null)
                                {
                                    switch (reportType)
                                    {
                                        case ReportType.Daily:
                                            task.StartMonth = Helper.GetDayName(task.StartDate.Value);
                                            task.EndMonth = Helper.GetDayName(task.EndDate.Value);
                                            break;

                                        case ReportType.Monthly:
                                            task.StartMonth =
                                                Helper.GetMonthWiseWeekName(weekDateRangeList, task.StartDate.Value);
                                            task.EndMonth = Helper.GetMonthWiseWeekName(
                                                weekDateRangeList,
                                                task.EndDate.Value);
                                            break;

                                        case ReportType.Weekly:
                                            task.StartMonth = Helper.GetDayName(task.StartDate.Value);
                                            task.EndMonth = Helper.GetDayName(task.EndDate.Value);
                                            break;

                                        case ReportType.Quarterly:
                                            task.StartMonth = Helper.GetMonthYear(task.StartDate.Value);
                                            task.EndMonth = Helper.GetMonthYear(task.EndDate.Value);
                                            break;
                                    }
                                }

                                // Becomes true once any kept task has the status Handled, and is
                                // handed back as CreateSummary. It stays false when every row is
                                // unhandled or bulk handled.
                                if (!isCreateSummaryReport && (task.Status == CallbackNoteStatus.HandledByReply.ToString()
                                    || task.Status == CallbackNoteStatus.Handled.ToString()))
                                {
                                    isCreateSummaryReport = true;
                                }

                                //get tag ids
                                task.Tags = Helper.GetTagNamesFromId(reportTask.Tags, tagDictionary);
                                taskEntityList.Add(task);
                            }
                        }
                    }

                    //Filter By TaskMailbox
                    if (taskEntityList != null && taskEntityList.Count > 0)
                    {
                        // A null taskMailbox means no filter, and an empty string keeps tasks
                        // assigned to any mailbox. Any other value keeps only tasks assigned to
                        // that mailbox id, compared case-sensitively.
                        if (taskMailbox != null)
                        {
                            if (taskMailbox == "")
                            {
                                taskEntityList =
                                    taskEntityList.Where(x => x.AssignedToType == "Mailbox").ToList();
                            }
                            else
                            {
                                taskEntityList =
                                    taskEntityList.Where(
                                        x => x.AssignedToType == "Mailbox" && x.AssignedToId == taskMailbox).ToList();
                            }
                        }

                        // The final order is by EndDate ascending. OrderBy is stable, so rows with
                        // equal end dates keep the descending status order from before.
                        taskEntityList = taskEntityList.OrderBy(x => x.EndDate).ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged only when the static Logger has been set. The method then
                // returns whatever rows were built before the failure.
                if (Logger != null)
                    Logger.Error(ex);
            }
            finally
            {
                // The manager is disposed before the PersistenceManager that produced it.
                if (mgr != null)
                {
                    mgr.Dispose();
                }

                if (persManager != null)
                {
                    persManager.Dispose();
                }
            }

            return taskEntityList.ToList<object>();
        }

        /// <summary>
        /// Fetch Contact List
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="reportValueType">Type of the report value.</param>
        /// <param name="products">The products.</param>
        /// <returns>Contact List</returns>
        private static List<object> FetchContactList(
            DateTime? startDate,
            DateTime? endDate,
            ReportValueType reportValueType,
            Dictionary<string, string> products)
        {
            List<ExportContact> contactEntityList = new List<ExportContact>();

            try
            {
                // Disposal here is done by using blocks. Exceptions inside are logged below, and
                // the rows built so far are returned.
                using (var persManager = new PersistenceManager())
                {
                    using (IPersistenceManager mgr = persManager.ReportPersistenceManager())
                    {
                        string hqlQuery;
                        // The phone report takes contacts with a phone number and no email; the
                        // email report takes any contact with an email. A contact with both
                        // therefore appears only in the email report.
                        if (reportValueType == ReportValueType.Phone)
                        {
                            hqlQuery = @"select c from Dorneno.Kcs.Reports.Entities.ContactHistory c where c.EndDate >= :StartDate and c.EndDate <= :EndDate and " +
                             @"c.CreatedById <> :CreatedById and c.ContactPhoneNumber <> '' and (c.ContactEmail = '' or c.ContactEmail is null)";
                        }
                        else
                        {
                            hqlQuery = @"select c from Dorneno.Kcs.Reports.Entities.ContactHistory c where c.EndDate >= :StartDate and c.EndDate <= :EndDate and " +
                              @"c.CreatedById <> :CreatedById and c.ContactEmail <> ''";
                        }

                        IQuery query = mgr.Session.CreateQuery(hqlQuery);
                        // The dates are passed as nullable values without .Value. The period is
                        // matched on the contact's EndDate, not its start.
                        query.SetParameter("StartDate", startDate);
                        query.SetParameter("EndDate", endDate);
                        // The same fixed creator id is excluded as in the task queries.
                        query.SetParameter("CreatedById", "ac47b52f48d749168362245833f47307");

                        query.SetTimeout(-1);
                        List<ContactHistory> contactList = HqlQueryFunctions.GetList<ContactHistory>(query);
                        if (contactList.Any())
                        {
                            foreach (var contactEntity in contactList)
                            {
                                // The creator's department comes from the cached employee record,
                                // with an empty id when that employee has no department.
                                EmployeeDto employee = CacheManager.GetEmployeeById(contactEntity.CreatedById);
                                // HandledOn is fixed to dd/MM/yyyy. Product ids map to the product
                                // detail when known and fall back to the raw id. Channel and
                                // forwarding types become localized strings keyed as ContactType_
                                // or HandlerType_ plus the enum name.
                                var exportContact = new ExportContact
                                {
                                    ContactNumber = ParseContactNumber(contactEntity.ContactPhoneNumber),
                                    EmailAddress = contactEntity.ContactEmail,
                                    DepartmentId = employee.Department != null ? employee.Department.Id : string.Empty,
                                    HandledOn = contactEntity.EndDate.Value.ToString("dd/MM/yyyy"),
                                    HandlerId = contactEntity.CreatedById,
                                    Product = products.Any() && products.ContainsKey(contactEntity.ProductId) ? products[contactEntity.ProductId] : contactEntity.ProductId,
                                    Question = contactEntity.Question,
                                    Id = contactEntity.ContactHistoryId,
                                    Channel = Resources.ToString("ContactType_" + contactEntity.ContactType.ToString()),
                                    CaseNumber = contactEntity.CaseNumber,
                                    ForwardedToType = Resources.ToString("HandlerType_" + contactEntity.ForwardedToType.ToString()),
                                    ForwardedTo = contactEntity.ForwardedTo,
                                    HandledOnBehalfType = Resources.ToString("HandlerType_" + contactEntity.HandledOnBehalfType.ToString()),
                                    HandledOnBehalf = contactEntity.HandledOnBehalf,
                                    CustomerRole = contactEntity.CustomerRole,
                                    Tags = GetTagNamesById(contactEntity.Tags)
                                };
                                contactEntityList.Add(exportContact);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged only when Logger is set, and rows added before the failure
                // are still returned.
                if (Logger != null)
                    Logger.Error(ex);
            }

            return contactEntityList.ToList<object>();
        }

        /// <summary>
        /// Gets the tag names by identifier.
        /// </summary>
        /// <param name="ids">The ids.</param>
        /// <returns>Tag Name</returns>
        private static String GetTagNamesById(string ids)
        {
            // Stays empty when ids is null or empty, or when no tags are known.
            string tags = string.Empty;

            // The tag dictionary is loaded on every call, which means once per exported contact.
            Dictionary<string, string> tagDictionary = Helper.GetTagsList();
            if (!string.IsNullOrEmpty(ids) && tagDictionary.Any())
            {
                // Ids are separated by semicolons, and unknown ids are skipped. For example,
                // "3;9;4" with no entry for 9 becomes "name3;name4" once the trailing semicolon is
                // cut.
                string[] tagArray = ids.Split(';');
                foreach (string id in tagArray)
                {
                    if (tagDictionary.ContainsKey(id))
                    {
                        tags += tagDictionary[id] + ";";
                    }
                }

                // Removes only the one trailing separator left by the loop.
                if (tags.EndsWith(";", StringComparison.Ordinal))
                {
                    tags = tags.Remove(tags.Length - 1, 1);
                }
            }

            return tags;
        }

        /// <summary>
        /// Parses the contact number.
        /// </summary>
        /// <returns>Contact Num</returns>
        private static String ParseContactNumber(string contactnumbers)
        {
            // Defaults to the input, so null, empty and single-part values come back unchanged.
            string returnNumber = contactnumbers;
            if (!string.IsNullOrEmpty(contactnumbers))
            {
                // A value containing a slash is treated as two numbers; any parts after the second
                // are ignored.
                string[] phnumbers = contactnumbers.Split('/');
                // The && short-circuits. If the first part contains a mobile number, its out value
                // is kept and the second part is not tested; otherwise the second part is tried.
                // Only when neither part contains one does flag become true.
                bool flag = phnumbers.Count() > 1 ?
                           !SearchParser.ContainsMobileNumber(phnumbers[0], out returnNumber) &&
                           !SearchParser.ContainsMobileNumber(phnumbers[1], out returnNumber) : false;
                // When flag is true, the full original string is restored, because the failed
                // calls have already overwritten returnNumber through their out parameter.
                returnNumber = flag ? contactnumbers : returnNumber;
            }

            return returnNumber;
        }

        /// <summary>
        /// Fetch Products
        /// </summary>
        /// <returns>Dictionary of products</returns>
        private static Dictionary<string, string> FetchProducts()
        {
            var products = new Dictionary<string, string>();
            // There is no try here, so a database failure reaches GetContactObjects and its
            // caller.
            using (var persManager = new PersistenceManager())
            {
                using (IPersistenceManager mgr = persManager.ReportPersistenceManager())
                {
                    var productList =
                        HqlQueryFunctions.GetList<Product>(
                            mgr.Session.CreateQuery("select p from Dorneno.Kcs.Reports.Entities.Product p"));
                    // Keeps the first row for each ProductId, so Dictionary.Add below does not
                    // throw on a repeated id.
                    productList = productList.GroupBy(x => x.ProductId).Select(x => x.First()).ToList();

                    if (productList.Any())
                    {
                        foreach (var product in productList)
                        {
                            products.Add(product.ProductId, product.Detail);
                        }
                    }
                }
            }

            return products;
        }

        /// <summary>
        /// Gets the task objects.
        /// </summary>
        /// <param name="empList">The emp list.</param>
        /// <param name="depList">The dep list.</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="reportType">Type of the report.</param>
        /// <param name="reportSettings">Report Settings</param>
        /// <param name="taskEntityList">The task entity list.</param>
        /// <param name="isReportYearlyType">if set to <c>true</c> [is report yearly type].</param>
        /// <param name="taskMailbox">selected Task Mailbox filter</param>
        /// <returns>Objects</returns>
        private static CustomObjects GetTaskObjects(
            List<Employee> empList,
            List<Department> depList,
            DateTime? startDate,
            DateTime? endDate,
            ReportType reportType,
            ReportSettings reportSettings,
            out List<Task> taskEntityList,
            bool isReportYearlyType,
            string taskMailbox)
        {
            var customObject = new CustomObjects();
            bool isCreateSummaryReport = false;

            // Monthly week ranges must be in the static list before FetchTaskList builds period
            // labels from it.
            if (startDate.HasValue && endDate.HasValue && reportType == ReportType.Monthly)
            {
                weekDateRangeList = Helper.GetMonthWiseWeeks(startDate.Value, endDate.Value, HandlerSettings.IncludeWeekend);
            }

            //for a custom report choose the period type by the length of the period
            var tempReportType = reportType;
            // Custom picks a period type by length in days: up to 1 is Daily, above 1 up to 7 is
            // Weekly, above 7 and below 31 is Monthly, and 31 or more is Quarterly. For example, 1
            // to 20 March is 19 days (Monthly), and 1 January to 31 March is 89 days (Quarterly).
            // Both dates must be set, because these .Value calls are outside any try.
            if (reportType == ReportType.Custom)
            {
                if ((endDate.Value - startDate.Value).TotalDays <= 1)
                {
                    tempReportType = ReportType.Daily;
                }
                else if ((endDate.Value - startDate.Value).TotalDays > 1 && (endDate.Value - startDate.Value).TotalDays <= 7)
                {
                    tempReportType = ReportType.Weekly;
                }
                else if ((endDate.Value - startDate.Value).TotalDays > 7 && (endDate.Value - startDate.Value).TotalDays < 31)
                {
                    tempReportType = ReportType.Monthly;
                    // A custom run mapped to Monthly needs the week ranges too, since the check at
                    // the top only saw ReportType.Custom.
                    weekDateRangeList = Helper.GetMonthWiseWeeks(startDate.Value, endDate.Value, HandlerSettings.IncludeWeekend);
                }
                else if ((endDate.Value - startDate.Value).TotalDays > 7)
                {
                    tempReportType = ReportType.Quarterly;
                }
            }

            // Labels use the mapped type, while the titles below use the original reportType, so a
            // custom report gets a date-range title.
            IList<object> list = FetchTaskList(
                empList,
                depList,
                startDate,
                endDate,
                tempReportType,
                reportSettings.BaseOnType,
                reportSettings.CallbackNoteAverageHandlingTime,
                out isCreateSummaryReport,
                out taskEntityList,
                taskMailbox);

            // The task block starts at row 1, column 0, has 23 columns and 8 formula rows, and
            // asks for its formulas to be calculated.
            customObject.List = list;
            customObject.IsCalculateFormula = true;
            customObject.FirstRow = 1;
            customObject.FirstColumn = 0;
            customObject.TotalColmuns = 23;
            customObject.TotalFormulaRows = 8;
            customObject.CreateSummary = isCreateSummaryReport;
            // The norm is copied onto the block so the custom report can read it back from key 4.
            customObject.CallbackNoteAverageHandlingTime = reportSettings.CallbackNoteAverageHandlingTime;

            switch (reportType)
            {
                case ReportType.Quarterly:
                    customObject.IsQuarterReportType = true;
                    if (startDate != null)
                    {
                        DateTime date = startDate.Value;
                        string summaryTitle;
                        // Yearly reports use the quarterly layout and only change the title to the
                        // year.
                        if (isReportYearlyType)
                        {
                            summaryTitle = ReportResources.YearlyReport + " " + startDate.Value.Year.ToString();
                        }
                        else
                        {
                            summaryTitle = Helper.GetQuarter(startDate.Value) + " " + startDate.Value.Year.ToString();
                        }

                        customObject.SummaryTitle = summaryTitle;
                    }
                    customObject.PeriodTitle = "Maand";
                    break;
                case ReportType.Monthly:
                    if (startDate != null)
                    {
                        DateTime date = startDate.Value;
                        // Month names are always formatted in the nl-NL culture, whatever UI
                        // culture was set earlier.
                        string summaryTitle = startDate.Value.ToString("MMMM", CultureInfo.CreateSpecificCulture("nl-NL"))
                            + " " + startDate.Value.Year.ToString();
                        customObject.SummaryTitle = summaryTitle;
                    }

                    customObject.PeriodTitle = "Week";
                    break;
                case ReportType.Weekly:
                    if (startDate != null)
                    {
                        DateTime date = startDate.Value;
                        DateTime firstDayOfMonth = new DateTime(startDate.Value.Year, startDate.Value.Month, 1);
                        // Weekly overwrites the shared week ranges with the whole month of the
                        // start date, for example 1 to 30 June for a start of 10 June, so the
                        // title can name the week within that month.
                        weekDateRangeList = Helper.GetMonthWiseWeeks(firstDayOfMonth, firstDayOfMonth.AddMonths(1).AddDays(-1), HandlerSettings.IncludeWeekend);
                        string summaryTitle =
                            Helper.GetMonthWiseWeekName(
                                weekDateRangeList,
                                startDate.Value) + " of " + startDate.Value.ToString(
                                    "MMMM",
                                    CultureInfo.CreateSpecificCulture("nl-NL")) + " " + startDate.Value.Year;
                        customObject.SummaryTitle = summaryTitle;
                        // PeriodTitle is set only when a start date exists; the other cases set it
                        // regardless.
                        customObject.PeriodTitle = "Weekdag";
                    }

                    break;
                case ReportType.Custom:
                case ReportType.Daily:
                    if (startDate != null && endDate != null)
                    {
                        // Custom and Daily both get a title of "start tot en met end", with dd MMM
                        // yyyy dates in nl-NL, and an empty period title.
                        string summaryTitle =
                            startDate.Value.ToString("dd MMM yyyy", CultureInfo.CreateSpecificCulture("nl-NL"))
                            + " tot en met " + endDate.Value.ToString("dd MMM yyyy", CultureInfo.CreateSpecificCulture("nl-NL"));
                        customObject.SummaryTitle = summaryTitle;
                        customObject.PeriodTitle = "";
                    }

                    break;
            }

            return customObject;
        }

        /// <summary>
        /// Gets the dynamic columns.
        /// </summary>
        /// <param name="reportValueType">Type of the report value.</param>
        /// <returns>Dynamic Columns</returns>
        private static string[] GetDynamicColumns(ReportValueType reportValueType)
        {
            // Phone rows start with ContactNumber and EmailAddress, email rows with EmailAddress
            // only. These leading columns cannot be excluded.
            List<string> list = reportValueType == ReportValueType.Phone
                ? new List<string> { "ContactNumber", "EmailAddress" }
                : new List<string> { "EmailAddress" };

            // Each remaining column is appended in a fixed order unless its property name is a key
            // in Helper.ExcludedExportContactFields, so the column order in the file follows this
            // sequence.
            if (!Helper.ExcludedExportContactFields.ContainsKey("HandledOn"))
            {
                list.Add("HandledOn");
            }

            if (!Helper.ExcludedExportContactFields.ContainsKey("HandlerId"))
            {
                list.Add("HandlerId");
            }

            if (!Helper.ExcludedExportContactFields.ContainsKey("DepartmentId"))
            {
                list.Add("DepartmentId");
            }

            if (!Helper.ExcludedExportContactFields.ContainsKey("Product"))
            {
                list.Add("Product");
            }

            if (!Helper.ExcludedExportContactFields.ContainsKey("Question"))
            {
                list.Add("Question");
            }

            if (!Helper.ExcludedExportContactFields.ContainsKey("Channel"))
            {
                list.Add("Channel");
            }

            if (!Helper.ExcludedExportContactFields.ContainsKey("Id"))
            {
                list.Add("Id");
            }

            if (!Helper.ExcludedExportContactFields.ContainsKey("CaseNumber"))
            {
                list.Add("CaseNumber");
            }

            if (!Helper.ExcludedExportContactFields.ContainsKey("ForwardedToType"))
            {
                list.Add("ForwardedToType");
            }

            if (!Helper.ExcludedExportContactFields.ContainsKey("ForwardedTo"))
            {
                list.Add("ForwardedTo");
            }

            if (!Helper.ExcludedExportContactFields.ContainsKey("HandledOnBehalfType"))
            {
                list.Add("HandledOnBehalfType");
            }

            if (!Helper.ExcludedExportContactFields.ContainsKey("HandledOnBehalf"))
            {
                list.Add("HandledOnBehalf");
            }

            if (!Helper.ExcludedExportContactFields.ContainsKey("CustomerRole"))
            {
                list.Add("CustomerRole");
            }

            if (!Helper.ExcludedExportContactFields.ContainsKey("Tags"))
            {
                list.Add("Tags");
            }

            return list.ToArray();
        }

        /// <summary>
        /// Gets the contact objects.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="reportType">Type of the report.</param>
        /// <param name="reportValueType">Type of the report value.</param>
        /// <param name="isReportYearlyType">if set to <c>true</c> [is report yearly type].</param>
        /// <returns>Custom Objects</returns>
        private static CustomObjects GetContactObjects(
            DateTime? startDate,
            DateTime? endDate,
            ReportType reportType,
            ReportValueType reportValueType,
            bool isReportYearlyType)
        {
            // Monthly week ranges are refreshed here as in GetTaskObjects; the contact rows
            // themselves do not use them.
            if (startDate.HasValue && endDate.HasValue && reportType == ReportType.Monthly)
            {
                weekDateRangeList = Helper.GetMonthWiseWeeks(startDate.Value, endDate.Value, HandlerSettings.IncludeWeekend);
            }

            var customObject = new CustomObjects();
            // Products are loaded before contacts so each row can show the product detail.
            // FetchProducts has no try, so its failure reaches the caller.
            var products = FetchProducts();
            customObject.List = FetchContactList(startDate, endDate, reportValueType, products);
            // The columns depend on the value type and the export exclusions.
            customObject.PropertyName = GetDynamicColumns(reportValueType);
            customObject.IsPropertyNameShown = false;
            customObject.FirstRow = 1;
            customObject.FirstColumn = 0;
            // Contact blocks never ask for a summary.
            customObject.CreateSummary = false;
            // Titles follow the same rules as in GetTaskObjects, with the same nl-NL month names
            // and Dutch period titles.
            switch (reportType)
            {
                case ReportType.Quarterly:
                    customObject.IsQuarterReportType = true;
                    if (startDate != null)
                    {
                        DateTime date = startDate.Value;
                        string summaryTitle;
                        if (isReportYearlyType)
                        {
                            summaryTitle = ReportResources.YearlyReport + " " + startDate.Value.Year.ToString();
                        }
                        else
                        {
                            summaryTitle = Helper.GetQuarter(startDate.Value) + " " + startDate.Value.Year.ToString();
                        }

                        customObject.SummaryTitle = summaryTitle;
                    }
                    customObject.PeriodTitle = "Maand";
                    break;
                case ReportType.Monthly:
                    if (startDate != null)
                    {
                        DateTime date = startDate.Value;
                        string summaryTitle = startDate.Value.ToString("MMMM", CultureInfo.CreateSpecificCulture("nl-NL"))
                            + " " + startDate.Value.Year.ToString();
                        customObject.SummaryTitle = summaryTitle;
                    }

                    customObject.PeriodTitle = "Week";
                    break;
                case ReportType.Weekly:
                    if (startDate != null)
                    {
                        DateTime date = startDate.Value;
                        DateTime firstDayOfMonth = new DateTime(startDate.Value.Year, startDate.Value.Month, 1);
                        weekDateRangeList = Helper.GetMonthWiseWeeks(firstDayOfMonth, firstDayOfMonth.AddMonths(1).AddDays(-1), HandlerSettings.IncludeWeekend);
                        string summaryTitle =
                            Helper.GetMonthWiseWeekName(
                                weekDateRangeList,
                                startDate.Value) + " of " + startDate.Value.ToString(
                                    "MMMM",
                                    CultureInfo.CreateSpecificCulture("nl-NL")) + " " + startDate.Value.Year;
                        customObject.SummaryTitle = summaryTitle;
                        customObject.PeriodTitle = "Weekdag";
                    }

                    break;
                case ReportType.Custom:
                case ReportType.Daily:
                    if (startDate != null && endDate != null)
                    {
                        string summaryTitle =
                            startDate.Value.ToString("dd MMM yyyy", CultureInfo.CreateSpecificCulture("nl-NL"))
                            + " tot en met " + endDate.Value.ToString("dd MMM yyyy", CultureInfo.CreateSpecificCulture("nl-NL"));
                        customObject.SummaryTitle = summaryTitle;
                        customObject.PeriodTitle = "";
                    }

                    break;
            }

            return customObject;
        }

        /// <summary>
        /// Gets the department objects.
        /// </summary>
        /// <param name="departmentList">The deparment list.</param>
        /// <param name="departmentName">The department name filter.</param>
        /// <returns>Department with Objects</returns>
        private static CustomObjects GetDepartmentObjects(out List<Department> departmentList, string departmentName = null)
        {
            var custObject = new CustomObjects();
            IList<Department> result = null;
            // Stays null when the service returns nothing; in that case the block also gets no
            // List.
            departmentList = null;
            // There is no try here, so an exception from the download or from deserializing
            // reaches the Create method.
            using (KcsWebClient webclient = new KcsWebClient())
            {
                //Service Url
                var departmentUrl = string.Format("{0}Departments?callback=?", ApplicationSettings.EnvironmentVariable.ODataBaseURL);

                //Download The Data
                string dataResult = webclient.DownloadString(departmentUrl);

                var resultData = dataResult;
                // The response is wrapped as JSONP. Trimming leading '?' and '(' and trailing ')'
                // and ';' leaves the bare array, so ?([...]); becomes [...].
                if (!string.IsNullOrEmpty(resultData))
                {
                    //replace eronous character and deserialize
                    result = JsonConvert.DeserializeObject<Department[]>(
                        resultData.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));
                }
            }

            if (result != null)
            {
                // The name filter is exact and case-sensitive and may match nothing. This path
                // adds no no-department row.
                if (!string.IsNullOrEmpty(departmentName))
                {
                    IList<object> lst = result.Where(x => x.Name == departmentName).ToList<object>();
                    custObject.List = lst;

                    departmentList = result.Where(x => x.Name == departmentName).ToList();
                }
                else
                {
                    // Without a filter, the sheet rows are deduplicated by Id and end with the
                    // fixed no-department row. departmentList, however, keeps every returned
                    // department, duplicates included.
                    IList<object> lst = result.GroupBy(x => x.Id)
                            .Select(x => x.First()).ToList<object>();

                    lst.Add(new Department() { Id = "Gebruikers zonder afdeling", Name = "Gebruikers zonder afdeling" });

                    custObject.List = lst;

                    departmentList = result.ToList();
                }
            }

            custObject.PropertyName = new[] {
                "DepartmentId",
                "DepartmentName"
            };

            custObject.IsPropertyNameShown = false;
            custObject.FirstRow = 1;
            custObject.FirstColumn = 0;
            return custObject;
        }

        /// <summary>
        /// Gets the local group objects.
        /// </summary>
        /// <returns>Local Group Objects</returns>
        private static CustomObjects GetLocalGroupObjects()
        {
            var localGroupObject = new CustomObjects();
            //Get Local Group
            IList<LocalGroup> localGroup = CacheManager.LocalGroups;

            // A missing or empty cache leaves List unset. Otherwise groups are deduplicated by Id,
            // and a fixed row for users with no local group is appended.
            if (localGroup != null && localGroup.Any())
            {
                IList<object> lstLocalGroup = localGroup.GroupBy(x => x.Id)
                        .Select(x => x.First()).ToList<object>();
                lstLocalGroup.Add(new LocalGroup() { Id = "Gebruikers zonder lokale groep", Name = "Gebruikers zonder lokale groep" });

                localGroupObject.List = lstLocalGroup;
            }

            localGroupObject.PropertyName = new[] {
                "Id",
                "Name"
            };

            localGroupObject.IsPropertyNameShown = false;
            localGroupObject.FirstRow = 1;
            localGroupObject.FirstColumn = 0;

            return localGroupObject;
        }

        /// <summary>
        /// Gets the employee objects.
        /// </summary>
        /// <param name="deparmentList">The deparment list.</param>
        /// <returns>Employee With Objects</returns>
        private static CustomObjects GetEmployeeObjects(IList<Department> deparmentList, out List<Employee> employeeList, string location = null, string baseOnType = null)
        {
            var custObject = new CustomObjects();
            IList<Employee> result = null;
            employeeList = null;
            // Same JSONP download and trimming as GetDepartmentObjects, from the Employees
            // endpoint.
            using (KcsWebClient webclient = new KcsWebClient())
            {
                //Service Url
                var employeeUrl = string.Format("{0}Employees?callback=?", ApplicationSettings.EnvironmentVariable.ODataBaseURL);

                //Download The Data
                var dataResult = webclient.DownloadString(employeeUrl);

                var resultData = dataResult;
                if (!string.IsNullOrEmpty(resultData))
                {
                    //replace eronous character and deserialize
                    result = JsonConvert.DeserializeObject<Employee[]>(
                        resultData.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));
                }
            }

            if (result != null)
            {
                // empList feeds the sheet rows and is deduplicated by Id; employeeList, which is
                // used for task matching, is not.
                var empList = result.GroupBy(x => x.Id)
                           .Select(x => x.First());
                employeeList = result.ToList();
                // Department mode narrows both lists only when exactly one department was passed
                // in. With none or several, all employees are kept.
                if (!string.IsNullOrEmpty(baseOnType) && baseOnType == "Department" && deparmentList.Count == 1)
                {
                    empList = empList.Where(x => x.DepartmentId == deparmentList.First().Id);
                    employeeList = result.Where(x => x.DepartmentId == deparmentList.First().Id).ToList();
                }
                else
                {
                    employeeList = result.ToList();
                }

                // Location narrows only the sheet rows, compared case-insensitively; employeeList
                // still holds employees from every location.
                if (!string.IsNullOrEmpty(location))
                {
                    empList = empList.Where(x => string.Compare(x.Location, location, StringComparison.OrdinalIgnoreCase) == 0);
                }

                List<object> lst = empList.ToList<object>();
                // These rows are the same Employee objects as in employeeList, so names and
                // departments set here also appear where FetchTaskList reads employeeList.
                // Employees left out of the sheet rows keep those fields unset.
                foreach (Employee emp in lst)
                {
                    if (emp != null)
                    {
                        if (!string.IsNullOrEmpty(emp.DepartmentId))
                        {
                            // The display name joins first name, prefix and surname with single
                            // spaces, so an empty prefix leaves two spaces between the names.
                            emp.StringRepresentation = emp.FirstName + " " + emp.Prefix + " " + emp.Surname;
                            var dept = deparmentList.FirstOrDefault(x => x.Id == emp.DepartmentId);
                            if (dept != null)
                            {
                                emp.DepartmentName = dept.Name;
                            }
                        }
                        else
                        {
                            // Employees without a department get the fixed no-department value as
                            // display name, department id and department name. This lines up with
                            // the extra department row.
                            emp.StringRepresentation = "Gebruikers zonder afdeling";
                            emp.DepartmentId = "Gebruikers zonder afdeling";
                            emp.DepartmentName = emp.DepartmentId;
                        }

                        // Local groups are joined with ", ", and an empty collection gives an
                        // empty string.
                        emp.LocalGroup = string.Join(", ", CacheManager.GetLocalGroups(emp.Id));
                    }
                }

                custObject.List = lst;
            }

            custObject.FirstRow = 1;
            custObject.FirstColumn = 0;
            custObject.PropertyName = new[] {
                "Id",
                "StringRepresentation",
                "DepartmentId",
                "DepartmentName",
                "LocalGroup"
            };

            custObject.IsPropertyNameShown = false;
            return custObject;
        }

        /// <summary>
        /// Gets the employee callback note summary.
        /// </summary>
        /// <param name="empList">The emp list.</param>
        /// <param name="depList">The dep list.</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="reportType">Type of the report.</param>
        /// <param name="reportSettings">Report Settings</param>
        /// <returns>Custom Object</returns>
        private static CustomObjects GetEmployeeCallbackNoteSummary(
            List<Employee> empList,
            List<Department> depList,
            DateTime? startDate,
            DateTime? endDate,
            ReportType reportType,
            ReportSettings reportSettings,
            string taskMailbox)
        {
            var custObject = new CustomObjects();
            PersistenceManager persManager = null;
            IPersistenceManager mgr = null;
            try
            {
                persManager = new PersistenceManager();
                mgr = persManager.ReportPersistenceManager();
                // Uses the same period and creator filter as FetchTaskList but without the join
                // fetch; the handler entries are read afterwards through TaskHandlerList.
                IQuery query = mgr.Session.CreateQuery(@"select t from Dorneno.Kcs.Reports.Entities.ReportTask t where "
                    + @" ((t.CreatedDate >= :StartDate and t.CreatedDate <= :EndDate) or (t.HandleDate >= :StartDate and t.HandleDate <= :EndDate)) "
                    + @" and t.TaskType = :TaskType and t.CreatedById <> :CreatedById");
                // Missing dates throw here; the catch logs the exception, and the block is left
                // without rows.
                query.SetParameter("StartDate", startDate.Value);
                query.SetParameter("EndDate", endDate.Value);
                query.SetParameter("TaskType", TaskType.CallbackNote);
                query.SetParameter("CreatedById", "ac47b52f48d749168362245833f47307");
                query.SetTimeout(-1);
                List<ReportTask> reportTaskList =
                  HqlQueryFunctions.GetList<ReportTask>(query).Distinct().ToList();
                // Rows are built only when both tasks and employees exist; otherwise List stays
                // unset.
                if (reportTaskList != null && reportTaskList.Any() && empList != null && empList.Any())
                {
                    if (HandlerSettings.IncludeWeekend == false)
                    {
                        reportTaskList = reportTaskList.Where(t => t.CreatedDate.Value.DayOfWeek != System.DayOfWeek.Saturday && t.CreatedDate.Value.DayOfWeek != System.DayOfWeek.Sunday).ToList();
                    }

                    if (Helper.IncludeBulkHandle == false)
                    {
                        reportTaskList = reportTaskList.Where(x => x.CurrentStatus != CallbackNoteStatus.BulkHandled).ToList();
                    }

                    if (taskMailbox != null)
                    {
                        if (taskMailbox == "")
                        {
                            // This filter reads TaskHandlerList[0]. A task with no handler entries
                            // is left out.
                            reportTaskList = reportTaskList.Where(x => x.TaskHandlerList != null && x.TaskHandlerList.Count > 0 && x.TaskHandlerList[0].AssignedToType == ForwardToEntityType.Mailbox).ToList();
                        }
                        else
                        {
                            // The mailbox filter runs on the raw tasks, using the first handler
                            // entry's assignee. Here the id must equal taskMailbox exactly.
                            reportTaskList = reportTaskList.Where(x => x.TaskHandlerList != null && x.TaskHandlerList.Count > 0 && x.TaskHandlerList[0].AssignedToType == ForwardToEntityType.Mailbox
                            && x.TaskHandlerList[0].AssignedToId == taskMailbox).ToList();
                        }
                    }

                    //Making Distinct List
                    reportTaskList = reportTaskList.GroupBy(x => x.TaskId)
                       .Select(x => x.First()).ToList();

                    List<EmployeeCallbackNoteSummary> lstNoteCallBackSummary = new List<EmployeeCallbackNoteSummary>();
                    // Employees with no matching task get no row.
                    foreach (Employee emp in empList)
                    {
                        // Only the first handler entry of each task decides which employee it
                        // belongs to. A task without handler entries belongs to no employee.
                        var taskList = reportTaskList.Where(c => c.TaskHandlerList != null && c.TaskHandlerList.Count > 0 && c.TaskHandlerList[0].HandlerId == emp.Id).ToList();
                        if (taskList != null && taskList.Any())
                        {
                            EmployeeCallbackNoteSummary objSummary = new EmployeeCallbackNoteSummary();
                            objSummary.EmployeeName = emp.StringRepresentation;
                            // The department name is empty when the employee's department id is
                            // not in depList, as with the fixed no-department value.
                            objSummary.DepartmentName = depList.Where(dpt => dpt.Id == emp.DepartmentId).Any() ? depList.Where(dpt => dpt.Id == emp.DepartmentId).First().Name : string.Empty;
                            objSummary.AssignedNotes = taskList.Count;
                            objSummary.LocalGroup = string.Join(", ", CacheManager.GetLocalGroups(emp.Id));
                            // Handled means any of the three handled statuses with a handle date
                            // on or before the period end. A task handled after the period
                            // therefore counts as pending.
                            var notesHandledList =
                                taskList.Where(
                                    n =>
                                    (n.CurrentStatus.Equals(CallbackNoteStatus.BulkHandled)
                                     || n.CurrentStatus.Equals(CallbackNoteStatus.Handled)
                                     || n.CurrentStatus.Equals(CallbackNoteStatus.HandledByReply))
                                    && n.HandleDate <= endDate).ToList();
                            if (notesHandledList != null && notesHandledList.Any())
                            {
                                objSummary.HandledNotes = notesHandledList.Count;
                                double ServiceNorm = Convert.ToDouble(reportSettings.CallbackNoteAverageHandlingTime);
                                // Within the norm means the fractional duration from the callback
                                // date to the handle date is strictly below the norm. With a norm
                                // of 2, 1.9 days is within and 2.0 is not.
                                objSummary.HandledNotesWithinServiceNorms = notesHandledList.Where(n => Helper.GetTotalDurationInDays(Helper.UseCreatedDateAsCallbackDate ? n.CreatedDate : n.RequiredCallbackDate, n.HandleDate) < ServiceNorm).Count();
                                objSummary.HandledNotesWithoutServiceNorms = objSummary.HandledNotes - objSummary.HandledNotesWithinServiceNorms;
                            }

                            // Pending equals assigned minus handled; for example, 10 assigned and
                            // 7 handled gives 3.
                            objSummary.PendingNotes = objSummary.AssignedNotes - objSummary.HandledNotes;
                            // This list holds both the tasks handled late (or with no handle date)
                            // and the tasks still open.
                            var notesNotHandledList = taskList.Except(notesHandledList).ToList();
                            if (notesNotHandledList != null && notesNotHandledList.Any())
                            {
                                // Tasks still marked Handled here are those whose handle date is
                                // not on or before the period end. Their average is the business
                                // days from the callback date to the handle date.
                                var avgNotesNotHandledList =
                                    notesNotHandledList.Where(
                                        x => x.CurrentStatus == CallbackNoteStatus.Handled);
                                var avgDayHandlerByReply = avgNotesNotHandledList.Any() ? avgNotesNotHandledList.Average(
                                    n =>
                                    (Helper.UseCreatedDateAsCallbackDate ? n.CreatedDate : n.RequiredCallbackDate).Value.GetBusinessDays(
                                        n.HandleDate.Value,
                                        Helper.HolidayList,
                                        Helper.FirstDayAsBusinessDay)) : 0;
                                notesNotHandledList = notesNotHandledList.Except(avgNotesNotHandledList).ToList();
                                // Everything else, including open tasks and late reply or bulk
                                // handling, is measured in business days up to DateTime.Now, so
                                // this figure depends on the day the report runs.
                                double avgDayHandlerbyNotReply = notesNotHandledList.Any() ? notesNotHandledList.Average(n => (Helper.UseCreatedDateAsCallbackDate ? n.CreatedDate : n.RequiredCallbackDate).Value.GetBusinessDays(DateTime.Now, Helper.HolidayList, Helper.FirstDayAsBusinessDay)) : 0;
                                // A zero average is treated as absent. A single nonzero average is
                                // used alone, and two are averaged without weighting, so 4 and 10
                                // give 7. If both are zero, the field is not set. Convert.ToInt32
                                // rounds half to even, so 2.5 becomes 2.
                                if (avgDayHandlerByReply != 0 && avgDayHandlerbyNotReply == 0)
                                {
                                    objSummary.AverageDuretionForPendingNotes = Convert.ToInt32(avgDayHandlerByReply);
                                }
                                else if (avgDayHandlerByReply == 0 && avgDayHandlerbyNotReply != 0)
                                {
                                    objSummary.AverageDuretionForPendingNotes =
                                        Convert.ToInt32(avgDayHandlerbyNotReply);
                                }
                                else if (avgDayHandlerByReply != 0 && avgDayHandlerbyNotReply != 0)
                                {
                                    objSummary.AverageDuretionForPendingNotes =
                                        Convert.ToInt32((avgDayHandlerByReply + avgDayHandlerbyNotReply) / 2);
                                }
                            }

                            lstNoteCallBackSummary.Add(objSummary);
                        }
                    }

                    custObject.List = lstNoteCallBackSummary.ToList<object>();
                }
            }
            catch (Exception ex)
            {
                if (Logger != null)
                    Logger.Error(ex);
            }
            finally
            {
                if (mgr != null)
                {
                    mgr.Dispose();
                }

                if (persManager != null)
                {
                    persManager.Dispose();
                }
            }

            custObject.FirstRow = 1;
            custObject.FirstColumn = 0;

            custObject.PropertyName = new[] {
                "EmployeeName",
                "DepartmentName",
                "AssignedNotes",
                "HandledNotes",
                "HandledNotesWithinServiceNorms",
                "HandledNotesWithoutServiceNorms",
                "PendingNotes",
                "AverageDuretionForPendingNotes",
                "LocalGroup"
            };

            custObject.IsPropertyNameShown = false;

            return custObject;
        }

        /// <summary>
        /// Gets the local group callback note summary.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="reportType">Type of the report.</param>
        /// <param name="reportSettings">Report Settings</param>
        /// <returns>Custom Object</returns>
        private static CustomObjects GetLocalGroupCallbackNoteSummary(
            DateTime? startDate,
            DateTime? endDate,
            ReportType reportType,
            ReportSettings reportSettings)
        {
            var custObject = new CustomObjects();
            PersistenceManager persManager = null;
            IPersistenceManager mgr = null;
            try
            {
                persManager = new PersistenceManager();
                mgr = persManager.ReportPersistenceManager();
                IQuery query = mgr.Session.CreateQuery(@"select t from Dorneno.Kcs.Reports.Entities.ReportTask t where "
                    + @" ((t.CreatedDate >= :StartDate and t.CreatedDate <= :EndDate) or (t.HandleDate >= :StartDate and t.HandleDate <= :EndDate))" +
                    @" and t.TaskType = :TaskType and t.CreatedById <> :CreatedById");
                // Both dates must have values; otherwise the catch logs the exception and the
                // block has no rows.
                query.SetParameter("StartDate", startDate.Value);
                query.SetParameter("EndDate", endDate.Value);
                query.SetParameter("TaskType", TaskType.CallbackNote);
                query.SetParameter("CreatedById", "ac47b52f48d749168362245833f47307");
                query.SetTimeout(-1);
                List<ReportTask> reportTaskList =
                  HqlQueryFunctions.GetList<ReportTask>(query).Distinct().ToList();
                if (reportTaskList != null && reportTaskList.Any())
                {
                    if (HandlerSettings.IncludeWeekend == false)
                    {
                        reportTaskList = reportTaskList.Where(t => t.CreatedDate.Value.DayOfWeek != System.DayOfWeek.Saturday && t.CreatedDate.Value.DayOfWeek != System.DayOfWeek.Sunday).ToList();
                    }

                    if (Helper.IncludeBulkHandle == false)
                    {
                        reportTaskList = reportTaskList.Where(x => x.CurrentStatus != CallbackNoteStatus.BulkHandled).ToList();
                    }

                    //Making Distinct List
                    reportTaskList = reportTaskList.GroupBy(x => x.TaskId)
                       .Select(x => x.First()).ToList();

                    List<LocalGroupCallbackNoteSummary> lstNoteCallBackSummary = new List<LocalGroupCallbackNoteSummary>();
                    // Each entry maps a local group key, which is written to the LocalGroup
                    // column, to the ids of its members.
                    IDictionary<string, List<string>> localGroupList = CacheManager.LocalGroupList;
                    if (localGroupList != null && localGroupList.Any())
                    {
                        // A task belongs to a group when any of its handler entries, not just the
                        // first, is a member. One task can therefore count in several groups.
                        foreach (var localGroup in localGroupList)
                        {
                            //Employees Present in Local Group
                            var assignedTaskList = reportTaskList.Where(c => c.TaskHandlerList.Where(h => localGroup.Value.Any(u => u == h.HandlerId)).Any()).ToList();
                            if (assignedTaskList != null && assignedTaskList.Any())
                            {
                                LocalGroupCallbackNoteSummary objSummary = new LocalGroupCallbackNoteSummary();
                                objSummary.AssignedNotes = assignedTaskList.Count;
                                objSummary.LocalGroup = localGroup.Key;

                                // Handled has no period-end cutoff here, unlike the employee
                                // summary, so tasks handled after the period still count as
                                // handled.
                                var notesHandledList =
                                    assignedTaskList.Where(
                                        n =>
                                        n.CurrentStatus.Equals(CallbackNoteStatus.BulkHandled) || n.CurrentStatus.Equals(CallbackNoteStatus.Handled) || n.CurrentStatus.Equals(CallbackNoteStatus.HandledByReply))
                                        .ToList();

                                if (notesHandledList != null && notesHandledList.Any())
                                {
                                    objSummary.HandledNotes = notesHandledList.Count;
                                    double ServiceNorm = Convert.ToDouble(reportSettings.CallbackNoteAverageHandlingTime);
                                    // Within the norm is inclusive and uses raw elapsed days
                                    // rather than the helper duration. With a norm of 2, exactly
                                    // 2.0 days counts as within.
                                    objSummary.HandledNotesWithinServiceNorms = notesHandledList.Where(n => (n.HandleDate.Value - (Helper.UseCreatedDateAsCallbackDate ? n.CreatedDate : n.RequiredCallbackDate).Value).TotalDays <= ServiceNorm).Count();
                                    objSummary.HandledNotesWithoutServiceNorms = objSummary.HandledNotes - objSummary.HandledNotesWithinServiceNorms;
                                }

                                objSummary.PendingNotes = objSummary.AssignedNotes - objSummary.HandledNotes;
                                var notesNotHandledList = assignedTaskList.Except(notesHandledList).ToList();
                                if (notesNotHandledList != null && notesNotHandledList.Any())
                                {
                                    // The average pending age is the business days from the
                                    // callback date to DateTime.Now over all tasks that are not
                                    // handled, converted to int with half-to-even rounding.
                                    objSummary.AverageDuretionForPendingNotes =
                                        Convert.ToInt32(
                                            notesNotHandledList.Average(
                                                n =>
                                                (Helper.UseCreatedDateAsCallbackDate ? n.CreatedDate :  n.RequiredCallbackDate).Value.GetBusinessDays(
                                                    DateTime.Now,
                                                    Helper.HolidayList,
                                                    Helper.FirstDayAsBusinessDay)));
                                }

                                lstNoteCallBackSummary.Add(objSummary);
                            }
                        }
                    }

                    custObject.List = lstNoteCallBackSummary.ToList<object>();
                }
            }
            catch (Exception ex)
            {
                if (Logger != null)
                    Logger.Error(ex);
            }
            finally
            {
                if (mgr != null)
                {
                    mgr.Dispose();
                }

                if (persManager != null)
                {
                    persManager.Dispose();
                }
            }

            custObject.FirstRow = 1;
            custObject.FirstColumn = 0;

            custObject.PropertyName = new[] {
                "LocalGroup",
                "AssignedNotes",
                "HandledNotes",
                "HandledNotesWithinServiceNorms",
                "HandledNotesWithoutServiceNorms",
                "PendingNotes",
                "AverageDuretionForPendingNotes"
            };

            custObject.IsPropertyNameShown = false;

            return custObject;
        }

        /// <summary>
        /// Gets the callback note service duration.
        /// </summary>
        /// <param name="handledTasks">The handled tasks.</param>
        /// <param name="serviceDays">The service norm in days.</param>
        /// <returns>Service Duration</returns>
        private static CallbackNoteServiceDuration GetCallbackNoteServiceDuration(List<Task> handledTasks, int serviceDays)
        {
            // With null or empty input, the average is "0" and both percentages are "0%"; the
            // counts are not assigned.
            CallbackNoteServiceDuration result = new CallbackNoteServiceDuration { AverageHandlingTime = "0", InLimitPercentage = "0%", OutLimitPercentage = "0%" };

            List<int> duration = new List<int>();
            string avgDuration = "0";

            var total = 0;
            var inLimitCount = 0;
            var outLimitCount = 0;

            if (handledTasks != null && handledTasks.Any())
            {
                total = handledTasks.Count;

                // Tasks missing either date count toward the total but toward neither limit, so
                // the two percentages can add up to less than 100.
                handledTasks.ForEach(taskObj =>
                {
                    if (taskObj.StartDate != null && taskObj.EndDate != null)
                    {
                        int currentDuration = taskObj.StartDate.Value.GetBusinessDays(taskObj.EndDate.Value, Helper.HolidayList, Helper.FirstDayAsBusinessDay);

                        // The limit is inclusive: a task taking exactly serviceDays business days
                        // is within it.
                        if (currentDuration <= serviceDays)
                        {
                            inLimitCount += 1;
                        }
                        else
                        {
                            outLimitCount += 1;
                        }

                        duration.Add(currentDuration);
                    }
                });
            }

            if (duration.Count > 0)
            {
                // The average of the business-day durations, with two decimals in the current
                // culture. For example, durations of 1, 2 and 5 with a norm of 2 give 2 in the
                // limit, 1 out, and an average of "2.67".
                avgDuration = duration.Average().ToString("#0.00");
            }

            if (total > 0)
            {
                // Percentages are taken over all handled tasks and rounded half to even: 2 of 3
                // gives 66.67, shown as "67%", and 1 of 3 gives "33%".
                var inLimitPercentage = (int)Math.Round(((double)(100 * inLimitCount) / (double)total));
                var outLimitPercentage = (int)Math.Round(((double)(100 * outLimitCount) / (double)total));

                result.InLimitCount = inLimitCount;
                result.OutLimitCount = outLimitCount;
                result.InLimitPercentage = inLimitPercentage.ToString() + "%";
                result.OutLimitPercentage = outLimitPercentage.ToString() + "%";
                result.AverageHandlingTime = avgDuration;
                result.Total = total;
            }

            return result;
        }
    }
}
