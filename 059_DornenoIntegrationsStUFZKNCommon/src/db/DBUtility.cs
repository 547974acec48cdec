/*
 * Reads and writes the integration database's lock, status, checkout, event and case-detail tables
 * through an injected IDBContext. Each statement is built as a string, with single quotes doubled
 * by EscapeSqlValue. Statements filter or stamp rows by InstanceId, which comes from the setter or
 * else from the configuration metadata. Several methods look for a row before inserting or
 * updating, which gives insert-once or upsert behaviour. Failure handling differs by method: some
 * replace exceptions with StUFZKNBusinessException codes, some rethrow, and some log and return
 * false or an empty value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Dorneno.Integrations.Base.Dtos;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.DataLayer;
using Dorneno.Integrations.DataLayer.SQLite;
using Dorneno.Integrations.StUFZKN.Common.BusinessExceptions;
using log4net;

namespace Dorneno.Integrations.StUFZKN.Common.db
{
    public class DBUtility : IDBUtility
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DBUtility));
        /// <summary>
        /// The context is required. The constructor rejects null, so every method uses it without a
        /// check.
        /// </summary>
        private readonly IDBContext dbContext;
        private SQLiteDbCommand sqLiteDbCommand { get; set; }
        private string instanceId;
        /// <summary>
        /// An explicitly set value wins. While the field is null, each read goes back to the
        /// configuration metadata, so setting null restores the configured id.
        /// </summary>
        public string InstanceId { get { return instanceId ?? BootStraper.configurationSettingManager.Metadata.InstanceId; } set { instanceId = value; } }

        public DBUtility(IDBContext context)
        {
            dbContext = context;
            // The field is assigned before the check, but a null context still aborts construction
            // with ArgumentException.
            if (dbContext == null)
            {
                throw new ArgumentException("DBContext is not initialized.");
            }
        }

        /// <summary>
        /// Doubles single quotes so a value stays inside its SQL literal, e.g. O'Brien becomes
        /// O''Brien. Null stays null, and string.Format renders it as nothing, giving ''.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value?.Replace("'", "''");
        }

        public bool SetDocumentLock(string documentId)
        {
            var result = false;

            try
            {
                // IsLocked is stored as the text 'true', and GetDocumentLock later reads it back
                // as text.
                var queryString = string.Format("insert into DocumentLockStatus (DocumentId,IsLocked,InstanceId) values('{0}','{1}','{2}');", EscapeSqlValue(documentId), "true", EscapeSqlValue(InstanceId));
                var row = dbContext.ExecuteNonQuery(queryString);

                if (row > 0) { result = true; }
            }
            catch
            {
                // Any exception from the insert surfaces as StUFZKNBusinessException with code
                // SQL100000.
                throw new StUFZKNBusinessException("SQL100000");
            }

            return result;
        }

        public bool GetDocumentLock(string documentId)
        {
            var dataTable = new DataTable();
            bool result = false;
            try
            {
                var sql = string.Format("select * from DocumentLockStatus where DocumentId='{0}' and InstanceId='{1}'", EscapeSqlValue(documentId), EscapeSqlValue(InstanceId));
                object row = null;
                dataTable = dbContext.ExecuteSelectQuery(sql);
                // Only the first matching row is read. The result is whether its IsLocked text
                // parses as a boolean, and no row gives false.
                if (dataTable.Rows.Count > 0)
                { row = dataTable.Rows[0]["IsLocked"]; }
                if (row != null)
                {
                    result = bool.TryParse(row.ToString(), out bool res);
                }
            }
            catch
            {
                // Any exception from the query or the row access becomes SQL100001.
                throw new StUFZKNBusinessException("SQL100001");
            }

            return result;
        }

        public bool RemoveDocumentLock(string documentId)
        {
            var result = false;

            try
            {
                // Deletes every lock row for the document in this instance. True means at least
                // one row was removed, so removing an absent lock returns false without error.
                var queryString = string.Format("delete from DocumentLockStatus where DocumentId='{0}' and InstanceId='{1}'", EscapeSqlValue(documentId), EscapeSqlValue(InstanceId));
                var row = dbContext.ExecuteNonQuery(queryString);

                if (row > 0) { result = true; }
            }
            catch
            {
                throw new StUFZKNBusinessException("SQL100002");
            }

            return result;
        }

        public bool SetDocumentProcessStatus(string documentId, string systemId)
        {
            var result = false;

            try
            {
                Logger.Debug("SetDocumentProcessStatus: Start. DocumentId='" + documentId + "' SystemId='" + systemId + "'");
                // A blank document id or system id skips all database work and returns false.
                if (!string.IsNullOrWhiteSpace(documentId) && !string.IsNullOrWhiteSpace(systemId))
                {
                    // The existence check makes the insert happen once per document, system and
                    // instance, so a repeat call returns false. An SQL100004 thrown by this check
                    // is caught below and replaced by SQL100003.
                    var status = GetDocumentProcessStatus(documentId, systemId);
                    Logger.DebugFormat("Is status set previously = '{0}'", status);
                    if (!status)
                    {
                        var queryString = string.Format("insert into DocumentStatus (DocumentId,SystemId,InstanceId) values('{0}','{1}','{2}');", EscapeSqlValue(documentId), EscapeSqlValue(systemId), EscapeSqlValue(InstanceId));
                        var row = dbContext.ExecuteNonQuery(queryString);

                        if (row > 0)
                        {
                            Logger.Info("Document ['" + documentId + "'] is marked as sent for Vendor ['" + systemId + "'].");
                            result = true;
                        }
                    }
                }
                Logger.Debug("SetDocumentProcessStatus: End");
            }
            catch
            {
                throw new StUFZKNBusinessException("SQL100003");
            }

            return result;
        }

        public bool GetDocumentProcessStatus(string documentId, string systemId)
        {
            var result = false;

            try
            {
                Logger.Debug("GetDocumentProcessStatus: Start. DocumentId = '" + documentId + "' SystemId = '" + systemId + "'");
                // This method checks no arguments itself, so a null id becomes '' in the WHERE
                // clause.
                var queryString = string.Format("Select * from DocumentStatus where DocumentId='{0}' and SystemId='{1}' and InstanceId='{2}'", EscapeSqlValue(documentId), EscapeSqlValue(systemId), EscapeSqlValue(InstanceId));
                var response = dbContext.ExecuteSelectQuery(queryString);
                if (response != null && response.Rows.Count > 0)
                {
                    result = true;
                    Logger.Debug("Status for Document is set.");
                }
                Logger.Debug("GetDocumentProcessStatus: End");
            }
            catch
            {
                throw new StUFZKNBusinessException("SQL100004");
            }
            return result;
        }

        public bool SetCaseProcessStatus(CaseDto caseObj, string systemId)
        {
            // A null case object passes a null id, which the string overload logs and answers with
            // false.
            return SetCaseProcessStatus(caseObj?.ExternalId, systemId);
        }

        public bool SetCaseProcessStatus(string caseId, string systemId)
        {
            Logger.Debug("SetCaseProcessStatus. CaseId = '" + caseId + "' SystemId = '" + systemId + "'");
            var result = false;

            // Validation returns false before any database call. This method has no catch, so
            // database exceptions reach the caller.
            if (string.IsNullOrWhiteSpace(caseId))
            {
                Logger.Error("Provided caseId is empty, can't update case processe status.");
                return result;
            }

            if (string.IsNullOrWhiteSpace(systemId))
            {
                Logger.Error("Provided systemId is empty, can't update case processe status.");
                return result;
            }

            // Only the CaseId column is checked here, while the CaseDto overload of
            // GetCaseProcessStatus also accepts a match on UniqueId.
            if (!GetCaseProcessStatus(caseId, systemId))
            {
                var queryString = string.Format("insert into CaseStatus (SystemId,CaseId,InstanceId) values('{0}','{1}','{2}');", EscapeSqlValue(systemId), EscapeSqlValue(caseId), EscapeSqlValue(InstanceId));
                var row = dbContext.ExecuteNonQuery(queryString);

                if (row > 0)
                {
                    result = true;
                    Logger.Info("Case ['" + caseId + "'] is marked as sent for Vendor ['" + systemId + "'].");
                }
            }
            return result;
        }

        public bool GetCaseProcessStatus(CaseDto caseObj, string systemId)
        {
            // Returns true when the case is recorded under either ExternalId or UniqueId. The
            // second query runs only when the first finds nothing.
            return GetCaseProcessStatus(caseObj.ExternalId, systemId)
                || GetCaseProcessStatus(caseObj.UniqueId, systemId);
        }

        public bool GetCaseProcessStatus(string caseId, string systemId)
        {
            var result = false;

            if (string.IsNullOrWhiteSpace(caseId))
            {
                Logger.Error("Provided caseId is empty, can't retrive case processe status.");
                return result;
            }

            if (string.IsNullOrWhiteSpace(systemId))
            {
                Logger.Error("Provided systemId is empty, can't retrive case processe status.");
                return result;
            }
            var queryString = string.Format("Select * from CaseStatus where caseId='{0}' and  SystemId='{1}' and InstanceId='{2}'", EscapeSqlValue(caseId), EscapeSqlValue(systemId), EscapeSqlValue(InstanceId));
            var response = dbContext.ExecuteSelectQuery(queryString);
            if (response != null && response.Rows.Count > 0)
            {
                result = true;
            }
            Logger.Debug($"Checked Case process status for Case='{caseId}' SystemId='{systemId}' InstanceId='{InstanceId}'. IsExist='{result}'");
            return result;
        }

        public bool AddDocumentCheckedOut(string externalId, string systemId, string checkedOutId)
        {
            var result = false;

            try
            {
                // All three ids must be non-blank, otherwise nothing is inserted and false is
                // returned. Database exceptions propagate to the caller.
                if (!string.IsNullOrWhiteSpace(externalId) && !string.IsNullOrWhiteSpace(systemId) && !string.IsNullOrWhiteSpace(checkedOutId))
                {
                    var queryString = string.Format("insert into CheckedOutDocument (CheckedOutId,ExternalId,SystemId,InstanceId) values('{0}','{1}','{2}','{3}')", EscapeSqlValue(checkedOutId), EscapeSqlValue(externalId), EscapeSqlValue(systemId), EscapeSqlValue(InstanceId));
                    var row = dbContext.ExecuteNonQuery(queryString);
                    if (row > 0) { result = true; }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }

        public bool IsDocumentCheckedOut(string externalId, string systemId, string checkedOutId)
        {
            Logger.Debug("IsDocumentCheckedOut: Start");
            Logger.DebugFormat("ExternalId='{0}' CheckedOutId='{1}' SystemId='{2}'", externalId, checkedOutId, systemId);
            var result = false;

            // At least one of externalId or checkedOutId must be given, so the WHERE clause always
            // has a condition. With both blank, the method returns false without a query.
            if (!string.IsNullOrWhiteSpace(externalId) || !string.IsNullOrWhiteSpace(checkedOutId))
            {
                var queryString = "Select * from CheckedOutDocument where ";

                var constraints = new List<string>();

                if (!string.IsNullOrWhiteSpace(externalId)) { constraints.Add(string.Format("ExternalId='{0}'", EscapeSqlValue(externalId))); }

                if (!string.IsNullOrWhiteSpace(checkedOutId)) { constraints.Add(string.Format("CheckedOutId='{0}'", EscapeSqlValue(checkedOutId))); }

                if (!string.IsNullOrWhiteSpace(systemId)) { constraints.Add(string.Format("SystemId='{0}'", EscapeSqlValue(systemId))); }

                // An empty InstanceId leaves out the instance filter, so rows of every instance
                // can match.
                if (!string.IsNullOrEmpty(InstanceId)) { constraints.Add(string.Format("InstanceId='{0}'", EscapeSqlValue(InstanceId))); }

                queryString += string.Join(" and ", constraints);

                var response = dbContext.ExecuteSelectQuery(queryString);
                if (response != null && response.Rows.Count > 0)
                {
                    Logger.Debug("Checkout document found.");
                    result = true;
                }
            }

            Logger.Debug("IsDocumentCheckedOut: End");
            return result;
        }

        public bool RemoveDocumentCheckedOutByExternalID(string externalId)
        {
            var result = false;

            if (!string.IsNullOrWhiteSpace(externalId))
            {
                // Removes every checkout of the document in this instance, whatever its system or
                // checkout id.
                var queryString = string.Format("Delete  from CheckedOutDocument where ExternalId= '{0}' and InstanceId = '{1}'", EscapeSqlValue(externalId), EscapeSqlValue(InstanceId));
                var response = dbContext.ExecuteNonQuery(queryString);
                if (response > 0)
                {
                    result = true;
                }
            }

            return result;
        }

        public bool RemoveDocumentCheckedOut(string externalId, string systemId, string checkedOutId)
        {
            var result = false;

            // All three ids must match for a row to be deleted. Any blank id returns false with no
            // query.
            if (!string.IsNullOrWhiteSpace(externalId) && !string.IsNullOrWhiteSpace(systemId) && !string.IsNullOrWhiteSpace(checkedOutId))
            {
                var queryString = string.Format("Delete  from CheckedOutDocument where ExternalId= '{0}' and  SystemId = '{1}' and  CheckedOutId = '{2}' and InstanceId = '{3}'", EscapeSqlValue(externalId), EscapeSqlValue(systemId), EscapeSqlValue(checkedOutId), EscapeSqlValue(InstanceId));
                var response = dbContext.ExecuteNonQuery(queryString);
                if (response > 0)
                {
                    result = true;
                }
            }

            return result;
        }

        public bool SetEventDetails(string externalId, string eventType, string itemType, string message)
        {
            var result = false;
            try
            {
                if (!string.IsNullOrWhiteSpace(externalId) && !string.IsNullOrWhiteSpace(eventType) && !string.IsNullOrWhiteSpace(itemType) && !string.IsNullOrWhiteSpace(message))
                {
                    // The message is escaped once here, which is why it goes into both statements
                    // below without EscapeSqlValue. Escaping it again would store doubled quotes.
                    message = message.Replace("'", "''");
                    int response;
                    var queryString = "";
                    // Existence and the update both match on identifier, item type, event type
                    // and instance, so only that one event row is overwritten.
                    if (GetEventDetails(externalId, itemType, eventType) != null)
                    {
                        Logger.DebugFormat("Updating Event entry for identifier {0}, eventtype {1}", externalId, eventType);
                        // The SET clause repeats the matched EventType and ItemType, so in effect
                        // only Message changes.
                        queryString = string.Format("update Event set EventType='{0}',ItemType='{1}',Message='{2}' where Identifier= '{3}' and ItemType='{1}' and EventType='{0}' and InstanceId ='{4}'", EscapeSqlValue(eventType), EscapeSqlValue(itemType), message, EscapeSqlValue(externalId), EscapeSqlValue(InstanceId));
                        response = dbContext.ExecuteNonQuery(queryString);
                    }
                    else
                    {
                        Logger.DebugFormat("Inserting Event entry for identifier {0}, eventtype {1}", externalId, eventType);
                        queryString = string.Format("insert into Event (Identifier,EventType,ItemType,Message,InstanceId) values('{0}','{1}','{2}','{3}','{4}');", EscapeSqlValue(externalId), EscapeSqlValue(eventType), EscapeSqlValue(itemType), message, EscapeSqlValue(InstanceId));
                        response = dbContext.ExecuteNonQuery(queryString);
                    }
                    if (response > 0)
                    {
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {

                // Failures, including the nested GetEventDetails lookup, are logged and swallowed,
                // and the method returns false.
                Logger.Error(ex, ex);
            }
            return result;
        }

        public Event GetEventDetails(string externalId, string itemType, string eventType = "")
        {
            var dataTable = new DataTable();
            Event evt = null;
            try
            {
                // The EventType condition is added only for a non-empty eventType. With "", the
                // format string has three placeholders and the fourth argument is ignored, so any
                // event type matches and the first row is returned.
                var queryString = string.Format("Select * from Event where Identifier='{0}' and ItemType='{1}' and InstanceId = '{2}'" + (!string.IsNullOrEmpty(eventType) ? " and EventType='{3}'" : ""), EscapeSqlValue(externalId), EscapeSqlValue(itemType), EscapeSqlValue(InstanceId), EscapeSqlValue(eventType));
                dataTable = dbContext.ExecuteSelectQuery(queryString);
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    evt = new Event();
                    evt.Identifier = dataTable.Rows[0]["Identifier"].ToString();
                    evt.EventType = dataTable.Rows[0]["EventType"].ToString();
                    evt.ItemType = dataTable.Rows[0]["ItemType"].ToString();
                    evt.Message = dataTable.Rows[0]["Message"].ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Null means no row matched.
            return evt;
        }


        public List<Event> GetPendingEventDetails()
        {
            var dataTable = new DataTable();
            // Returns null, not an empty list, when the instance has no events, so callers must
            // check for null.
            List<Event> lstEvents = null;
            try
            {
                // Every event of this instance is returned, whatever its type or identifier.
                var queryString = string.Format("Select * from Event where InstanceId='{0}'", EscapeSqlValue(InstanceId));
                dataTable = dbContext.ExecuteSelectQuery(queryString);
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    lstEvents = new List<Event>();
                    foreach (DataRow row in dataTable.Rows)
                    {
                        var evt = new Event();
                        evt.Identifier = row["Identifier"].ToString();
                        evt.EventType = row["EventType"].ToString();
                        evt.ItemType = row["ItemType"].ToString();
                        evt.Message = row["Message"].ToString();
                        lstEvents.Add(evt);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return lstEvents;
        }

        public bool DeleteEventDetails(string externalId, string itemType, string eventType = "")
        {
            var result = false;
            var response = 0;
            try
            {
                if (!string.IsNullOrWhiteSpace(externalId))
                {
                    var queryString = "";
                    // The delete runs only after a matching row is found. With an empty eventType,
                    // every event of that identifier and item type is deleted.
                    if (GetEventDetails(externalId, itemType, eventType) != null)
                    {
                        Logger.DebugFormat("Deleting event entry for {0} identifier {1} eventtype {2}", itemType, externalId, eventType);
                        queryString = string.Format("delete from Event where Identifier='{0}' and ItemType='{1}' and InstanceId='{2}'" + (!string.IsNullOrEmpty(eventType) ? " and EventType='{3}'" : ""), EscapeSqlValue(externalId), EscapeSqlValue(itemType), EscapeSqlValue(InstanceId), EscapeSqlValue(eventType));
                        response = dbContext.ExecuteNonQuery(queryString);
                    }
                    if (response > 0)
                    {
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, ex);
                // The exception is logged and rethrown, unlike SetEventDetails, which swallows it.
                throw ex;
            }
            return result;
        }

        public bool AddUpdateCaseDetails(string externalId, string status, string statusModifiedTimestamp)
        {
            Logger.DebugFormat("Updating case details.  Id:'{0}' Status:'{1}' StatusModifiedTimestamp:'{2}'", externalId, status, statusModifiedTimestamp);
            var dataTable = new DataTable();
            var response = 0;
            bool result = false;
            try
            {
                // All three values must be non-empty, otherwise nothing is written and false is
                // returned.
                if (!string.IsNullOrEmpty(externalId) && !string.IsNullOrEmpty(status) && !string.IsNullOrEmpty(statusModifiedTimestamp))
                {
                    bool isEntryAvailable = false;
                    // Performs a select-then-write upsert keyed on Id and InstanceId: an existing
                    // row gets the new status and timestamp, otherwise a row is inserted. The
                    // timestamp is stored as the given text.
                    var queryString = string.Format("Select * from CaseDetails where Id='{0}' and InstanceId='{1}'", EscapeSqlValue(externalId), EscapeSqlValue(InstanceId));
                    dataTable = dbContext.ExecuteSelectQuery(queryString);
                    if (dataTable != null && dataTable.Rows.Count > 0)
                    {
                        isEntryAvailable = true;
                    }
                    if (isEntryAvailable)
                    {
                        Logger.DebugFormat("CaseDetails exists so updating case details for caseId: '{0}'", externalId);
                        var updateQueryString = string.Format("update CaseDetails set Status='{0}',StatusModifiedTimestamp='{1}' where Id='{2}' and InstanceId='{3}'", EscapeSqlValue(status), EscapeSqlValue(statusModifiedTimestamp), EscapeSqlValue(externalId), EscapeSqlValue(InstanceId));
                        response = dbContext.ExecuteNonQuery(updateQueryString);
                    }
                    else
                    {
                        Logger.DebugFormat("CaseDetails does not exists so inserting case details for caseId: '{0}'", externalId);
                        var insertQueryString = string.Format("insert into CaseDetails (Id, Status, StatusModifiedTimestamp,InstanceId) values('{0}','{1}','{2}','{3}')", EscapeSqlValue(externalId), EscapeSqlValue(status), EscapeSqlValue(statusModifiedTimestamp), EscapeSqlValue(InstanceId));
                        response = dbContext.ExecuteNonQuery(insertQueryString);
                    }
                    if (response > 0)
                    {
                        result = true;
                    }
                }
                else
                {
                    Logger.Debug("One or more values are empty. can not insert/update CaseDetails.");
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and the result stays false.
                Logger.Error(ex, ex);
            }
            Logger.DebugFormat("Add case status result is '{0}'", result);
            return result;
        }

        public string GetCaseStatusTimestamp(string caseId)
        {
            Logger.DebugFormat("Get status last modified timestamp for CaseID '{0}'.", caseId);
            var dataTable = new DataTable();
            // An empty string covers no row, an empty caseId and a failed query alike.
            var status = string.Empty;

            try
            {
                if (!string.IsNullOrEmpty(caseId))
                {
                    var queryString = string.Format("Select * from CaseDetails where Id='{0}' and InstanceId='{1}'", EscapeSqlValue(caseId), EscapeSqlValue(InstanceId));
                    dataTable = dbContext.ExecuteSelectQuery(queryString);
                    if (dataTable != null && dataTable.Rows.Count > 0)
                    {
                        status = dataTable.Rows[0]["StatusModifiedTimestamp"].ToString();
                    }
                    Logger.DebugFormat("Status last modified timestamp : '{0}'", status);
                }
                else
                {
                    Logger.Debug("Case Id is empty.");
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, ex);
            }

            return status;
        }

        public bool SetLock(string caseId)
        {
            Logger.DebugFormat("Setting lock for Case ID '{0}'", caseId);
            var result = false;

            try
            {
                // Nothing checks for an existing lock first, and any insert exception propagates
                // to the caller.
                var queryString = string.Format("insert into LockStatus (CaseId,IsLocked,InstanceId) values('{0}','{1}','{2}')", EscapeSqlValue(caseId), "true", EscapeSqlValue(InstanceId));
                var row = dbContext.ExecuteNonQuery(queryString);

                if (row > 0) { result = true; }
                Logger.DebugFormat("Set lock result is '{0}'", result);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }

        public bool GetLock(string caseId)
        {
            Logger.DebugFormat("Getting lock for Case ID '{0}'", caseId);
            var dataTable = new DataTable();
            var result = false;

            try
            {
                var sql = string.Format("select * from LockStatus where CaseId='{0}' and InstanceId='{1}'", EscapeSqlValue(caseId), EscapeSqlValue(InstanceId));
                object isLocked = null;
                dataTable = dbContext.ExecuteSelectQuery(sql);
                // Follows the same rule as GetDocumentLock: true when the first row's lock text
                // parses as a boolean. DataTable column lookup falls back to a case-insensitive
                // match, so "isLocked" reads the IsLocked column.
                if (dataTable.Rows.Count > 0)
                { isLocked = dataTable.Rows[0]["isLocked"]; }
                if (isLocked != null)
                {
                    result = bool.TryParse(isLocked.ToString(), out bool isLockedValue);
                }
                Logger.DebugFormat("Get lock result is '{0}'", result);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }

        public bool RemoveLock(string caseId)
        {
            Logger.DebugFormat("Removing lock for Case ID '{0}'", caseId);
            var result = false;

            try
            {
                var queryString = string.Format("delete from LockStatus where CaseId='{0}' and InstanceId='{1}'", EscapeSqlValue(caseId), EscapeSqlValue(InstanceId));
                // Returns true when at least one lock row was deleted for the case in this
                // instance.
                var row = dbContext.ExecuteNonQuery(queryString);

                if (row > 0) { result = true; }
                Logger.DebugFormat("Remove lock result is '{0}'", result);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }

        public bool AddCaseStatus(string caseId, string statusDescription)
        {
            Logger.DebugFormat("Adding status description '{0}' for Case ID '{1}'", statusDescription, caseId);
            var dataTable = new DataTable();
            bool result = false;

            try
            {
                if (!string.IsNullOrEmpty(caseId) && !string.IsNullOrEmpty(statusDescription))
                {
                    string queryString = string.Empty;
                    // Each call appends a new row, so repeated descriptions build a history rather
                    // than replacing one.
                    queryString = string.Format("insert into CaseStatusTrack (CaseId,StatusDescription,InstanceId) values('{0}','{1}','{2}');", EscapeSqlValue(caseId), EscapeSqlValue(statusDescription), EscapeSqlValue(InstanceId));
                    var response = dbContext.ExecuteNonQuery(queryString);
                    if (response > 0)
                    {
                        result = true;
                    }
                    Logger.DebugFormat("Add case status result is '{0}'", result);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }
    }
}
