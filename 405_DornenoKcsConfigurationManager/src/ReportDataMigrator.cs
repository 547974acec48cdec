/*
 * Copies activity from the source database into report tables for one date range: tasks, contact
 * history, product views, FAQ views, documents and cases. Export runs the six exports in a fixed
 * order. Each one reads source rows through the shared static CDR manager and writes report
 * entities through this instance's report manager. Progress and log lines leave only through the
 * UpdatedStatus and UpdatedLog events, and Application.DoEvents is called between steps so a
 * Windows Forms caller keeps processing messages during the work. Every export and insert method
 * catches its own exceptions and logs them as ERROR, so one failure does not stop the exports that
 * follow, and Export disposes and clears the static managers when it finishes.
 */
using System;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Tasks.Entities;
using NHibernate;
using System.Windows.Forms;
using System.Collections.Generic;
using NHibernate.Transform;
using Dorneno.Kcs.Reports.Entities;
using Dorneno.Kcs.Tasks.Dtos;
using Dorneno.Kcs.ContactHistory.Entities;
using Dorneno.Kcs.Reports.Dtos;
using Dorneno.Kcs.SystemComponents.Entities;
using Dorneno.Kcs.Core.Entities;
using System.Xml;
using TaskDto = Dorneno.Kcs.Tasks.Dtos.TaskDto;
using TaskHandler = Dorneno.Kcs.Reports.Entities.TaskHandler;
using TaskHandlerDto = Dorneno.Kcs.Tasks.Dtos.TaskHandlerDto;

namespace Dorneno.Kcs.Configuration.Manager
{
    /// <summary>
    /// One instance serves one date range. Create it, subscribe to the two events, then call
    /// Export; Dispose releases the report manager, which Export leaves open.
    /// </summary>
    public class ReportDataMigrator : IDisposable
    {
        /// <summary>
        /// Progress callback. max is the number of source rows found, value is how many have been
        /// processed so far, and status is ready-made text such as "Inserting Task... 3/120".
        /// </summary>
        public delegate void UpdateStatus(int max, int value, string status);
        /// <summary>
        /// Log callback. logType is "INFO" or "ERROR" as raised here, and for errors logInfo
        /// carries only the exception's Message, not its stack trace.
        /// </summary>
        public delegate void UpdateLog(string logType, string logInfo);
        /// <summary>
        /// Both bounds are inclusive, since every source query and both deletes filter with HQL
        /// between :StartDate and :EndDate.
        /// </summary>
        private DateTime startDate;
        private DateTime endDate;
        /// <summary>
        /// Target of every report write, the product and FAQ deletes, and the existing-row lookups.
        /// It is created in the constructor and disposed only in Dispose.
        /// </summary>
        private IPersistenceManager reportManager;
        public event UpdateStatus UpdatedStatus;
        public event UpdateLog UpdatedLog;
        /// <summary>
        /// Static fields are shared by every instance. Export and Dispose dispose them and set them
        /// to null, and the getters then build new ones on the next read.
        /// </summary>
        private static IPersistenceManager _nativePersistenceManager;
        private static IPersistenceManager _cdrPersistenceManager;

        /// <summary>
        /// Builds a PersistenceManager only to obtain the report manager. The source managers are
        /// not touched here; they are created lazily on first use.
        /// </summary>
        public ReportDataMigrator(DateTime startDate, DateTime endDate)
        {
            this.startDate = startDate;
            this.endDate = endDate;

            PersistenceManager pm = new PersistenceManager();
            reportManager = pm.ReportPersistenceManager();
        }

        /// <summary>
        /// Creates the manager on the first read while the field is null. A manager supplied
        /// through the setter is disposed by Export and Dispose in the same way as one created
        /// here.
        /// </summary>
        public static IPersistenceManager NativePersistenceManager
        {
            get
            {
                if (_nativePersistenceManager == null)
                {
                    _nativePersistenceManager = new PersistenceManager().NativePersistenceManager();
                }
                return _nativePersistenceManager;
            }
            set
            {
                _nativePersistenceManager = value;
            }
        }

        /// <summary>
        /// Every source query in this class reads through this manager. It is lazily created like
        /// NativePersistenceManager and reset to null by Export, so each Export run gets a fresh
        /// one.
        /// </summary>
        public static IPersistenceManager CdrPersistenceManager
        {
            get
            {
                if (_cdrPersistenceManager == null)
                {
                    PersistenceManager pm = new PersistenceManager();
                    _cdrPersistenceManager = pm.CdrPersistenceManager();
                }
                return _cdrPersistenceManager;
            }
            set
            {
                _cdrPersistenceManager = value;
            }
        }

