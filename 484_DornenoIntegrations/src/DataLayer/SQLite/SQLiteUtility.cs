/*
 * Reads configuration and keeps per-case bookkeeping in a SQLite database over one shared
 * SQLiteDbConnection. Every query goes through the static SQLiteDbCommand helpers, with caller
 * values bound as parameters built by Parameter. Writes report success as at least one row
 * affected, and lookups report whether any matching row exists. Systems come from SystemConfig and
 * are mapped to Vendor objects by the private GetSystems(DataTable); document categories come from
 * DocumentCategories. Lock, status and processed-case state live in LockStatus, CaseStatus,
 * CaseStatusTrack and ProcessedCases.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using Dorneno.Integrations.Base.Dtos;
using log4net;

namespace Dorneno.Integrations.DataLayer.SQLite
{
    public class SQLiteUtility : ISQLiteUtility
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(SQLiteUtility));
        private const string BACKOFFICE = "BackOffice";
        private const string WEB = "Web";

        /// <summary>
        /// May be shared with other holders of the same SQLiteDbConnection; this class never
        /// disposes it.
        /// </summary>
        private readonly SQLiteDbConnection connection;

        public SQLiteUtility(SQLiteDbConnection connection)
        {
            this.connection = connection;
            // A null argument fails here with NullReferenceException, not with the
            // ArgumentException below.
            if (connection.Connection == null)
            {
                throw new ArgumentException("SQLiteConnection is not initialized.");
            }
        }

        /// <summary>
        /// Sets lock for a case.
        /// </summary>
        /// <param name="caseId"></param>
        /// <returns></returns>
        public bool SetLock(string caseId)
        {
            logger.DebugFormat("Setting lock for Case ID '{0}'", caseId);

            bool isLockSet = false;
            try
            {
                // Stores the text 'true' in IsLocked, which GetLock reads back.
                string sqlSetEvasionCaseLock = @"insert into LockStatus (CaseId,IsLocked) values(@caseId,'true');";
                // True when the insert adds a row. Any SQLite error propagates through the catch
                // instead of turning into false.
                if (SQLiteDbCommand.ExecuteNonQuery(sqlSetEvasionCaseLock, connection.Connection, Parameter("@caseId", caseId)) > 0)
                {
                    isLockSet = true;
                }

                logger.DebugFormat("Set lock result is '{0}'", isLockSet);
            }
            catch (Exception excep)
            {
                throw excep;
            }

            return isLockSet;
        }

        /// <summary>
        /// Gets case lock.
        /// </summary>
        /// <param name="caseId"></param>
        /// <returns></returns>
        public bool GetLock(string caseId)
        {
            logger.DebugFormat("Getting lock for Case ID '{0}'", caseId);

            DataTable table = new DataTable();
            bool isLocked = false;
            try
            {
                string sqlGetIsLockSet = "select * from LockStatus where CaseId = @caseId";
                object valueIsLockSet = null;
                table = SQLiteDbCommand.ExecuteSelectQuery(sqlGetIsLockSet, connection.Connection, Parameter("@caseId", caseId));
                // Only the first returned row is read, so several lock rows for one case behave
                // like one.
                if (table.Rows.Count > 0)
                {
                    // DataRow lookup by name falls back to ignoring case when no column matches
                    // exactly, so 'isLocked' finds the IsLocked column.
                    valueIsLockSet = table.Rows[0]["isLocked"];
                }

                if (valueIsLockSet != null)
                {
                    bool idOut;
                    // The result is TryParse's success flag, not the parsed value. The 'true'
                    // written by SetLock gives true; a DBNull cell becomes empty text and gives
                    // false; no row at all leaves false.
                    isLocked = bool.TryParse(valueIsLockSet.ToString(), out idOut);
                }

                logger.DebugFormat("Get lock result is '{0}'", isLocked);
            }
            catch (Exception excep)
            {
                throw excep;
            }

            return isLocked;
        }

        /// <summary>
        /// Removes case lock.
        /// </summary>
        /// <param name="caseId"></param>
        /// <returns></returns>
        public bool RemoveLock(string caseId)
        {
            logger.DebugFormat("Removing lock for Case ID '{0}'", caseId);

            bool isLockRemoved = false;
            try
            {
                string sqlRemoveEvasionCaseLock = "delete from LockStatus where CaseId = @caseId";
                // Deletes every lock row for the case. Returns false when none existed, so a
                // second RemoveLock for the same case returns false.
                if (SQLiteDbCommand.ExecuteNonQuery(sqlRemoveEvasionCaseLock, connection.Connection, Parameter("@caseId", caseId)) > 0)
                {
                    isLockRemoved = true;
                }

                logger.DebugFormat("Remove lock result is '{0}'", isLockRemoved);
            }
            catch (Exception excep)
            {
                throw excep;
            }

            return isLockRemoved;
        }

        /// <summary>
        /// Sets Case process status
        /// </summary>
        /// <param name="caseId"></param>
        /// <returns></returns>
        public bool SetCaseProcessStatus(string caseId, string status)
        {
            logger.DebugFormat("Setting case process status '{0}' for Case ID '{1}'", status, caseId);

            DataTable table = new DataTable();
            bool statusCaseProcessedSet = false;
            try
            {
                // A null or empty caseId or status returns false without touching the database.
                if (!string.IsNullOrEmpty(caseId) && !string.IsNullOrEmpty(status))
                {
                    // Only the exact, case-sensitive status 'NEW' is written. Any other value,
                    // including 'new', returns false and stores nothing.
                    if (status == "NEW")
                    {
                        // Looks for an existing NEW row first, so calling again for the same case
                        // returns false instead of adding a second row.
                        if (!GetCaseProcessStatus(caseId, status))
                        {
                            string sqlSetCaseProessStatus = @"insert into CaseStatus (CaseId,Status) values(@caseId,@status);";
                            // Binds caseId and status as text. The row count comes from
                            // SQLiteDbCommand.ExecuteNonQuery, which commits before returning.
                            if (SQLiteDbCommand.ExecuteNonQuery(sqlSetCaseProessStatus, connection.Connection, Parameter("@caseId", caseId), Parameter("@status", status)) > 0)
                            {
                                statusCaseProcessedSet = true;
                            }

                            logger.DebugFormat("SetCaseProcessStatus result is '{0}'", statusCaseProcessedSet);
                        }
                    }
                }
            }
            catch (Exception excep)
            {
                throw excep;
            }

            return statusCaseProcessedSet;
        }

        /// <summary>
        /// Adds case status
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="statusDescription"></param>
        /// <returns></returns>
        public bool AddCaseStatus(string caseId, string statusDescription)
        {
            logger.DebugFormat("Adding status description '{0}' for Case ID '{1}'", statusDescription, caseId);

            DataTable table = new DataTable();
            bool statusCaseStatusSet = false;
            try
            {
                // Null or empty input returns false. There is no existence check here:
                // IsStatusAdded does that lookup separately, and each call that reaches the insert
                // adds a row.
                if (!string.IsNullOrEmpty(caseId) && !string.IsNullOrEmpty(statusDescription))
                {
                    string sqlSetCaseStatus = @"insert into CaseStatusTrack (CaseId,StatusDescription) values(@caseId,@statusDescription);";
                    if (SQLiteDbCommand.ExecuteNonQuery(sqlSetCaseStatus, connection.Connection, Parameter("@caseId", caseId), Parameter("@statusDescription", statusDescription)) > 0)
                    {
                        statusCaseStatusSet = true;
                    }

                    logger.DebugFormat("Add case status result is '{0}'", statusCaseStatusSet);
                }
            }
            catch (Exception excep)
            {
                throw excep;
            }

            return statusCaseStatusSet;
        }

        /// <summary>
        /// Gets case process status
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public bool GetCaseProcessStatus(string caseId, string status)
        {
            logger.DebugFormat("Getting case process status{0} for Case ID '{1}'", status, caseId);

            DataTable table = new DataTable();
            bool isCaseProcessed = false;
            try
            {
                // True when any CaseStatus row has both this case id and this exact status text.
                // SetCaseProcessStatus uses this as its duplicate check. A null status is bound as
                // empty text, so it matches only rows holding '' and never NULL ones.
                table = SQLiteDbCommand.ExecuteSelectQuery("Select * from CaseStatus where caseId= @caseId and Status = @status", connection.Connection, Parameter("@caseId", caseId), Parameter("@status", status));
                if (table != null && table.Rows.Count > 0)
                {
                    isCaseProcessed = true;
                }

                logger.DebugFormat("Get case process status is '{0}'", isCaseProcessed);
            }
            catch (Exception excep)
            {
                throw excep;
            }
            return isCaseProcessed;
        }

        /// <summary>
        /// checks if status is already added for case
        /// </summary>
        /// <param name="caseId"></param>
        /// <param name="statusDescription"></param>
        /// <returns></returns>
        public bool IsStatusAdded(string caseId, string statusDescription)
        {
            logger.DebugFormat("Checking status description '{0}' for Case ID '{1}'", statusDescription, caseId);

            DataTable table = new DataTable();
            bool isStatusAdded = false;
            try
            {
                // Same existence test as GetCaseProcessStatus, run against CaseStatusTrack and its
                // StatusDescription column.
                table = SQLiteDbCommand.ExecuteSelectQuery("Select * from CaseStatusTrack where caseId= @caseId and StatusDescription = @statusDescription", connection.Connection, Parameter("@caseId", caseId), Parameter("@statusDescription", statusDescription));
                if (table != null && table.Rows.Count > 0)
                {
                    isStatusAdded = true;
                }
            }
            catch (Exception excep)
            {
                throw excep;
            }

            return isStatusAdded;
        }

        /// <summary>
        /// Method returns list of systems from SystemConfig ("Send" table for MsEdit) that are defined in the config DB.
        /// </summary>
        /// <returns>List of systems (Sender)</returns>
        public List<Vendor> GetSystems()
        {
            // No filter: every SystemConfig row becomes a Vendor, in the order SQLite returns
            // them.
            var systemTable = SQLiteDbCommand.ExecuteSelectQuery(string.Format("select * from SystemConfig"), this.connection.Connection);
            return GetSystems(systemTable);
        }

        /// <summary>
        /// Method returns list of systems from SystemConfig ("Send" table for MsEdit) 
        /// matched for application defined in the config DB
        /// </summary>
        /// <param name="caseCode"></param>
        /// <param name="senderApplication"></param>
        /// <returns></returns>
        [Obsolete("'caseCode' parameter is no more used. Use GetSystems method.")]
        public List<Vendor> GetSystemInformation(string caseCode, string senderApplication)
        {
            var sendInfo = new List<Vendor>();
            // Filters only on the Application column, matched against senderApplication.
            var systemTable = SQLiteDbCommand.ExecuteSelectQuery("select * from SystemConfig where Application=@application", this.connection.Connection, Parameter("@application", senderApplication));
            return GetSystems(systemTable);
        }

        /// <summary>
        /// returns list of systems based on organisation for Inbox systems
        /// this is used in new flow - No more need to use case code mapping to system
        /// </summary>
        /// <param name="organisationType"></param>
        /// <returns></returns>
        public List<Vendor> GetSystemInformation(string organisationType)
        {
            var sendInfo = new List<Vendor>();
            // Compares the raw OrganizationType text stored in the table, before
            // GetSystems(DataTable) folds it into Web or BackOffice.
            var systemTable = SQLiteDbCommand.ExecuteSelectQuery("select * from SystemConfig where OrganizationType=@organizationType", this.connection.Connection, Parameter("@organizationType", organisationType));
            return GetSystems(systemTable);
        }

        public bool IsSendRegistered(string senderApplication)
        {
            // True when SystemConfig holds at least one row, since GetSystems() applies no filter
            // and never returns null.
            var systems = GetSystems();

            return systems != null && systems.Count > 0;
        }

        public bool IsSendRegistered(string caseCode, string senderApplication)
        {
            // Same test as the one-argument overload: any SystemConfig row makes this true.
            var systems = GetSystems();

            return systems != null && systems.Count > 0;
        }
        /// <summary>
        /// Method returns Document Collection Id based on the category name.
        /// If the category not found then it returns the default document collection, if custom category is defined in DB; else returns empty string.
        /// </summary>
        /// <param name="category">Name of the category</param>
        /// <returns>Document Collection Id</returns>
        public string FindDocumentCollectionIdByCategory(string category)
        {
            logger.DebugFormat("Finding document collections bt category '{0}'", category);

            string identifier = string.Empty;

            DataTable systemDataTable = new DataTable();
            string sqlSystemInfo = string.Format("select * from DocumentCategories");
            try
            {
                // Scans rows in the order returned. A DEFAULT row sets the fallback and scanning
                // continues; a trimmed, case-insensitive match sets the result and stops. Example:
                // rows DEFAULT→A then Tax→B with category ' tax ' set A, then B, and return B;
                // category 'Other' returns A. With several DEFAULT rows and no match, the last one
                // seen wins.
                foreach (DataRow row in SQLiteDbCommand.ExecuteSelectQuery(sqlSystemInfo, connection.Connection).Rows)
                {
                    if (row["Category"].ToString().Trim().ToUpperInvariant() == "DEFAULT")
                    {
                        identifier = row["DocumentBookIdentifier"].ToString();
                    }
                    // category.Trim() runs for every row, so a null category throws
                    // NullReferenceException as soon as the table has a row. With an empty table
                    // the method returns empty text.
                    if (row["Category"].ToString().Trim().ToUpperInvariant() == category.Trim().ToUpperInvariant())
                    {
                        identifier = row["DocumentBookIdentifier"].ToString();
                        break;
                    }
                }
            }
            catch (Exception excep)
            {
                throw excep;
            }

            return identifier;
        }

        public Dictionary<string, string> GetDocumentCategories()
        {
            // Keys ignore case under the invariant culture, so 'Tax' and 'TAX' are one entry.
            var categoryDocumentCollectionIds = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
            var dtDocumentCategories = SQLiteDbCommand.ExecuteSelectQuery(
                string.Format("select * from DocumentCategories"), this.connection.Connection);

            foreach (DataRow documentCategory in dtDocumentCategories.Rows)
            {
                // DBNull cells become empty text, so a row without a Category is stored under the
                // key ''.
                var category = documentCategory["Category"].ToString().Trim();
                var identifier = documentCategory["DocumentBookIdentifier"].ToString().Trim();
                // Duplicates after trimming and case folding keep the first key spelling but take
                // the last row's identifier. Example: 'Tax'→A then 'TAX '→B yields 'Tax'→B.
                if (categoryDocumentCollectionIds.ContainsKey(category))
                {
                    categoryDocumentCollectionIds[category] = identifier;
                }
                else
                {
                    categoryDocumentCollectionIds.Add(category, identifier);
                }
            }

            return categoryDocumentCollectionIds;
        }

        public bool IsCaseProcessed(string caseId)
        {
            // Existence test on ProcessedCases.OLONumber, the column SetCaseProcessed writes the
            // case id to.
            var table = SQLiteDbCommand.ExecuteSelectQuery("select * from ProcessedCases where OLONumber=@caseId", this.connection.Connection, Parameter("@caseId", caseId));
            return table != null && table.Rows.Count > 0;
        }

        public bool SetCaseProcessed(string caseId)
        {
            bool caseProcessed = false;
            try
            {
                // "HH" is the 24-hour clock and "mm" always gives two digits for minutes, so the
                // values sort by time.
                string timestmp = DateTime.Now.ToString("yyyyMMddHHmmss");
                // The timestamp is local time. Each call inserts a new row without looking for an
                // earlier one; a case marked twice has two rows, and IsCaseProcessed still only
                // reports true.
                var ans = SQLiteDbCommand.ExecuteNonQuery(@"insert into ProcessedCases (OLONumber,TimeStamp) values(@caseId,@timeStamp);", this.connection.Connection, Parameter("@caseId", caseId), Parameter("@timeStamp", timestmp));
                if (ans > 0)
                { 
                    caseProcessed = true; 
                }

                logger.DebugFormat("Set case processed is {0}", caseProcessed);
            }
            catch (Exception excep)
            {
                throw excep;
            }

            return caseProcessed;
        }
        
        /// <summary>
        /// gets list of systems from DataTable 
        /// </summary>
        /// <param name="systemTable"></param>
        /// <returns></returns>
        private List<Vendor> GetSystems(DataTable systemTable)
        {
            // Always a new list: empty when the table is null or has no rows.
            var systems = new List<Vendor>();
            if (systemTable != null && systemTable.Rows != null)
            {
                foreach (DataRow row in systemTable.Rows)
                {
                    // Each listed column must exist in SystemConfig, or the row indexer throws. An
                    // OrganizationType of "Web", in any case, maps to Web; every other value,
                    // including an empty one, maps to BackOffice.
                    var system = new Vendor()
                    {
                        Application = row["Application"].ToString(),
                        Organization = row["Organization"].ToString(),
                        OrganizationType = string.Compare(row["OrganizationType"].ToString(), SQLiteUtility.WEB, StringComparison.OrdinalIgnoreCase) == 0 ? OrganizationType.Web : OrganizationType.BackOffice,
                        StUFVersion = row["StUFVersion"].ToString(),
                        Async = ToBoolean(row["SendAsyncNotification"].ToString()),
                        CertificateLocation = row["CertificateLocation"].ToString(),
                        SubscriberEndPoint = row["SubscriberEndpoint"].ToString(),
                        CertificatePassword = row["CertificatePassword"].ToString(),
                        Id = row["SystemId"].ToString(),
                        User = row["User"].ToString(),
                        Exclude = row["Exclude"].ToString(),
                        Mtom = ToBoolean(row["Mtom"].ToString()),
                        UseMarkAsCaseId = ToBoolean(row["UseMarkAsCaseId"].ToString()),
                        SkipDocumentNotifications = ToBoolean(row["SkipDocumentNotifications"].ToString()),
                        SendDeleteNotifications = ToBoolean(row["SendDeleteNotifications"].ToString())
                    };
                    systems.Add(system);
                }
            }
            return systems;
        }

        /// <summary>
        /// converts string value to boolean
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private bool ToBoolean(string value)
        {
            // bool.TryParse accepts 'true' or 'false' in any letter case with surrounding
            // whitespace, and it sets boolValue to false on failure. So '1', 'yes', empty text and
            // DBNull (read as '') all give false.
            bool boolValue;
            bool.TryParse(value, out boolValue);
            return boolValue;
        }

        /// <summary>
        /// creates a text query parameter, a missing value is bound as empty text
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private static SQLiteParameter Parameter(string name, string value)
        {
            // Because SQL '=' never matches NULL, a null argument finds only rows holding '' in
            // lookups, and inserts store '' rather than NULL.
            return new SQLiteParameter(name, value ?? string.Empty);
        }
    }
}  
