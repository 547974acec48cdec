/*
 * Normalizes department and handler ids to lower case across the CACHE, REPORT and CDR databases,
 * and shows the outcome of each step in a WinForms ListView. A static list, built the first time
 * it is read, describes each correction area with its message, database and table. FixData takes
 * one entry, adds a row for it and calls the correction method for its area. That method appends
 * an affected-row count and a green Success or red Failed column. The department/employee
 * correction loads both entity lists into static fields, deletes the rows and saves the entities
 * back in a new session with lowered ids; every other area runs a single SQL UPDATE with LOWER
 * inside a transaction. Progress and errors go out through the UpdatedLog event, and every
 * correction method catches its own exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Employees.Entities;
using System.Windows.Forms;
using System.Drawing;

namespace Dorneno.Kcs.Configuration.Manager.SupportClasses
{
    /// <summary>
    /// Instances hold only the UpdatedLog subscribers. The entity lists and the check list are
    /// static, so every instance shares them, and lists left over from one run are seen by the next
    /// instance.
    /// </summary>
    internal class DepartmentIdCorrectionHelper : IDisposable
    {
        #region fields
        /// <summary>
        /// Built on the first read of DepartmentIdCorrectionCheckList and kept for the rest of the
        /// process.
        /// </summary>
        private static List<DepartmentIdCorrectionCheck> _departmentIdCorrectionList = null;
        /// <summary>
        /// Departments loaded by CorrectInDepartmentAndEmploye. It stays non-null after a failed
        /// run, so the next run reuses the same entities instead of querying again.
        /// </summary>
        private static List<Department> _departmentList = null;
        /// <summary>
        /// Employees loaded together with _departmentList, and set and cleared together with it.
        /// </summary>
        private static List<Employee> _employeeList = null;
        #endregion

        #region Delegate
        /// <summary>
        /// Signature for log handlers; every call in this class passes "INFO" or "ERROR" as
        /// logType.
        /// </summary>
        public delegate void UpdateLog(string logType, string logInfo);
        #endregion
        #region events
        /// <summary>
        /// Raised by WriteLog; when nothing is subscribed, log messages are dropped.
        /// </summary>
        public event UpdateLog UpdatedLog;
        #endregion
        #region constructor
        internal DepartmentIdCorrectionHelper() { }
        #endregion
        #region properties
        /// <summary>
        /// Returns the same list object on every read, so a caller that changes an entry's Status
        /// or removes entries affects all later reads. Entries come in this order:
        /// department/employee, report employee, task handler, ticket handler, report task handler,
        /// then the two notification entities. Each one starts with Status false.
        /// </summary>
        public static List<DepartmentIdCorrectionCheck> DepartmentIdCorrectionCheckList
        {
            get
            {
                if (_departmentIdCorrectionList == null)
                {
                    _departmentIdCorrectionList = new List<DepartmentIdCorrectionCheck>();

                    // Database names the connection that the area's method opens: CACHE, REPORT or
                    // CDR, matching the Cache, Report and Cdr persistence managers used below.
                    // Table is display text only, so two names here share one column.
                    _departmentIdCorrectionList.Add(new DepartmentIdCorrectionCheck()
                    {
                        Area = DepartmentIdCorrectionArea.CorrectInDepartmentAndEmploye,
                        Message = "Correct department id in department/employee table",
                        Database = "CACHE",
                        Table = "Department,Employee",
                        Status = false
                    });

                    _departmentIdCorrectionList.Add(new DepartmentIdCorrectionCheck()
                    {
                        Area = DepartmentIdCorrectionArea.CorrectInReportEmployee,
                        Message = "Correct department id in report employee table",
                        Database = "REPORT",
                        Table = "Report_Employee",
                        Status = false
                    });

                    _departmentIdCorrectionList.Add(new DepartmentIdCorrectionCheck()
                    {
                        Area = DepartmentIdCorrectionArea.CorrectInTaskHandler,
                        Message = "Correct department id in task handler",
                        Database = "CDR",
                        Table = "TaskHandler",
                        Status = false
                    });
                    _departmentIdCorrectionList.Add(new DepartmentIdCorrectionCheck()
                    {
                        Area = DepartmentIdCorrectionArea.CorrectInTicketHandler,
                        Message = "Correct department id in ticket handler",
                        Database = "CDR",
                        Table = "TicketHandler",
                        Status = false
                    });
                    _departmentIdCorrectionList.Add(new DepartmentIdCorrectionCheck()
                    {
                        Area = DepartmentIdCorrectionArea.CorrectInReportTaskHandler,
                        Message = "Correct department id in report task handler",
                        Database = "REPORT",
                        Table = "Report_TaskHandler",
                        Status = false
                    });
                    _departmentIdCorrectionList.Add(new DepartmentIdCorrectionCheck()
                    {
                        Area = DepartmentIdCorrectionArea.CorrectInNotificationMessageEntity,
                        Message = "Correct department id in notificationmessage entity",
                        Database = "CDR",
                        Table = "NotificationMessageEntity",
                        Status = false
                    });
                    _departmentIdCorrectionList.Add(new DepartmentIdCorrectionCheck()
                    {
                        Area = DepartmentIdCorrectionArea.CorrectInNotificationMessageHandlerEntity,
                        Message = "Correct department id in notificationmessagehandler entity",
                        Database = "CDR",
                        Table = "NotificationMessageHandlerEntity",
                        Status = false
                    });
                }
                return _departmentIdCorrectionList;
            }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Adds one ListView row with Message, Database and Table columns, then lets the matching
        /// correction method append its count and result columns. For example, a successful report
        /// employee update of 12 rows yields: message, REPORT, Report_Employee, 12, Success. An
        /// area with no case here leaves the row at three columns.
        /// </summary>
        internal void FixData(DepartmentIdCorrectionCheck departmentIdCorrectionCheckResult, ListView lvData)
        {
            ListViewItem viewItem = lvData.Items.Add(departmentIdCorrectionCheckResult.Message);
            // Needed for the green and red colors of each subitem to show; otherwise every subitem
            // takes the item's own style.
            viewItem.UseItemStyleForSubItems = false;
            viewItem.SubItems.Add(departmentIdCorrectionCheckResult.Database);
            viewItem.SubItems.Add(departmentIdCorrectionCheckResult.Table);
            // Dispatches on Area, not on list position, so reordering the check list does not
            // change which method runs.
            switch (departmentIdCorrectionCheckResult.Area)
            {
                case DepartmentIdCorrectionArea.CorrectInDepartmentAndEmploye:
                    this.CorrectInDepartmentAndEmploye(viewItem);
                    break;
                case DepartmentIdCorrectionArea.CorrectInReportEmployee:
                    this.CorrectInReportEmployee(viewItem);
                    break;
                case DepartmentIdCorrectionArea.CorrectInTaskHandler:
                    this.CorrectInTaskHandler(viewItem);
                    break;
                case DepartmentIdCorrectionArea.CorrectInTicketHandler:
                    this.CorrectInTicketHandler(viewItem);
                    break;
                case DepartmentIdCorrectionArea.CorrectInNotificationMessageEntity:
                    this.CorrectInNotificationMessageEntity(viewItem);
                    break;
                case DepartmentIdCorrectionArea.CorrectInNotificationMessageHandlerEntity:
                    this.CorrectInNotificationMessageHandlerEntity(viewItem);
                    break;
                case DepartmentIdCorrectionArea.CorrectInReportTaskHandler:
                    this.CorrectInReportTaskHandler(viewItem); 
                    break;
            }
            // Processes pending window messages, so the new row paints before the next call when
            // FixData runs in a loop on the UI thread.
            Application.DoEvents();
        }
        /// <summary>
        /// Releases nothing; the static lists and the check list survive disposal.
        /// </summary>
        public void Dispose()
        {
        }
        /// <summary>
        /// Checks for subscribers before invoking, because raising an event with none attached
        /// would throw a NullReferenceException.
        /// </summary>
        private void WriteLog(string logType, string logInfo)
        {
            if (this.UpdatedLog != null)
            {
                this.UpdatedLog(logType, logInfo);
            }
        }
        /// <summary>
        /// Lowers department ids by loading every department and employee, deleting them, and
        /// saving them back. The count column is the number of loaded entities, not the number of
        /// rows saved.
        /// </summary>
        private void CorrectInDepartmentAndEmploye(ListViewItem viewItem)
        {
            try
            {
                // This session serves only the loads and the deletes; each SaveOrUpdate helper
                // opens its own Cache session and transaction.
                using (PersistenceManager manager = new PersistenceManager())
                {
                    using (IPersistenceManager pm = manager.CachePersistenceManager())
                    {
                        // Loads only when the field is null. After a failure in the save steps
                        // these fields still hold the entities read before the delete, so a rerun
                        // saves those again rather than querying tables whose rows were already
                        // deleted.
                        if (_departmentList == null)
                        {
                            string Query = "select c from Dorneno.Kcs.Employees.Entities.Department c";
                            var ql = pm.Session.CreateQuery(Query);
                            ql.SetTimeout(-1);
                            _departmentList = ql.List<Department>().ToList();
                        }
                        if (_employeeList == null)
                        {
                            string Query = "select c from Dorneno.Kcs.Employees.Entities.Employee c";
                            var ql = pm.Session.CreateQuery(Query);
                            ql.SetTimeout(-1);
                            _employeeList = ql.List<Employee>().ToList();
                        }
                        // Employees are deleted before departments and saved after them. When an
                        // employee is saved, the department its Department property references has
                        // therefore already been saved in this run.
                        WriteLog("INFO", "Deleting employee");
                        this.DeleteEmployee(_employeeList, pm);
                        WriteLog("INFO", "Deleted employee");
                        WriteLog("INFO", "Deleting department");
                        this.DeleteDepartment(_departmentList, pm);
                        WriteLog("INFO", "Deleted department");
                        WriteLog("INFO", "SaveOrUpdating department");
                        // Passes the in-memory entities. A throw from either save helper skips the
                        // count, the list reset and the Success column.
                        this.SaveOrUpdateDepartment(_departmentList);
                        WriteLog("INFO", "SaveOrUpdated department");
                        WriteLog("INFO", "SaveOrUpdateing employee");
                        this.SaveOrUpdateEmployee(_employeeList);
                        WriteLog("INFO", "SaveOrUpdated employee");

                        // Sum of the loaded entities: 4 departments and 30 employees show 34.
                        // Department save failures do not change this number.
                        int count = _departmentList.Count + _employeeList.Count;
                        viewItem.SubItems.Add(count.ToString());
                        // clear it so we can re run it to get a fresh list
                        _departmentList = null;
                        _employeeList = null;
                    }
                }
                // Reached only when every step returned. Any exception goes to the catch, which
                // writes Failed in the column where the count would be.
                viewItem.SubItems.Add("Success", Color.Green, Color.White, null);
            }
            catch (Exception ex)
            {
                // Logs only ex.Message; the save helpers have already logged the same message once
                // before rethrowing.
                WriteLog("ERROR", ex.Message);
                viewItem.SubItems.Add("Failed", Color.Red, Color.White, null);
            }
        }
        /// <summary>
        /// Uses the caller's session, runs in one transaction and commits once after the loop, so
        /// deletes that succeeded are kept even if some passes failed. Each failure is logged with
        /// the current employee's id.
        /// </summary>
        private void DeleteEmployee(List<Employee> employees, IPersistenceManager persistenceManager)
        {
            using (var trn = persistenceManager.Session.BeginTransaction())
            {
                foreach (var employee in employees)
                {
                    try
                    {
                        string Query = "delete from Dorneno.Kcs.Employees.Entities.Employee e";
                        var ql = persistenceManager.Session.CreateQuery(Query);
                        ql.SetTimeout(-1);
                        ql.ExecuteUpdate();
                    }
                    catch (Exception ex)
                    {
                        WriteLog("ERROR", employee.Id + ": " + ex.Message);
                    }
                }
                trn.Commit();
            }
        }
        /// <summary>
        /// Works like DeleteEmployee but for departments: one transaction on the caller's session,
        /// failures logged with the department id, and a single commit after the loop.
        /// </summary>
        private void DeleteDepartment(List<Department> departments, IPersistenceManager persistenceManager)
        {
            using (var trn = persistenceManager.Session.BeginTransaction())
            {
                foreach (var Department in departments)
                {
                    try
                    {
                        string Query = "delete from Dorneno.Kcs.Employees.Entities.Department e";
                        var ql = persistenceManager.Session.CreateQuery(Query);
                        ql.SetTimeout(-1);
                        ql.ExecuteUpdate();
                    }
                    catch (Exception ex)
                    {
                        WriteLog("ERROR", Department.Id + ": " + ex.Message);
                    }
                }
                trn.Commit();
            }
        }

        /// <summary>
        /// Errors on one employee are logged and skipped, so the others are still saved; the step
        /// then fails, so the caller keeps its loaded lists. Errors outside the loop, such as
        /// opening the session or committing, are logged and rethrown.
        /// </summary>
        private void SaveOrUpdateEmployee(List<Employee> employees)
        {
            try
            {

                // Opens a fresh Cache session, so SaveOrUpdate attaches employees that were loaded
                // in a different session.
                using (PersistenceManager manager = new PersistenceManager())
                {
                    using (IPersistenceManager pm = manager.CachePersistenceManager())
                    {
                        using (var trn = pm.Session.BeginTransaction())
                        {
                            // Counts employees whose lowering or save threw, so the step can
                            // report failure after committing the rest.
                            int failedCount = 0;
                            foreach (var employee in employees)
                            {
                                try
                                {
                                    // Employees with no department id are saved unchanged.
                                    // Otherwise both the id and the referenced Department's id are
                                    // lowered, for example "SALES" becomes "sales" in each, so the
                                    // two keep matching.
                                    if (!String.IsNullOrEmpty(employee.DepartmentId))
                                    {
                                        employee.DepartmentId = employee.DepartmentId.ToLowerInvariant();
                                        // Throws if Department is null; the catch counts that
                                        // employee as failed and the loop moves on.
                                        employee.Department.Id = employee.Department.Id.ToLowerInvariant();
                                    }
                                    pm.Session.SaveOrUpdate(employee);
                                }
                                catch (Exception ex)
                                {
                                    WriteLog("ERROR", employee.Id + ": " + ex.Message);
                                    failedCount++;
                                }
                            }
                            trn.Commit();
                            if (failedCount > 0)
                            {
                                // Thrown after the commit, so the employees that were saved stay
                                // saved. For example, 3 failures give "3 employee(s) could not be
                                // saved", which the catch below logs and the caller logs again.
                                throw new Exception(failedCount + " employee(s) could not be saved");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLog("ERROR", ex.Message);
                throw;
            }
        }
        /// <summary>
        /// A failure on one department is logged and skipped. Outer
        /// failures are logged and rethrown.
        /// </summary>
        private void SaveOrUpdateDepartment(List<Department> departments)
        {
            try
            {

                using (PersistenceManager manager = new PersistenceManager())
                {
                    using (IPersistenceManager pm = manager.CachePersistenceManager())
                    {
                        using (var trn = pm.Session.BeginTransaction())
                        {
                            // No failure counter here, so department errors never make the step
                            // fail, and the commit keeps the departments that were saved.
                            foreach (var department in departments)
                            {
                                try
                                {
                                    // The id is lowered before saving, so the error log shows the
                                    // new value. A null id throws, is caught, and logs nothing
                                    // before the colon.
                                    department.Id = department.Id.ToLowerInvariant();
                                    pm.Session.SaveOrUpdate(department);
                                }
                                catch (Exception ex)
                                {
                                    WriteLog("ERROR", department.Id + ": " + ex.Message);
                                }
                            }
                            trn.Commit();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WriteLog("ERROR", ex.Message);
                throw;
            }
        }
        /// <summary>
        /// Lowers Report_Employee.DepartmentId on every row with one SQL UPDATE in the Report
        /// database. The count column shows the affected-row count that ExecuteUpdate returns.
        /// </summary>
        private void CorrectInReportEmployee(ListViewItem viewItem)
        {
            try
            {
                using (PersistenceManager manager = new PersistenceManager())
                {
                    using (IPersistenceManager pm = manager.ReportPersistenceManager())
                    {
                        // The transaction is not kept in a variable: Session.Transaction commits
                        // it, and leaving the using block without a commit rolls it back when the
                        // update throws.
                        using (pm.Session.BeginTransaction())
                        {
                            WriteLog("INFO", "SaveOrUpdating report employee");
                            var affectedRows = pm.Session.CreateSQLQuery("Update Report_Employee set DepartmentId = LOWER(DepartmentId)").ExecuteUpdate();
                            pm.Session.Transaction.Commit();
                            // Added only after the commit, so when the update fails this column is
                            // never written and Failed takes its place.
                            viewItem.SubItems.Add(affectedRows.ToString());
                            WriteLog("INFO", "SaveOrUpdated report employee");
                        }
                    }
                }
                viewItem.SubItems.Add("Success", Color.Green, Color.White, null);
            }
            catch (Exception ex)
            {
                WriteLog("ERROR", ex.Message);
                viewItem.SubItems.Add("Failed", Color.Red, Color.White, null);
            }
        }
        /// <summary>
        /// Same pattern in the CDR database: HandlerId is lowered only on TaskHandler rows with
        /// HandlerType 2, and other rows are left as they are.
        /// </summary>
        private void CorrectInTaskHandler(ListViewItem viewItem)
        {
            try
            {
                using (PersistenceManager manager = new PersistenceManager())
                {
                    using (IPersistenceManager pm = manager.CdrPersistenceManager())
                    {
                        using (pm.Session.BeginTransaction())
                        {
                            WriteLog("INFO", "SaveOrUpdating TaskHandler");
                            var affectedRows = pm.Session.CreateSQLQuery("Update TaskHandler set HandlerId = LOWER(HandlerId) where HandlerType = 2").ExecuteUpdate();
                            pm.Session.Transaction.Commit();
                            viewItem.SubItems.Add(affectedRows.ToString());
                            WriteLog("INFO", "SaveOrUpdated TaskHandler");
                        }
                    }
                }
                viewItem.SubItems.Add("Success", Color.Green, Color.White, null);
            }
            catch (Exception ex)
            {
                WriteLog("ERROR", ex.Message);
                viewItem.SubItems.Add("Failed", Color.Red, Color.White, null);
            }
        }
        /// <summary>
        /// Same as CorrectInTaskHandler, but for TicketHandler rows with HandlerType 2.
        /// </summary>
        private void CorrectInTicketHandler(ListViewItem viewItem)
        {
            try
            {
                using (PersistenceManager manager = new PersistenceManager())
                {
                    using (IPersistenceManager pm = manager.CdrPersistenceManager())
                    {
                        using (pm.Session.BeginTransaction())
                        {
                            WriteLog("INFO", "SaveOrUpdateing TicketHandler");
                            var affectedRows = pm.Session.CreateSQLQuery("Update TicketHandler set HandlerId = LOWER(HandlerId) where HandlerType = 2").ExecuteUpdate();
                            pm.Session.Transaction.Commit();
                            viewItem.SubItems.Add(affectedRows.ToString());
                            WriteLog("INFO", "SaveOrUpdated TicketHandler");
                        }
                    }
                }
                viewItem.SubItems.Add("Success", Color.Green, Color.White, null);
            }
            catch (Exception ex)
            {
                WriteLog("ERROR", ex.Message);
                viewItem.SubItems.Add("Failed", Color.Red, Color.White, null);
            }
        }
        /// <summary>
        /// Lowers HandlerId in the NotificationMessage table of the CDR database, only on rows with
        /// HandlerType 1.
        /// </summary>
        private void CorrectInNotificationMessageEntity(ListViewItem viewItem)
        {
            try
            {
                using (PersistenceManager manager = new PersistenceManager())
                {
                    using (IPersistenceManager pm = manager.CdrPersistenceManager())
                    {
                        using (pm.Session.BeginTransaction())
                        {
                            WriteLog("INFO", "SaveOrUpdateing NotificationMessage");
                            var affectedRows = pm.Session.CreateSQLQuery("Update NotificationMessage set HandlerId = LOWER(HandlerId) where HandlerType = 1").ExecuteUpdate();
                            pm.Session.Transaction.Commit();
                            viewItem.SubItems.Add(affectedRows.ToString());
                            WriteLog("INFO", "SaveOrUpdated NotificationMessage");
                        }
                    }
                }
                viewItem.SubItems.Add("Success", Color.Green, Color.White, null);
            }
            catch (Exception ex)
            {
                WriteLog("ERROR", ex.Message);
                viewItem.SubItems.Add("Failed", Color.Red, Color.White, null);
            }
        }
        /// <summary>
        /// Lowers HandlerId in NotificationMessageHandler in the CDR database, only on rows with
        /// HandlerType 1.
        /// </summary>
        private void CorrectInNotificationMessageHandlerEntity(ListViewItem viewItem)
        {
            try
            {
                using (PersistenceManager manager = new PersistenceManager())
                {
                    using (IPersistenceManager pm = manager.CdrPersistenceManager())
                    {
                        using (pm.Session.BeginTransaction())
                        {
                            WriteLog("INFO", "SaveOrUpdateing NotificationMessageHandler");
                            var affectedRows = pm.Session.CreateSQLQuery("Update NotificationMessageHandler set HandlerId = LOWER(HandlerId) where HandlerType = 1").ExecuteUpdate();
                            pm.Session.Transaction.Commit();
                            viewItem.SubItems.Add(affectedRows.ToString());
                            WriteLog("INFO", "SaveOrUpdated NotificationMessageHandler");
                        }
                    }
                }
                viewItem.SubItems.Add("Success", Color.Green, Color.White, null);
            }
            catch (Exception ex)
            {
                WriteLog("ERROR", ex.Message);
                viewItem.SubItems.Add("Failed", Color.Red, Color.White, null);
            }
        }
        /// <summary>
        /// Report-database counterpart of CorrectInTaskHandler: HandlerId is lowered on
        /// Report_TaskHandler rows with HandlerType 2.
        /// </summary>
        private void CorrectInReportTaskHandler(ListViewItem viewItem)
        {
            try
            {
                using (PersistenceManager manager = new PersistenceManager())
                {
                    using (IPersistenceManager pm = manager.ReportPersistenceManager())
                    {
                        using (pm.Session.BeginTransaction())
                        {
                            WriteLog("INFO", "SaveOrUpdateing Report_TaskHandler");
                            var affectedRows = pm.Session.CreateSQLQuery("Update Report_TaskHandler set HandlerId = LOWER(HandlerId) where HandlerType = 2").ExecuteUpdate();
                            pm.Session.Transaction.Commit();
                            viewItem.SubItems.Add(affectedRows.ToString());
                            WriteLog("INFO", "SaveOrUpdated Report_TaskHandler");
                        }
                    }
                }
                viewItem.SubItems.Add("Success", Color.Green, Color.White, null);
            }
            catch (Exception ex)
            {
                WriteLog("ERROR", ex.Message);
                viewItem.SubItems.Add("Failed", Color.Red, Color.White, null);
            }
        }
        #endregion

    }
}
