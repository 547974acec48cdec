/*
 * Rebus handler that, once a day, brings today's data in the report database back in line with the
 * CDR database and then schedules its own next run. A normal message first compares today's
 * contact-history counts. If they differ, it copies the missing contact moments into the report
 * database. It then compares task ids and statuses and rewrites each task that is missing or
 * stale, together with its handler rows. A startup message skips this sync and only schedules a
 * run. Each message ends by deferring a new DataSyncMessage on the local queue to the next 16:55,
 * so the handler keeps running as a daily loop.
 */
using static Dorneno.Kcs.Configuration.ApplicationSettings;
using Dorneno.Kcs.ContactHistory.Entities;
using Dorneno.Kcs.Core.Entities;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.ITOps;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Reports.Dtos;
using Dorneno.Kcs.Reports.Entities;
using Dorneno.Kcs.Reports.Messages;
using Dorneno.Kcs.Tasks.Entities;
using log4net;
using Newtonsoft.Json;
using NHibernate;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using TaskStatus = Dorneno.Kcs.Tasks.Dtos.TaskStatus;
using ContactHandleType = Dorneno.Kcs.Reports.Dtos.ContactHandleType;
using TaskHandler = Dorneno.Kcs.Reports.Entities.TaskHandler;

namespace Dorneno.Kcs.Reports.Native
{
    public class DataSyncHandler : IHandleMessages<DataSyncMessage>
    {
        /// <summary>
        /// Records whose CreatedById equals this value are left out of every count and comparison
        /// in both databases, and the same filter is applied on both sides so the two result sets
        /// stay comparable.
        /// </summary>
        private const string SystemEmployeeId = "ac47b52f48d749168362245833f47307";

        /// <summary>
        /// Assigned once in the constructor and used for every debug and error entry in this
        /// handler.
        /// </summary>
        private ILog _logger;
        private readonly IBus _bus;
        /// <summary>
        /// Exposes the injected bus; Handle uses it to defer the next DataSyncMessage.
        /// </summary>
        public IBus Bus { get { return _bus; } }