        #region " Export Task Reports "
        /// <summary>
        /// Copies every task created in the range into ReportTask rows, together with the handlers
        /// of each task's latest history entry, and saves them in batches of 50.
        /// </summary>
        internal void ExportTask()
        {
            try
            {
                WriteLog("INFO", "Searching Task...");
                Application.DoEvents();
                IQuery query = CdrPersistenceManager.Session.CreateQuery(
                    @"select t from Dorneno.Kcs.Tasks.Entities.Task t
                        where t.CreatedDate between :StartDate and :EndDate");
                query.SetParameter("StartDate", startDate);
                query.SetParameter("EndDate", endDate);
                query.SetTimeout(-1);
                Application.DoEvents();
                IList<Task> results = query.List<Task>();
                WriteLog("INFO", "Found " + (results == null ? 0 : results.Count) + " Task(s)");
                Application.DoEvents();
                // A null or empty result skips the whole insert phase, so no status event is
                // raised and no "Inserted" line is logged; only the "Found 0" line appears.
                if (results != null && results.Count > 0)
                {
                    int value = 0;
                    int max = results.Count;
                    WriteStatus(max, value, string.Format("Inserting Task... {0}/{1}", value, max));
                    IList<ReportTask> reportTasks = new List<ReportTask>();
                    foreach (Task item in results)
                    {
                        ReportTask reportTask = new ReportTask();
                        reportTask.TaskId = item.Id;
                        // An enum-to-enum cast converts by underlying number, so TaskType,
                        // CallbackNoteStatus and MainEntityType in the report namespace must keep
                        // the same numeric values as the task enums they mirror.
                        reportTask.TaskType = (Dorneno.Kcs.Reports.Dtos.TaskType)item.TaskType;
                        reportTask.CreatedDate = item.CreatedDate;
                        reportTask.CreatedById = item.CreatedById;
                        reportTask.Question = item.CustomerQuestion;
                        reportTask.CurrentStatus = (CallbackNoteStatus)item.CurrentStatus;
                        reportTask.ContactPerson = item.ContactPerson;
                        reportTask.MainEntityId = item.MainEntityId;
                        reportTask.MainEntityType = (Dorneno.Kcs.Reports.Dtos.MainEntityType)item.MainEntityType;
                        reportTask.MainEntityDetail = item.ContactPerson;
                        // The DTO supplies the history list. CompareHistoryByDate sorts it newest
                        // first, so index 0 below is always the most recent entry.
                        TaskDto taskDto = Task.ToDto(item);
                        taskDto.TaskHistoryList.Sort(CompareHistoryByDate);
                        if (taskDto.TaskHistoryList != null && taskDto.TaskHistoryList.Count > 0)
                        {
                            // HandleDate is set only for the three closing statuses, and it is
                            // taken from the latest history entry. For example, a Handled task
                            // whose newest entry is at 10:05 gets HandleDate 10:05, while an open
                            // task keeps the ReportTask default.
                            if (item.CurrentStatus == TaskStatus.Handled || item.CurrentStatus == TaskStatus.Cancelled || item.CurrentStatus == TaskStatus.Rejected)
                            {
                                reportTask.HandleDate = taskDto.TaskHistoryList[0].DateRecorded;
                            }

                            // Only the latest history entry's handlers are copied; handlers listed
                            // on older entries never reach the report.
                            if (taskDto.TaskHistoryList[0].TaskHandlerList != null && taskDto.TaskHistoryList[0].TaskHandlerList.Count > 0)
                            {
                                reportTask.TaskHandlerList = new List<TaskHandler>();
                                foreach (TaskHandlerDto item_TaskHandler in taskDto.TaskHistoryList[0].TaskHandlerList)
                                {
                                    reportTask.TaskHandlerList.Add(new TaskHandler()
                                    {
                                        Id = item_TaskHandler.Id,
                                        ObjectSource = item_TaskHandler.ObjectSource,
                                        TaskId = item.Id,
                                        HandlerId = item_TaskHandler.HandlerId,
                                        HandlerType = (ForwardToEntityType)item_TaskHandler.HandlerType
                                    });
                                }
                            }
                        }
                        reportTasks.Add(reportTask);
                        Application.DoEvents();
                        value++;
                        WriteStatus(max, value, string.Format("Inserting Task... {0}/{1}", value, max));
                        // Saves each full batch of 50 and starts a new list. For example, 120
                        // tasks give saves of 50 and 50 here and a final save of 20 after the
                        // loop. Progress is raised per item, before its batch is saved.
                        if (reportTasks.Count == 50)
                        {
                            InsertTasks(reportTasks);
                            reportTasks = new List<ReportTask>();
                        }
                    }
                    // Saves the remainder that did not fill a batch, from 1 to 49 items. An exact
                    // multiple of 50 leaves an empty list, and that list is skipped.
                    if (reportTasks.Count > 0)
                    {
                        InsertTasks(reportTasks);
                    }
                    // The count logged is results.Count, not the number actually saved. A batch
                    // whose save failed has already logged its own ERROR line from InsertTasks.
                    WriteLog("INFO", "Inserted " + (results.Count) + " Task(s) successfully!");
                }
            }
            catch (Exception ex)
            {
                WriteLog("ERROR", ex.Message);
            }
        }

        /// <summary>
        /// Saves the batch of report tasks first and then their handlers. This order lets each
        /// handler take the Id that its report task carries after the save. A failure anywhere is
        /// logged, and the rest of the batch, handlers included, is not saved.
        /// </summary>
        private void InsertTasks(IList<ReportTask> reportTasks)
        {
            try
            {
                reportManager.Save<ReportTask>(reportTasks);
                // New TaskHandler objects are built rather than reusing those from ExportTask.
                // Only TaskId, HandlerId and HandlerType are copied; the source handler's Id and
                // ObjectSource are dropped, and TaskId is replaced by the report task's Id.
                IList<TaskHandler> listTaskHandler = new List<TaskHandler>();
                foreach (ReportTask reportTask in reportTasks)
                {
                    if (reportTask.TaskHandlerList != null && reportTask.TaskHandlerList.Count > 0)
                    {
                        foreach (TaskHandler taskHandler in reportTask.TaskHandlerList)
                        {
                            TaskHandler newTaskHandler = new TaskHandler()
                            {
                                TaskId = reportTask.Id,
                                HandlerId = taskHandler.HandlerId,
                                HandlerType = taskHandler.HandlerType
                            };
                            listTaskHandler.Add(newTaskHandler);
                        }
                    }
                }

                // The handler save runs only when at least one task in the batch had handlers, so
                // a batch with none issues a single save.
                if (listTaskHandler.Count > 0)
                {
                    reportManager.Save<TaskHandler>(listTaskHandler);
                }
            }
            catch (Exception ex)
            {
                WriteLog("ERROR", ex.Message);
            }
        }

        /// <summary>
        /// Comparison for List.Sort that orders history newest first, with null entries last. For
        /// example, with source dated 09:00 and target dated 10:00, target.CompareTo(source) is
        /// positive, so source sorts after target. A null target returns -1, keeping a non-null
        /// source ahead of it, and a null source returns 1.
        /// </summary>
        private static int CompareHistoryByDate(TaskHistoryDto source, TaskHistoryDto target)
        {
            // The initial -1 is overwritten on every branch; each pair of null and non-null cases
            // assigns its own result.
            int result = -1;
            if (target == null)
            {
                if (source == null)
                {
                    result = 0;
                }
                else
                {
                    result = -1;
                }
            }
            else
            {
                if (source == null)
                {
                    result = 1;
                }
                else
                {
                    result = target.DateRecorded.CompareTo(source.DateRecorded);
                }
            }

            return result;
        }

        #endregion

        #region " Export Contact "
        /// <summary>
        /// Copies contact moments that start in the range into report ContactHistory rows, field by
        /// field, and saves them in batches of 50 in the same way as ExportTask.
        /// </summary>
        internal void ExportContact()
        {
            try
            {
                WriteLog("INFO", "Searching Contact History...");
                Application.DoEvents();
                IQuery query = CdrPersistenceManager.Session.CreateQuery(
                    @"select c from Dorneno.Kcs.ContactHistory.Entities.ContactMoment c
                        where c.StartDate between :StartDate and :EndDate");
                query.SetParameter("StartDate", startDate);
                query.SetParameter("EndDate", endDate);
                query.SetTimeout(-1);
                Application.DoEvents();
                IList<ContactMoment> results = query.List<ContactMoment>();
                WriteLog("INFO", "Found " + (results == null ? 0 : results.Count) + " Contact History(s)");
                Application.DoEvents();
                if (results != null && results.Count > 0)
                {
                    int value = 0;
                    int max = results.Count;
                    WriteStatus(max, value, string.Format("Inserting Contact History... {0}/{1}", value, max));
                    IList<Dorneno.Kcs.Reports.Entities.ContactHistory> reportContactHistoryList = new List<Dorneno.Kcs.Reports.Entities.ContactHistory>();
                    foreach (ContactMoment item in results)
                    {
                        Dorneno.Kcs.Reports.Entities.ContactHistory reportContactHistory = new Dorneno.Kcs.Reports.Entities.ContactHistory();
                        reportContactHistory.ContactHistoryId = item.Id;
                        reportContactHistory.ContactType = item.ContactType;
                        reportContactHistory.ContactSource = (Dorneno.Kcs.Reports.Dtos.ContactSourceOption)item.ContactSource;
                        reportContactHistory.StartDate = item.StartDate;
                        reportContactHistory.EndDate = item.EndDate;
                        reportContactHistory.Question = item.Subject;
                        reportContactHistory.Answer = item.Memo;
                        // Decides Direct or Indirect from the objects linked to the moment; see
                        // GetHandleType.
                        reportContactHistory.HandleType = GetHandleType(item);
                        // A moment with no Handler gets a null CreatedById instead of throwing, so
                        // handler-less contacts are still exported.
                        reportContactHistory.CreatedById = item.Handler != null ? item.Handler.UserId : null;
                        reportContactHistory.CustomerRole = item.CustomerRole;
                        reportContactHistoryList.Add(reportContactHistory);
                        Application.DoEvents();
                        value++;
                        WriteStatus(max, value, string.Format("Inserting Contact History... {0}/{1}", value, max));
                        // Batches of 50 work as in ExportTask: 120 contacts give saves of 50, 50
                        // and then 20 after the loop.
                        if (reportContactHistoryList.Count == 50)
                        {
                            InsertContactHistory(reportContactHistoryList);
                            reportContactHistoryList = new List<Dorneno.Kcs.Reports.Entities.ContactHistory>();
                        }
                    }

                    if (reportContactHistoryList.Count > 0)
                    {
                        InsertContactHistory(reportContactHistoryList);
                    }
                    WriteLog("INFO", "Inserted " + (results.Count) + " Contact History(s) successfully!");
                }
            }
            catch (Exception ex)
            {
                WriteLog("ERROR", ex.Message);
            }
        }

        /// <summary>
        /// Saves one batch in a single call. If the save throws, only this batch is lost and an
        /// ERROR is logged, while ExportContact goes on with the next items.
        /// </summary>
        private void InsertContactHistory(IList<Dorneno.Kcs.Reports.Entities.ContactHistory> reportContactHistoryList)
        {
            try
            {
                reportManager.Save<Dorneno.Kcs.Reports.Entities.ContactHistory>(reportContactHistoryList);
            }
            catch (Exception ex)
            {
                WriteLog("ERROR", ex.Message);
            }
        }

        /// <summary>
        /// Returns Indirect as soon as one linked object is a CallbackNote or a Task, and Direct
        /// otherwise, including when Objects is empty.
        /// </summary>
        private ContactHandleType GetHandleType(ContactMoment contactHistory)
        {
            ContactHandleType handleType = ContactHandleType.Direct;
            foreach (Dorneno.Kcs.ContactHistory.Entities.ContactObject item in contactHistory.Objects)
            {
                // The third argument true makes the comparison case-insensitive, but it still
                // compares whole strings, so the full type name must match.
                if (string.Compare(item.ObjectType, "Dorneno.Kcs.Tasks.Entities.CallbackNote", true) == 0 || string.Compare(item.ObjectType, "Dorneno.Kcs.Tasks.Entities.Task", true) == 0)
                {
                    handleType = ContactHandleType.Indirect;
                    break;
                }
            }
            return handleType;
        }

        #endregion

        #region " Export Product "
        /// <summary>
        /// Exports product views. Report rows in the range are deleted first because InsertProduct
        /// adds to counts in rows that already exist. Without the delete, running the same range
        /// twice would double every count. ExportFaq deletes in the same way; no other export
        /// deletes before it inserts.
        /// </summary>
        internal void ExportProduct()
        {
            try
            {
                WriteLog("INFO", "Deleting Product...");
                // The delete runs on the report database before the source is read, so it removes
                // rows for the range even when the source has nothing to re-insert.
                IQuery queryDelete = reportManager.Session.CreateQuery(
                    @"delete from Dorneno.Kcs.Reports.Entities.Product p
                        where p.ViewedDate between :StartDate and :EndDate");
                queryDelete.SetParameter("StartDate", startDate);
                queryDelete.SetParameter("EndDate", endDate);
                queryDelete.SetTimeout(-1);
                int countDelete = queryDelete.ExecuteUpdate();
                WriteLog("INFO", "Deleted " + countDelete.ToString() + " Product(s) successfully!...");

                WriteLog("INFO", "Searching Product...");
                Application.DoEvents();
                // Only entity log entries whose ObjectSource contains "Products" are treated as
                // product views.
                IQuery query = CdrPersistenceManager.Session.CreateQuery(
                    @"select m from Dorneno.Kcs.SystemComponents.Entities.MainEntityLog m
						where m.OnDateTime between :StartDate and :EndDate and m.ObjectSource like '%Products%'");
                query.SetParameter("StartDate", startDate);
                query.SetParameter("EndDate", endDate);
                query.SetTimeout(-1);
                Application.DoEvents();
                IList<MainEntityLog> results = query.List<MainEntityLog>();
                WriteLog("INFO", "Found " + (results == null ? 0 : results.Count) + " Product(s)");
                Application.DoEvents();
                if (results != null && results.Count > 0)
                {
                    int value = 0;
                    int max = results.Count;
                    WriteStatus(max, value, string.Format("Inserting Product... {0}/{1}", value, max));
                    foreach (MainEntityLog item in results)
                    {
                        // The product name is read from the XML snapshot of the logged object:
                        // its StringRepresentation, else its Name (a product as the products web
                        // part gives it carries only its Name).
                        // Entries with no snapshot, or with no name or only whitespace, are
                        // skipped but still counted in the progress. The final "Inserted" count
                        // includes them.
                        if (item.EntityDetailLog != null && item.EntityDetailLog.ObjectData != null)
                        {
                            XmlDocument xmlDocument = new XmlDocument();
                            // LoadXml throws on malformed XML. The outer catch then logs the
                            // error, and none of the remaining entries in the list is processed.
                            xmlDocument.LoadXml(item.EntityDetailLog.ObjectData);
                            // The ?? falls back to Name only when no StringRepresentation node
                            // exists. An empty StringRepresentation node is still chosen, and the
                            // whitespace check below then skips the entry.
                            XmlNode node = xmlDocument.SelectSingleNode("//ProductDto/StringRepresentation") ?? xmlDocument.SelectSingleNode("//ProductDto/Name");
                            string productName = string.Empty;
                            if (node != null && !string.IsNullOrWhiteSpace(node.InnerText))
                            {
                                productName = node.InnerText.Trim();
                                InsertProduct(item, productName);
                            }
                        }
                        Application.DoEvents();
                        value++;
                        WriteStatus(max, value, string.Format("Inserting Product... {0}/{1}", value, max));
                    }
                    WriteLog("INFO", "Inserted " + (results.Count) + " Product(s) successfully!");
                }
            }
            catch (Exception ex)
            {
                WriteLog("ERROR", ex.Message);
            }
        }

        /// <summary>
        /// Adds one view to the report row for the same product name, user and calendar day, or
        /// creates that row with Count 1. Any exception, such as OnDateTime being null when .Value
        /// is read, is logged, and only this view is lost.
        /// </summary>
        private void InsertProduct(MainEntityLog item, string name)
        {
            try
            {
                Dorneno.Kcs.Reports.Entities.Product reportProduct = new Dorneno.Kcs.Reports.Entities.Product();
                reportProduct.ViewedDate = item.OnDateTime;
                reportProduct.UserId = item.UserId;
                reportProduct.Detail = name;
                reportProduct.Count = 1;
                reportProduct.ObjectSource = item.ObjectSource;
                reportProduct.ProductId = item.ObjectId;
                // The search window covers the view's whole day. A view at 14:30 searches from
                // 00:00:00 to 23:59:59 of that same day.
                var startSearch = new DateTime(item.OnDateTime.Value.Year, item.OnDateTime.Value.Month, item.OnDateTime.Value.Day, 0, 0, 0);
                var endSearch = new DateTime(item.OnDateTime.Value.Year, item.OnDateTime.Value.Month, item.OnDateTime.Value.Day, 23, 59, 59);
                Dorneno.Kcs.Reports.Entities.Product reportProductExisted = null;
                // The match is on Detail, the product name, and not on ProductId. Two products
                // with the same name viewed by one user on one day therefore share one row.
                IQuery query = reportManager.Session.CreateQuery(@"select p from Dorneno.Kcs.Reports.Entities.Product p where p.Detail =:Detail and p.UserId =:UserId and p.ViewedDate between :StartDate and :EndDate");
                query.SetParameter("Detail", reportProduct.Detail);
                query.SetParameter("UserId", reportProduct.UserId);
                query.SetParameter("StartDate", startSearch);
                query.SetParameter("EndDate", endSearch);
                query.SetTimeout(-1);
                Application.DoEvents();
                IList<Dorneno.Kcs.Reports.Entities.Product> results = query.List<Dorneno.Kcs.Reports.Entities.Product>();
                if (results != null && results.Count > 0)
                {
                    reportProductExisted = results[0];
                }

                // When a row already exists, its Count is raised and that row is saved in place of
                // the new one. It keeps the ObjectSource and ProductId of the first view that
                // created it. Only the first match is used.
                if (reportProductExisted != null)
                {
                    reportProductExisted.Count += 1;
                    reportProduct = reportProductExisted;
                }
                reportManager.Save<Dorneno.Kcs.Reports.Entities.Product>(reportProduct);
            }
            catch (Exception ex)
            {
                WriteLog("ERROR", ex.Message);
            }
        }
        #endregion

        #region " Export Faq "
        /// <summary>
        /// Counts FAQ detail fetches by FAQ, user and day. Like ExportProduct, it clears the range
        /// first so that InsertFaq's merging starts from zero. Each message goes through InsertFaq
        /// alone instead of in batches, because each one may update an existing row.
        /// </summary>
        internal void ExportFaq()
        {
            try
            {
                WriteLog("INFO", "Deleting Faq...");
                IQuery queryDelete = reportManager.Session.CreateQuery(
                    @"delete from Dorneno.Kcs.Reports.Entities.Faq f
                        where f.ViewedDate between :StartDate and :EndDate");
                queryDelete.SetParameter("StartDate", startDate);
                queryDelete.SetParameter("EndDate", endDate);
                queryDelete.SetTimeout(-1);
                int countDelete = queryDelete.ExecuteUpdate();
                WriteLog("INFO", "Deleted " + countDelete.ToString() + " Faq(s) successfully!...");

                WriteLog("INFO", "Searching Faq...");
                Application.DoEvents();
                IQuery query = CdrPersistenceManager.Session.CreateQuery(
                    @"select m from Dorneno.Kcs.Core.Entities.MessageLog m
						where m.OnDateTime between :StartDate and :EndDate and m.Name =:Name");
                query.SetParameter("StartDate", startDate);
                query.SetParameter("EndDate", endDate);
                // Only this request name counts as an FAQ view. Other message logs in the range
                // are ignored.
                query.SetParameter("Name", "Dorneno.Kcs.Faqs.Messages.FetchFaqDetailRequest");
                query.SetTimeout(-1);
                Application.DoEvents();
                IList<MessageLog> results = query.List<MessageLog>();
                WriteLog("INFO", "Found " + (results == null ? 0 : results.Count) + " Faq(s)");
                Application.DoEvents();
                if (results != null && results.Count > 0)
                {
                    int value = 0;
                    int max = results.Count;
                    WriteStatus(max, value, string.Format("Inserting Faq... {0}/{1}", value, max));
                    foreach (MessageLog item in results)
                    {
                        InsertFaq(item);
                        Application.DoEvents();
                        value++;
                        WriteStatus(max, value, string.Format("Inserting Faq... {0}/{1}", value, max));
                    }
                    WriteLog("INFO", "Inserted " + (results.Count) + " Faq(s) successfully!");
                }
            }
            catch (Exception ex)
            {
                WriteLog("ERROR", ex.Message);
            }
        }

        /// <summary>
        /// Works like InsertProduct, but the key is the message Content in place of a product name.
        /// A message in an existing Detail, UserId and day group raises that row's Count; otherwise
        /// a new row starts at 1.
        /// </summary>
        private void InsertFaq(MessageLog item)
        {
            try
            {
                Dorneno.Kcs.Reports.Entities.Faq reportFaq = new Dorneno.Kcs.Reports.Entities.Faq();
                reportFaq.ViewedDate = item.OnDateTime;
                reportFaq.UserId = item.UserId;
                reportFaq.Detail = item.Content;
                reportFaq.Count = 1;
                var startSearch = new DateTime(item.OnDateTime.Value.Year, item.OnDateTime.Value.Month, item.OnDateTime.Value.Day, 0, 0, 0);
                var endSearch = new DateTime(item.OnDateTime.Value.Year, item.OnDateTime.Value.Month, item.OnDateTime.Value.Day, 23, 59, 59);
                Dorneno.Kcs.Reports.Entities.Faq reportFaqExisted = null;
                IQuery query = reportManager.Session.CreateQuery(@"select f from Dorneno.Kcs.Reports.Entities.Faq f where f.Detail =:Detail and f.UserId =:UserId and f.ViewedDate between :StartDate and :EndDate");
                query.SetParameter("Detail", reportFaq.Detail);
                query.SetParameter("UserId", reportFaq.UserId);
                query.SetParameter("StartDate", startSearch);
                query.SetParameter("EndDate", endSearch);
                query.SetTimeout(-1);
                Application.DoEvents();
                IList<Dorneno.Kcs.Reports.Entities.Faq> results = query.List<Dorneno.Kcs.Reports.Entities.Faq>();
                if (results != null && results.Count > 0)
                {
                    reportFaqExisted = results[0];
                }

                if (reportFaqExisted != null)
                {
                    reportFaqExisted.Count += 1;
                    reportFaq = reportFaqExisted;
                }
                reportManager.Save<Dorneno.Kcs.Reports.Entities.Faq>(reportFaq);
            }
            catch (Exception ex)
            {
                WriteLog("ERROR", ex.Message);
            }
        }

        #endregion

        #region " Export Document "
        /// <summary>
        /// Records each logged CreateDocumentRequest in the range as one report Document row, saved
        /// in batches of 50. Re-running the same range adds the rows again, because nothing is
        /// deleted first.
        /// </summary>
        internal void ExportDocument()
        {
            try
            {
                WriteLog("INFO", "Searching Document...");
                Application.DoEvents();
                IQuery query = CdrPersistenceManager.Session.CreateQuery(
                    @"select m from Dorneno.Kcs.Core.Entities.MessageLog m
						where m.OnDateTime between :StartDate and :EndDate and m.Name =:Name");
                query.SetParameter("StartDate", startDate);
                query.SetParameter("EndDate", endDate);
                query.SetParameter("Name", "Dorneno.Kcs.Documents.Messages.CreateDocumentRequest");
                query.SetTimeout(-1);
                Application.DoEvents();
                IList<MessageLog> results = query.List<MessageLog>();
                WriteLog("INFO", "Found " + (results == null ? 0 : results.Count) + " Document(s)");
                Application.DoEvents();
                if (results != null && results.Count > 0)
                {
                    int value = 0;
                    int max = results.Count;
                    WriteStatus(max, value, string.Format("Inserting Document... {0}/{1}", value, max));
                    IList<Dorneno.Kcs.Reports.Entities.Document> reportDocuments = new List<Dorneno.Kcs.Reports.Entities.Document>();
                    foreach (MessageLog item in results)
                    {
                        // Only the date, user and raw message Content are copied; the document
                        // itself is not read.
                        Dorneno.Kcs.Reports.Entities.Document document = new Dorneno.Kcs.Reports.Entities.Document();
                        document.CreatedDate = item.OnDateTime;
                        document.CreatedById = item.UserId;
                        document.Detail = item.Content;
                        reportDocuments.Add(document);
                        Application.DoEvents();
                        value++;
                        WriteStatus(max, value, string.Format("Inserting Document... {0}/{1}", value, max));
                        if (reportDocuments.Count == 50)
                        {
                            InsertDocuments(reportDocuments);
                            reportDocuments = new List<Dorneno.Kcs.Reports.Entities.Document>();
                        }
                    }
                    if (reportDocuments.Count > 0)
                    {
                        InsertDocuments(reportDocuments);
                    }
                    WriteLog("INFO", "Inserted " + (results.Count) + " Document(s) successfully!");
                }
            }
            catch (Exception ex)
            {
                WriteLog("ERROR", ex.Message);
            }
        }

        /// <summary>
        /// One save per batch. A failure logs an ERROR and drops only that batch.
        /// </summary>
        private void InsertDocuments(IList<Dorneno.Kcs.Reports.Entities.Document> reportDocuments)
        {
            try
            {
                reportManager.Save<Dorneno.Kcs.Reports.Entities.Document>(reportDocuments);
            }
            catch (Exception ex)
            {
                WriteLog("ERROR", ex.Message);
            }
        }
        #endregion

        #region " Export Case "
        /// <summary>
        /// Same flow as ExportDocument, but for logged CreateCaseRequest messages, written as
        /// CaseEntity rows in batches of 50.
        /// </summary>
        internal void ExportCase()
        {
            try
            {
                WriteLog("INFO", "Searching Case...");
                Application.DoEvents();
                IQuery query = CdrPersistenceManager.Session.CreateQuery(
                    @"select m from Dorneno.Kcs.Core.Entities.MessageLog m
						where m.OnDateTime between :StartDate and :EndDate and m.Name =:Name");
                query.SetParameter("StartDate", startDate);
                query.SetParameter("EndDate", endDate);
                query.SetParameter("Name", "Dorneno.Kcs.Cases.Messages.CreateCaseRequest");
                query.SetTimeout(-1);
                Application.DoEvents();
                IList<MessageLog> results = query.List<MessageLog>();
                WriteLog("INFO", "Found " + (results == null ? 0 : results.Count) + " Case(s)");
                Application.DoEvents();
                if (results != null && results.Count > 0)
                {
                    int value = 0;
                    int max = results.Count;
                    WriteStatus(max, value, string.Format("Inserting Case... {0}/{1}", value, max));
                    IList<CaseEntity> reportCases = new List<CaseEntity>();
                    foreach (MessageLog item in results)
                    {
                        CaseEntity reportCase = new CaseEntity();
                        reportCase.CreatedDate = item.OnDateTime;
                        reportCase.CreatedById = item.UserId;
                        reportCase.Detail = item.Content;
                        reportCases.Add(reportCase);
                        Application.DoEvents();
                        value++;
                        WriteStatus(max, value, string.Format("Inserting Case... {0}/{1}", value, max));
                        if (reportCases.Count == 50)
                        {
                            InsertCases(reportCases);
                            reportCases = new List<CaseEntity>();
                        }
                    }
                    if (reportCases.Count > 0)
                    {
                        InsertCases(reportCases);
                    }
                    WriteLog("INFO", "Inserted " + (results.Count) + " Case(s) successfully!");
                }
            }
            catch (Exception ex)
            {
                WriteLog("ERROR", ex.Message);
            }
        }

        /// <summary>
        /// One save per batch. A failure logs an ERROR and drops only that batch.
        /// </summary>
        private void InsertCases(IList<CaseEntity> reportCases)
        {
            try
            {
                reportManager.Save<CaseEntity>(reportCases);
            }
            catch (Exception ex)
            {
                WriteLog("ERROR", ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Runs the six exports in order. Because each one catches its own errors, a failure in one
        /// does not prevent the next.
        /// </summary>
        public void Export()
        {
            try
            {
                // With no report manager nothing is exported, but the finally block below still
                // runs.
                if (reportManager != null)
                {
                    ExportTask();
                    ExportContact();
                    ExportProduct();
                    ExportFaq();
                    ExportDocument();
                    ExportCase();
                }
            }
            finally
            {
                // Disposing and nulling the static managers means the next read of either property
                // creates a new one. Because the fields are static, this also affects any other
                // instance still using them.
                if (_nativePersistenceManager != null)
                {
                    _nativePersistenceManager.Dispose();
                    _nativePersistenceManager = null;
                }
                if (_cdrPersistenceManager != null)
                {
                    _cdrPersistenceManager.Dispose();
                    _cdrPersistenceManager = null;
                }
            }
        }

        /// <summary>
        /// Raises UpdatedLog only when there is a subscriber. With none, log lines, error messages
        /// included, are dropped without notice.
        /// </summary>
        private void WriteLog(string logType, string logInfo)
        {
            if (this.UpdatedLog != null)
            {
                this.UpdatedLog(logType, logInfo);
            }
        }

        /// <summary>
        /// Raises UpdatedStatus only when there is a subscriber, so progress reporting is optional
        /// for callers.
        /// </summary>
        private void WriteStatus(int max, int value, string status)
        {
            if (this.UpdatedStatus != null)
            {
                this.UpdatedStatus(max, value, status);
            }
        }

        /// <summary>
        /// Disposes the shared static source managers and this instance's report manager. Because
        /// the source managers are shared, this also affects other instances.
        /// </summary>
        public void Dispose()
        {
            if (_nativePersistenceManager != null)
            {
                _nativePersistenceManager.Dispose();
                _nativePersistenceManager = null;
            }
            if (_cdrPersistenceManager != null)
            {
                _cdrPersistenceManager.Dispose();
                _cdrPersistenceManager = null;
            }
            // The report manager is disposed but left non-null, so calling Export on this instance
            // afterwards would still pass the null check in Export.
            if (reportManager != null)
            {
                reportManager.Dispose();
            }
        }
    }
}