        public DataSyncHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(DataSyncHandler));
            // Hands the same logger to ReportHelper's static Logger property; each new handler
            // instance overwrites that shared value.
            ReportHelper.Logger = _logger;
        }

        /// <summary>
        /// Runs the sync only for non-startup messages, then always computes and defers the next
        /// run. This makes every handled message schedule exactly one successor, as long as
        /// GetScheduleTime returns a value.
        /// </summary>
        public async System.Threading.Tasks.Task Handle(DataSyncMessage message)
        {           
            try
            {
                // A startup message only seeds the schedule, so data is never synced at service
                // start.
                if (!message.CalledFromStartup)
                {                   
                    // The cheap count comparison gates the heavier row-by-row contact repair, so
                    // the full contact moments are loaded only when the counts differ.
                    if (IsMismatchContactHistories())
                    {
                        // contact histories missing in the report db are saved there
                        FixMismatchContactHistories();
                    }
                    // The task check runs whether or not contact histories mismatched, because the
                    // two checks are independent.
                    CheckAndFixMismatchTasks();
                }
            }
            catch (Exception exp)
            {
                // Any sync failure is logged and swallowed so that control still reaches the
                // rescheduling below; otherwise one failing run would end the daily loop.
                _logger.Error(exp);
            }

            // Kept outside the try block on purpose, so a failed sync still schedules tomorrow's
            // run. A null result means no message is deferred and the loop stops.
            var deferTime = GetScheduleTime(message.CalledFromStartup);
            if (deferTime.HasValue)
            {
                _logger.InfoFormat("Next defer time is:{0}", deferTime);
                await Bus.DeferLocal(deferTime.Value, new DataSyncMessage(), null);
            }
        }

        /// <summary>
        /// Check and fix status mismatch tasks
        /// </summary>
        private void CheckAndFixMismatchTasks()
        {
            // Works in three phases: read id and status pairs from the CDR database, read the same
            // pairs from the report database, then reload and save only the tasks that differ.
            // Each phase opens its own persistence manager.
            using (var pm = new PersistenceManager())
            {
                var startDate = DateTime.Today;
                // The window runs from local midnight through 23:59:00 of the current date,
                // matched against CreatedDate on both sides.
                var endDate = startDate.Add(new TimeSpan(23, 59, 0));

                List<TaskData> cdrData = new List<TaskData>();
                List<TaskData> reportData = new List<TaskData>();
                List<TaskData> mismatchData = new List<TaskData>();

                _logger.DebugFormat("Checking data from startdate: {0} to enddate: {1} ", startDate, endDate);

                using (var cdrpm = pm.CdrPersistenceManager())
                {
                    // Only the id and status columns are projected, so the comparison avoids
                    // loading full Task entities; each row comes back as an object array in select
                    // order.
                    var queryOver = cdrpm.Session.CreateQuery("select cm.Id, cm.CurrentStatus from Dorneno.Kcs.Tasks.Entities.Task cm where cm.CreatedDate >= :StartDate and cm.CreatedDate <= :EndDate and cm.CreatedById <> :CreatedById");
                    queryOver.SetParameter("StartDate", startDate);
                    queryOver.SetParameter("EndDate", endDate);
                    queryOver.SetParameter("CreatedById", SystemEmployeeId);
                    queryOver.SetTimeout(-1);
                    var results = queryOver.List<object[]>();

                    foreach (var result in results)
                    {
                        // Both values are stored as strings so that the CDR Task and the
                        // ReportTask, which are different entity types, can be compared through
                        // the same TaskData shape.
                        cdrData.Add(new TaskData { Id = result[0].ToString(), CurrentStatus = result[1].ToString() });
                    }

                    _logger.DebugFormat("cdrTaskCount : {0}", cdrData.Count);
                }

                using (var rpm = pm.ReportPersistenceManager())
                {
                    // Uses the same window and creator filter as the CDR query, but reads TaskId
                    // rather than the report row's own Id, because TaskId is the key shared with
                    // the CDR task.
                    var queryOver = rpm.Session.CreateQuery("select cm.TaskId, cm.CurrentStatus from Dorneno.Kcs.Reports.Entities.ReportTask cm where cm.CreatedDate >= :StartDate and cm.CreatedDate <= :EndDate and cm.CreatedById <> :CreatedById");
                    queryOver.SetParameter("StartDate", startDate);
                    queryOver.SetParameter("EndDate", endDate);
                    queryOver.SetParameter("CreatedById", SystemEmployeeId);
                    queryOver.SetTimeout(-1);
                    var results = queryOver.List<object[]>();

                    foreach (var result in results)
                    {
                        reportData.Add(new TaskData { Id = result[0].ToString(), CurrentStatus = result[1].ToString() });
                    }

                    _logger.DebugFormat("reportTaskCount : {0}", reportData.Count);
                }

                #region compare and find mismatches                
                // Each CDR task is looked up by id in the report list. Example: CDR holds A with
                // status 1, B with 2 and C with 1, and the report holds A with 1 and B with 3.
                // Then B (status differs) and C (missing) are mismatches and A is not. Tasks found
                // only in the report database are never touched. The linear lookup makes this cost
                // CDR count times report count.
                foreach (var cdrItem in cdrData)
                {
                    var reportItem = reportData.FirstOrDefault(x => x.Id == cdrItem.Id);

                    if (reportItem != null)
                    {
                        if (reportItem.CurrentStatus != cdrItem.CurrentStatus)
                        {
                            mismatchData.Add(cdrItem);
                        }
                    }
                    else
                    {
                        mismatchData.Add(cdrItem);
                    }
                }
                #endregion
                _logger.DebugFormat("mismatchedTasks: {0}", mismatchData.Count);

                // Skips the second round trip entirely when nothing differs.
                if (mismatchData.Any())
                {
                    using (var rpm = pm.ReportPersistenceManager())
                    using (var cdrpm = pm.CdrPersistenceManager())
                    {
                        // The full Task entities are reloaded by id because SaveReportTask needs
                        // fields and history lists that the projection did not fetch.
                        var ids = mismatchData.Select(x => x.Id).ToList();

                        var queryOver = cdrpm.Session.CreateQuery("select cm from Dorneno.Kcs.Tasks.Entities.Task cm where cm.Id in (:Ids)");
                        queryOver.SetParameterList("Ids", ids);
                        queryOver.SetTimeout(-1);
                        var results = queryOver.List<Task>();

                        foreach (var item in results)
                        {
                            // All saves go through the same report persistence manager opened for
                            // this batch.
                            SaveReportTask(item, rpm);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Save task in report database
        /// </summary>
        /// <param name="taskEntity"></param>
        /// <param name="persistenceManager"></param>
        private void SaveReportTask(Task taskEntity, IPersistenceManager persistenceManager)
        {
            // Builds a fresh ReportTask from the CDR task and writes it, reusing the existing
            // report row's Id when one exists. It then writes one TaskHandler row per handler of
            // the first history entry, each pointing at the handler of the last entry.
            _logger.DebugFormat("saving report taskEntity : {0}", taskEntity.Id);

            // Enum-typed fields are produced by casting the CDR values directly, so both sides
            // rely on the same underlying numbers for each enum member.
            var reportTaskEntity = new ReportTask
            {
                TaskId = taskEntity.Id,
                TaskType = (TaskType)taskEntity.TaskType,
                CreatedDate = taskEntity.CreatedDate,
                CreatedById = taskEntity.CreatedById,
                Question = taskEntity.CustomerQuestion,
                CurrentStatus = (CallbackNoteStatus)taskEntity.CurrentStatus,
                ContactPerson = taskEntity.ContactPerson,
                MainEntityId = taskEntity.MainEntityId,
                MainEntityType = (MainEntityType)taskEntity.MainEntityType,
                MainEntityDetail = taskEntity.ContactPerson,
                RequiredCallbackDate = taskEntity.RequiredCallbackDate,
                Tags = taskEntity.Tags,
                RoleId = taskEntity.RoleId               
            };

            // Looks up the report row by the CDR task id through the stateless session.
            // SingleOrDefault yields null when none exists and, in NHibernate, raises an error
            // when more than one row shares the TaskId.
            var existingReportTask = persistenceManager.StatelessSession.QueryOver<ReportTask>().Where(t => t.TaskId == taskEntity.Id).SingleOrDefault<ReportTask>();
            if (existingReportTask != null)
            {
                _logger.DebugFormat("existing report task found with {0}", existingReportTask.Id);

                // this can be problematic  in records created before process is implemented
                reportTaskEntity.Id = existingReportTask.Id;

                // task handlers always need to be new, since they could have changed
                DeleteTaskHandlers(persistenceManager, reportTaskEntity.Id);
            }

            // HandleDate is filled only for the three outbound statuses; any other status leaves
            // it unset on the rebuilt entity.
            if (reportTaskEntity.CurrentStatus == CallbackNoteStatus.OUTBOUND_NEGATIVE
                || reportTaskEntity.CurrentStatus == CallbackNoteStatus.OUTBOUND_NOT_REACHABLE
                || reportTaskEntity.CurrentStatus == CallbackNoteStatus.OUTBOUND_POSITIVE)
            {
                if (taskEntity.TaskHistoryList.Any())
                {
                    // Takes the first history entry in list order whose status is outbound, not
                    // the latest one.
                    var firstOutboundHistoryItem = taskEntity.TaskHistoryList.Where(x => x.Status == TaskStatus.OUTBOUND_NEGATIVE
                        || x.Status == TaskStatus.OUTBOUND_NOT_REACHABLE
                        || x.Status == TaskStatus.OUTBOUND_POSITIVE).FirstOrDefault();

                    if (firstOutboundHistoryItem != null)
                    {
                        reportTaskEntity.HandleDate = firstOutboundHistoryItem.DateRecorded;
                    }
                }
            }
            // The task is saved before its handlers, because each handler row stores
            // reportTaskEntity.Id as its TaskId.
            persistenceManager.Save(reportTaskEntity);

            var taskHistories = taskEntity.TaskHistoryList.ToList();
            if (!taskHistories.Any())
            {
                // Without history there are no handlers to write, so the task row alone is kept.
                return;
            }
            // The assignee is the first handler of the last history entry. Example: histories [h0
            // with handlers X and Y, h1, h2 with handler Z] give two rows, X and Y, each with
            // AssignedToId Z. If h2 has no handlers, AssignedToId is empty and AssignedToType is
            // the enum default.
            var latestTaskHandler = taskHistories[taskHistories.Count - 1].TaskHandlerList.FirstOrDefault();

            // Handler rows come only from the first history entry; handlers that appear in later
            // entries are not written.
            foreach (var taskHandler in taskHistories[0].TaskHandlerList)
            {
                _logger.DebugFormat("adding taskhandler with handlerId: {0}", taskHandler.HandlerId);

                var foTaskHandler = new TaskHandler
                {
                    TaskId = reportTaskEntity.Id,
                    HandlerId = taskHandler.HandlerId,
                    HandlerType = (ForwardToEntityType)taskHandler.HandlerType,
                    AssignedToId = latestTaskHandler != null ? latestTaskHandler.HandlerId : string.Empty,
                    AssignedToType = latestTaskHandler != null ? (ForwardToEntityType)latestTaskHandler.HandlerType : default(ForwardToEntityType),
                    DepartmentId = taskHandler.DepartmentId
                };

                persistenceManager.Save(foTaskHandler);
            }
        }

        /// <summary>
        /// delete task hanlders of a task
        /// </summary>
        /// <param name="persistenceManager"></param>
        /// <param name="id"></param>
        private void DeleteTaskHandlers(IPersistenceManager persistenceManager, string id)
        {
            // Failures here are logged and swallowed, so SaveReportTask still saves the task even
            // if its old handlers could not be removed.
            try
            {
                _logger.DebugFormat("Deleting existing task handler with task Id: {0}", id);
                // A null or empty task id skips the lookup, so nothing is deleted.
                if (!string.IsNullOrEmpty(id))
                {
                    var existingHandlers = persistenceManager.StatelessSession.QueryOver<TaskHandler>().Where(t => t.TaskId == id).List();
                    if (existingHandlers != null && existingHandlers.Any())
                    {
                        foreach (var item in existingHandlers)
                        {
                            persistenceManager.Delete(item);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                _logger.Error(exp);
            }
        }


        /// <summary>
        /// this function compares the counts of today's Contact History in CDR and RDR and decides if CDR Contact History and RDR Contact History missmatched
        /// </summary>
        /// <returns></returns>
        private bool IsMismatchContactHistories()
        {
            // Only row counts are compared. Equal counts with different contents report no
            // mismatch, and any difference in either direction reports one; for example 120 in CDR
            // against 118 in the report returns true.
            bool isMissMatched = false;

            using (var pm = new PersistenceManager())
            {
                var startDate = DateTime.Today;
                var endDate = startDate.Add(new TimeSpan(23, 59, 0));
                int cdrData = 0;
                int reportData = 0;
                using (var cdrpm = pm.CdrPersistenceManager())
                {
                    // The CDR filter uses EndDate, the creator exclusion and ContactSource values
                    // 0 and 4. The report query below repeats these conditions exactly, so both
                    // counts cover the same set.
                    var queryOver = cdrpm.Session.CreateQuery("select count(*) from Dorneno.Kcs.ContactHistory.Entities.ContactMoment cm where cm.EndDate >= :StartDate and cm.EndDate <= :EndDate and cm.CreatedById <> :CreatedById and cm.ContactSource in (0,4)");
                    queryOver.SetParameter("StartDate", startDate);
                    queryOver.SetParameter("EndDate", endDate);
                    queryOver.SetParameter("CreatedById", SystemEmployeeId);
                    queryOver.SetTimeout(-1);

                    // count(*) comes back as a boxed integer of provider-specific width, so it is
                    // converted rather than cast.
                    cdrData = Convert.ToInt32(queryOver.UniqueResult());
                    _logger.DebugFormat("cdrContactCount: {0}", cdrData);
                }

                using (var rpm = pm.ReportPersistenceManager())
                {
                    var queryOver = rpm.Session.CreateQuery("select count(*) from Dorneno.Kcs.Reports.Entities.ContactHistory cm where cm.EndDate >= :StartDate and cm.EndDate <= :EndDate and cm.CreatedById <> :CreatedById and cm.ContactSource in (0,4)");
                    queryOver.SetParameter("StartDate", startDate);
                    queryOver.SetParameter("EndDate", endDate);
                    queryOver.SetParameter("CreatedById", SystemEmployeeId);
                    queryOver.SetTimeout(-1);

                    reportData = Convert.ToInt32(queryOver.UniqueResult());
                    _logger.DebugFormat("reportContactCount : {0}", reportData);
                }

                if (reportData != cdrData)
                {
                    isMissMatched = true;
                }
            }

            return isMissMatched;
        }

        /// <summary>
        /// this function saves contact histories missing in report db
        /// load contact histories from CDR and RDR for today
        /// compare contact histories by id
        /// if contact history is found missing in RDR
        /// Save the contact moment in RDR
        /// </summary>
        private void FixMismatchContactHistories()
        {
            // Loads today's matching contact moments from CDR and today's report contact
            // histories, then inserts a report row for each CDR moment with no report row sharing
            // its id. Report rows are only ever added here, never updated or removed.
            using (var pm = new PersistenceManager())
            {
                var startDate = DateTime.Today;
                var endDate = startDate.Add(new TimeSpan(23, 59, 0));
                List<ContactMoment> cdrData = new List<ContactMoment>();

                using (var cdrpm = pm.CdrPersistenceManager())
                {
                    var queryOver = cdrpm.Session.CreateQuery("select cm from Dorneno.Kcs.ContactHistory.Entities.ContactMoment cm where cm.EndDate >= :StartDate and cm.EndDate <= :EndDate and cm.CreatedById <> :CreatedById and cm.ContactSource in (0,4)");
                    queryOver.SetParameter("StartDate", startDate);
                    queryOver.SetParameter("EndDate", endDate);
                    queryOver.SetParameter("CreatedById", SystemEmployeeId);
                    queryOver.SetTimeout(-1);

                    cdrData = queryOver.List<ContactMoment>().ToList();
                }

                List<Reports.Entities.ContactHistory> repData = new List<Kcs.Reports.Entities.ContactHistory>();

                using (var rpm = pm.ReportPersistenceManager())
                {
                    var queryOver = rpm.Session.CreateQuery("select rc from Dorneno.Kcs.Reports.Entities.ContactHistory rc where rc.EndDate >= :StartDate and rc.EndDate <= :EndDate and rc.CreatedById <> :CreatedById and rc.ContactSource in (0,4)");

                    queryOver.SetParameter("StartDate", startDate);
                    queryOver.SetParameter("EndDate", endDate);
                    queryOver.SetParameter("CreatedById", SystemEmployeeId);
                    queryOver.SetTimeout(-1);
                    // The report rows are loaded and the saves below happen inside this one report
                    // persistence manager.
                    repData = queryOver.List<Reports.Entities.ContactHistory>().ToList();

                    #region compare and find mismatches                
                    foreach (var item in cdrData)
                    {
                        // Report rows link back to CDR through ContactHistoryId, so this checks
                        // for that link rather than comparing report Ids.
                        if (!repData.Any(x => x.ContactHistoryId == item.Id))
                        {
                            // code to check if particular contact history for particular channel is saved and not found.
                            _logger.DebugFormat("Adding contact in report DB with Id: {0}", item.Id);

                            // Most fields copy across directly. HandleType, ProductId and
                            // ThemepageId are derived from the moment's linked objects, PhoneId is
                            // always empty, and ForwardedToName may make an OData request for each
                            // inserted row.
                            var foContactHistory = new Reports.Entities.ContactHistory
                            {
                                ContactHistoryId = item.Id,
                                ContactType = item.ContactType,
                                ContactSource = (ContactSourceOption)item.ContactSource,
                                ReceivedDate = item.ReceivedDate,
                                StartDate = item.StartDate,
                                EndDate = item.EndDate,
                                Question = item.Subject,
                                Answer = item.Memo,
                                HandleType = GetHandleType(item),
                                CreatedById = item.CreatedById,
                                CustomerRole = item.CustomerRole,
                                ProductId = GetProductId(item.Objects.ToList()),
                                ThemepageId = GetThemepageId(item.Objects.ToList()),
                                PhoneId = string.Empty,
                                IsPrivateMessage = item.IsPrivateSocialMessage,
                                SessionTime = item.SessionTime,
                                ContactTypeSource = item.ContactTypeSource,
                                Tags = item.Tags,
                                QuestionFreeText = item.SubjectFreeText,
                                AnswerFreeText = item.MemoFreeText,
                                // Inbound
                                ContactEmail = item.ContactEmail,
                                ContactPhoneNumber = item.ContactPhoneNumber,
                                CaseNumber = item.CaseNumber,
                                RoleId = item.RoleId,
                                ForwardedToType = item.ForwardedToType,
                                ForwardedTo = item.ForwardedTo,
                                HandledOnBehalfType = item.HandledOnBehalfType,
                                HandledOnBehalf = item.HandledOnBehalf,
                                Notes = item.Notes,
                                ForwardedToName = GetForwardedToName(item.ForwardedTo, item.ForwardedToType)
                            };

                            rpm.Save(foContactHistory);
                        }
                    }
                    #endregion
                }
            }
        }

        private string GetProductId(List<ContactObject> objects)
        {
            // Exact, case-sensitive match on the object type name; the first matching object wins
            // and an empty string means no product is linked.
            var item = objects.FirstOrDefault(x => string.Equals(x.ObjectType, "Dorneno.Kcs.Products.Entities.Product"));
            if (item == null)
            {
                return string.Empty;
            }

            return item.ObjectId;
        }

        private string GetThemepageId(List<ContactObject> objects)
        {
            // Same rule as GetProductId but for the theme type: the first exact match wins,
            // otherwise an empty string is returned.
            var item = objects.FirstOrDefault(x => string.Equals(x.ObjectType, "Dorneno.Kcs.Themes.Entities.Theme"));
            if (item == null)
            {
                return string.Empty;
            }

            return item.ObjectId;
        }

        /// <summary>
        /// Defaults to Direct and inspects only the first object whose type matches the
        /// callback-note name, ignoring case. Example: objects [product p1, callback note c1] give
        /// Indirect because c1 occurs once. If c1 appears twice, the count check fails and the
        /// result stays Direct. The loop stops at that first match either way.
        /// </summary>
        private ContactHandleType GetHandleType(ContactMoment contactMomentDto)
        {
            ContactHandleType handleType = ContactHandleType.Direct;
            foreach (var obj in contactMomentDto.Objects)
            {
                if (String.Compare(obj.ObjectType,
                        "Dorneno.Kcs.Tasks.Entities.CallbackNote", true) == 0)
                {
                    if (contactMomentDto.Objects.Count(x => x.Id == obj.Id) == 1)
                    {
                        handleType = ContactHandleType.Indirect;
                    }
                    break;
                }
            }
            return handleType;
        }

        /// <summary>
        /// Picks the lookup by handler type. A null or empty id, None, or any type not listed
        /// returns an empty string without a request.
        /// </summary>
        private string GetForwardedToName(string id, ContactHandlerType contactHandlerType)
        {
            var name = string.Empty;
            if (!string.IsNullOrEmpty(id))
            {
                switch (contactHandlerType)
                {
                    case ContactHandlerType.None:
                        break;
                    case ContactHandlerType.Employee:
                        name = this.GetEmployeeNameById(id);
                        break;
                    case ContactHandlerType.Department:
                        name = this.GetDepartmentNameById(id);
                        break;
                    case ContactHandlerType.Mailbox:
                        name = this.GetMailboxNameById(id);
                        break;
                    default:
                        break;
                }
            }
            return name;
        }

        /// <summary>
        /// Queries the OData Employees set for the id and returns "FirstName Surname" of the first
        /// result. Any failure is logged and yields an empty string.
        /// </summary>
        internal string GetEmployeeNameById(string id)
        {
            string name = string.Empty;
            try
            {
                using (var client = new KcsWebClient())
                {
                    // Single quotes are doubled to escape the OData string literal, then the whole
                    // value is URL-escaped; %20 and %27 in the template are the space and quote
                    // around it. The callback parameter asks for a JSONP-style wrapped response.
                    string uri = string.Format("{0}Employees?$filter=ID%20eq%20%27{1}%27&callback=?", EnvironmentVariable.ODataBaseURL, Uri.EscapeDataString((id ?? string.Empty).Replace("'", "''")));

                    var jsonData = client.DownloadString(uri);

                    if (!string.IsNullOrEmpty(jsonData))
                    {
                        // parse data and return needed o/p
                        EmployeeDto[] contactMomentDtoList = JsonConvert.DeserializeObject<EmployeeDto[]>(jsonData.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));

                        if (contactMomentDtoList != null && contactMomentDtoList.Any())
                        {
                            // Only the first entry is used if the filter returns several.
                            name = contactMomentDtoList[0].FirstName + " " + contactMomentDtoList[0].Surname;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                _logger.Error(ex);
            }

            return name;
        }

        /// <summary>
        /// Same request and unwrapping pattern as GetEmployeeNameById, against Departments,
        /// returning the first entry's Name or an empty string on no result or error.
        /// </summary>
        internal string GetDepartmentNameById(string id)
        {
            string name = string.Empty;
            try
            {
                using (var client = new KcsWebClient())
                {
                    string uri = string.Format("{0}Departments?$filter=ID%20eq%20%27{1}%27&callback=?", EnvironmentVariable.ODataBaseURL, Uri.EscapeDataString((id ?? string.Empty).Replace("'", "''")));

                    var jsonData = client.DownloadString(uri);

                    if (!string.IsNullOrEmpty(jsonData))
                    {
                        // parse data and return needed o/p
                        DepartmentDto[] contactMomentDtoList = JsonConvert.DeserializeObject<DepartmentDto[]>(jsonData.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));

                        if (contactMomentDtoList != null && contactMomentDtoList.Any())
                        {
                            name = contactMomentDtoList[0].Name;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                _logger.Error(ex);
            }

            return name;
        }

        /// <summary>
        /// Same pattern again, against TaskMailboxes, returning the first entry's Name or an empty
        /// string.
        /// </summary>
        internal string GetMailboxNameById(string id)
        {
            string name = string.Empty;
            try
            {
                using (var client = new KcsWebClient())
                {
                    string uri = string.Format("{0}TaskMailboxes?$filter=ID%20eq%20%27{1}%27&callback=?", EnvironmentVariable.ODataBaseURL, Uri.EscapeDataString((id ?? string.Empty).Replace("'", "''")));

                    var jsonData = client.DownloadString(uri);

                    if (!string.IsNullOrEmpty(jsonData))
                    {
                        // parse data and return needed o/p
                        TaskMailboxDto[] contactMomentDtoList = JsonConvert.DeserializeObject<TaskMailboxDto[]>(jsonData.TrimStart(new char[] { '?', '(' }).TrimEnd(new char[] { ')', ';' }));

                        if (contactMomentDtoList != null && contactMomentDtoList.Any())
                        {
                            name = contactMomentDtoList[0].Name;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                _logger.Error(ex);
            }

            return name;
        }

        /// <summary>
        /// Returns how long to wait until the next 16:55 local time, or null if anything throws, in
        /// which case Handle schedules nothing.
        /// </summary>
        public static TimeSpan? GetScheduleTime(bool calledFromStartup)
        {
            TimeSpan? deferTime = null;
            try
            {
                // Parsing a time-only string gives today's date at 16:55:00, because the date part
                // defaults to the current date.
                DateTime targetTime = DateTime.ParseExact("16:55:00", "HH:mm:ss", CultureInfo.InvariantCulture);

                if (calledFromStartup)
                {
                    // At 10:00 this gives 6h55m, which is used as is.
                    deferTime = targetTime - DateTime.Now;

                    // A negative component means 16:55 has already passed today. For example, at
                    // 18:00 the difference is -1h05m, so the wait runs to tomorrow's 16:55 instead.
                    if (deferTime.Value.Hours < 0 || deferTime.Value.Minutes < 0 || deferTime.Value.Seconds < 0)
                    {
                        deferTime = targetTime.AddHours(24) - DateTime.Now;
                    }
                }
                else
                {
                    // After a normal run the next one waits until the next 16:55.
                    deferTime = (targetTime > DateTime.Now ? targetTime : targetTime.AddDays(1)) - DateTime.Now;
                }
            }
            catch
            {
            }

            return deferTime;
        }
    }

    /// <summary>
    /// Carries a task id and status as plain strings, so rows from the two databases' different
    /// task entities can be compared field by field.
    /// </summary>
    public class TaskData
    {
        public string Id { get; set; }
        public string CurrentStatus { get; set; }
    }
}
