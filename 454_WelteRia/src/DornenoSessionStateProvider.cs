using System;
using System.Web;
using System.Web.SessionState;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using System.IO;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace WelteRia
{
    /// <summary>
    /// Keeps session state in the SESSIONDATA table, one row per session id and application name,
    /// so every server sharing the database sees the same sessions. An exclusive read takes the row
    /// by setting LOCKED and hands out the row's LOCKID. Release, write and remove only touch the
    /// row while that LOCKID still matches.
    /// </summary>
    public class DornenoSessionStateProvider : SessionStateStoreProviderBase
    {
        private bool m_bInitialized; // record is initialized
        /// <summary>
        /// Static, so the table check runs once per application domain and is shared by every
        /// provider instance.
        /// </summary>
        private static bool m_bTableExistsChecked; // record table existance check is performed
        private App m_DornenoApp; // dorneno app object
        private System.Web.Configuration.SessionStateSection m_configSessionStateSection = null;
        private string m_applicationName;
        /// <summary>
        /// Holds the EXPIRES literal last written per session id, so timeout updates that would
        /// write the same value can be skipped.
        /// </summary>
        private System.Collections.MRUQueue m_mruExpiryTime;
        /// <summary>
        /// Text of the last write statement this instance issued; SetAndReleaseItemExclusive
        /// compares against it.
        /// </summary>
        private string m_sSetSql;

        public DornenoSessionStateProvider() : base()
        {
        }

        public override void Initialize(String name, NameValueCollection config)
        {
            // Initialize values from web.config.
            if (String.IsNullOrEmpty(name))
                name = "JOIN Database session state provider";

            // Stored as APPLICATIONNAME on every row, so applications sharing the table don't read
            // each other's sessions.
            m_applicationName = System.Web.Hosting.HostingEnvironment.ApplicationVirtualPath;

            System.Configuration.Configuration configuration =
              System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration(m_applicationName);

            m_configSessionStateSection = (System.Web.Configuration.SessionStateSection)
              configuration.GetSection("system.web/sessionState");
            // Reading DornenoApplication here connects to the database. A missing app object, a
            // connection error or a missing SESSIONDATA table therefore fails provider
            // initialization.
            m_mruExpiryTime = new System.Collections.MRUQueue(DornenoApplication, true, 20);
            // Initialize the abstract base class
            base.Initialize(name, config);
        }

        // BeginRequest(HttpContext)	- Called at the beginning of a request
        // CreateNewStoreData(HttpContext, Int32)	- Implemented by a provider to create a new SessionStateStoreData instance
        // CreateUninitializedItem(HttpContext, String, Int32)	- Adds a new uninitialized session-state item data to the session-state store.
        // Dispose()	- Implemented by a provider to release resources
        // EndRequest(HttpContext)	- Called at the end of a request
        // GetItem(HttpContext, String, Boolean, TimeSpan, Object, Boolean) (Obsolete.)	- Implemented by the custom provider to return read-only session-state item data from the session data store
        // GetItem(HttpContext, String, Boolean, TimeSpan, Object, SessionStateActions)	- Returns read-only session-state item data from the session data store
        // GetItemExclusive(HttpContext, String, Boolean, TimeSpan, Object, Boolean) (Obsolete.)	- Implemented by the custom provider to return read/write session-state data from the session data store
        // GetItemExclusive(HttpContext, String, Boolean, TimeSpan, Object, SessionStateActions)	- Returns read/write session-state item data from the session data store
        // InitializeRequest(HttpContext)	- Called by the SessionStateModule when late-binding is used as a session state module is loaded
        // ReleaseItemExclusive(HttpContext, String, Object)	- Implemented by a provider to release a lock in a data source
        // RemoveItem(HttpContext, String, Object, SessionStateStoreData)	- Implemented by a provider to delete session-state data
        // ResetItemTimeout(HttpContext, String)	- Implemented by a provider to update the expiration date and time of an item
        // SetAndReleaseItemExclusive(HttpContext, String, SessionStateStoreData, Object, Boolean)	- Implemented by a provider to write session values to a data source
        // SetItemExpireCallback(SessionStateItemExpireCallback)	- Implemented by a provider to have a delegate in the Session class call the Session_OnEnd event
        /// <summary>
        // Returns a new SessionStateStoreData object. This object is used as the data source for the data stored in session state.
        /// </summary>
        /// <param name="context">HttpContext</param>
        /// <param name="timeout">session timeout</param>
        /// <returns>Returns a new SessionStateStoreData object.</returns>
        public override SessionStateStoreData CreateNewStoreData(HttpContext context, int timeout)
        {
            LogVerbose("CreateNewStoreData");

            return new SessionStateStoreData(
              new SessionStateItemCollection(),
              SessionStateUtility.GetSessionStaticObjects(context),
              timeout);
        }

        /// <summary>
        // Called by SessionStateModule when an uninitialized session is created.
        /// </summary>
        /// <param name="context">HttpContext</param>
        /// <param name="sessionId">Session id</param>
        /// <param name="timeout">Session timeout</param>
        public override void CreateUninitializedItem(HttpContext context, string sessionId, int timeout)
        {
            LogVerbose("CreateUninitializedItem id: " + sessionId);

            // connect database if not already
            ConnectDB();

            // create row for new session
            string sSql = String.Format(@"INSERT INTO SESSIONDATA
                            (SESSIONID, APPLICATIONNAME, CREATED, EXPIRES, LOCKDATE, LOCKID, TIMEOUT, LOCKED, SESSIONITEMS, FLAGS)
                            VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9})",
                            DornenoApplication.DataConn.SqlEncode(sessionId),
                            DornenoApplication.DataConn.SqlEncode(m_applicationName),
                            DornenoApplication.DataConn.DateToSql(DateTime.Now, true),
                            DornenoApplication.DataConn.DateToSql(DateTime.Now.AddMinutes(timeout), true),
                            DornenoApplication.DataConn.DateToSql(DateTime.Now, true),
                            DornenoApplication.DataConn.SqlEncode(0),
                            DornenoApplication.DataConn.SqlEncode(timeout),
                            DornenoApplication.DataConn.SqlEncode(0),
                            DornenoApplication.DataConn.SqlEncode(""),
                            DornenoApplication.DataConn.SqlEncode(1));
            // FLAGS 1 is SessionStateActions.InitializeItem. GetSessionStoreItem sees it and
            // returns fresh store data instead of deserializing the empty SESSIONITEMS.
            DornenoApplication.DataConn.SqlExec(sSql);
        }

        public override void Dispose()
        {
        }

        public override void EndRequest(HttpContext context)
        {
            LogVerbose("EndRequest");
        }

        /// <summary>
        /// Called by SessionStateModule in 
        ///     The AcquireRequestState method in the SessionStateModule class.
        ///     The ReleaseRequestState method if the session lock was acquired in the AcquireRequestState method.
        /// </summary>
        /// <param name="context">HttpContext</param>
        /// <param name="sessionId">Session identifier.</param>
        /// <param name="locked">If a lock was obtained on the item true is returned, false otherwise.</param>
        /// <param name="lockAge">Out parameter. Represents how long the session has been locked.</param>
        /// <param name="lockId">Out parameter. Lock identifier. Session id returned.</param>
        /// <param name="actionFlags">Out parameter. Actions for the session.</param>
        /// <returns>A new SessionStateStoreData populated with the session data.</returns>
        public override SessionStateStoreData GetItem(HttpContext context, String sessionId,
            out bool locked, out TimeSpan lockAge, out object lockId, out SessionStateActions actionFlags)
        {
            LogVerbose("GetItem id: " + sessionId + " " + context.Request.Url.AbsoluteUri);
            return GetSessionStoreItem(false, context, sessionId, out locked, out lockAge, out lockId, out actionFlags);
        }

        public override SessionStateStoreData GetItemExclusive(HttpContext context, string sessionId,
            out bool locked, out TimeSpan lockAge, out object lockId, out SessionStateActions actionFlags)
        {
            LogVerbose("GetItemExclusive id: " + sessionId + " " + context.Request.Url.AbsoluteUri);
            return GetSessionStoreItem(true, context, sessionId, out locked, out lockAge, out lockId, out actionFlags);
        }

        public override void InitializeRequest(HttpContext context)
        {
            LogVerbose("InitializeRequest");
        }

        /// <summary>
        /// Releases the lock on an item in the session data store.
        /// </summary>
        /// <param name="context">HttpContext</param>
        /// <param name="sessionId">Session identifier.</param>
        /// <param name="lockId">Lock identifier for the current request.</param>
        public override void ReleaseItemExclusive(HttpContext context, String sessionId, Object lockId)
        {
            LogVerbose("ReleaseItemExclusive id:" + sessionId);

            // unlock row in session state table
            ConnectDB();
            // The LOCKID match means a request whose lock was superseded leaves the row alone.
            // Expiry restarts from the configured sessionState timeout, not from the row's TIMEOUT
            // column.
            string sSql = @"UPDATE SESSIONDATA SET LOCKED = {0}, EXPIRES = {1}
         WHERE SESSIONID  = {2} AND APPLICATIONNAME = {3} AND LOCKID = {4}";
            sSql = String.Format(sSql,
                DornenoApplication.DataConn.SqlEncode(0),
                DornenoApplication.DataConn.DateToSql(DateTime.Now.AddMinutes(m_configSessionStateSection.Timeout.TotalMinutes), true),
                DornenoApplication.DataConn.SqlEncode(sessionId),
                DornenoApplication.DataConn.SqlEncode(m_applicationName),
                DornenoApplication.DataConn.SqlEncode(lockId));
            DornenoApplication.DataConn.SqlExec(sSql);
        }

        public override void RemoveItem(HttpContext context, String sessionId, Object lockId, SessionStateStoreData item)
        {
            LogVerbose("RemoveItem id:" + sessionId);
            ConnectDB();

            // Deleting only on a matching LOCKID leaves alone a row that another request has since
            // read again.
            string sSql = String.Format(@"DELETE FROM SESSIONDATA 
                WHERE SESSIONID = {0} 
                AND APPLICATIONNAME = {1} AND LOCKID = {2}",
                DornenoApplication.DataConn.SqlEncode(sessionId),
                DornenoApplication.DataConn.SqlEncode(m_applicationName),
                DornenoApplication.DataConn.SqlEncode(lockId));
            DornenoApplication.DataConn.SqlExec(sSql);
        }

        /// <summary>
        /// Updates the expiration date and time of an item in the session data store.
        /// </summary>
        /// <param name="context">HttpContext</param>
        /// <param name="sessionId"></param>
        public override void ResetItemTimeout(HttpContext context, String sessionId)
        {
            LogVerbose("ResetItemTimeout id: " + sessionId);

            // update expiration date in session state data table
            ConnectDB();
            string sExpiryTime;
            // reduce number of session timeout updates: do not attempt to update more often than once per minute
            // omit time zone correction since we are converting the same value
            if (NewTimeout(sessionId, out sExpiryTime))
            {
                string sSql = String.Format(@"UPDATE SESSIONDATA SET EXPIRES = {0}
         WHERE SESSIONID = {1} AND APPLICATIONNAME = {2}",
                    sExpiryTime,
                 DornenoApplication.DataConn.SqlEncode(sessionId),
                 DornenoApplication.DataConn.SqlEncode(m_applicationName));
                DornenoApplication.DataConn.SqlExec(sSql);
            }
        }

        /// <summary>
        /// Example: at 10:42:37 with a 20 minute timeout, 10:43:37 is cut to 10:43:00 and the
        /// result is 11:03:00. Every call within the same clock minute gives the same literal, and
        /// NewTimeout relies on that.
        /// </summary>
        private string GetNewExpiryTime()
        {
            // round up to the next minute
            DateTime dtExpiryTime = DateTime.Now.AddMinutes(1.0);
            dtExpiryTime = new System.DateTime(dtExpiryTime.Year, dtExpiryTime.Month, dtExpiryTime.Day,
                dtExpiryTime.Hour, dtExpiryTime.Minute, 0);
            return DornenoApplication.DataConn.DateToSql(dtExpiryTime.AddMinutes(m_configSessionStateSection.Timeout.TotalMinutes), true);
        }

        /// <summary>
        /// Returns true and records the new literal only when it differs from the one recorded for
        /// this session. Repeated requests within one minute therefore cause a single UPDATE. A
        /// session not in the queue always counts as new.
        /// </summary>
        private bool NewTimeout(string sSessionId, out string sExpiryTime)
        {
            string sNewExpiryTime = GetNewExpiryTime();
            sExpiryTime = (string)m_mruExpiryTime[sSessionId];
            if (sExpiryTime == null || string.Compare(sExpiryTime, sNewExpiryTime) != 0)
            {
                sExpiryTime = sNewExpiryTime;
                m_mruExpiryTime.Add(sSessionId, sExpiryTime);
                return true;
            }
            return false;
        }

        public override void SetAndReleaseItemExclusive(HttpContext context, string sessionId,
            SessionStateStoreData item, object lockId, bool newItem)
        {
            LogVerbose("SetAndReleaseItemExclusive id:" + sessionId);
            ConnectDB();

            // serialize session items
            byte[] blobObject = null;
            try
            {
                blobObject = Serialize((SessionStateItemCollection)(item.Items));
            }
            catch (Exception err)
            {
                // A failed serialization leaves blobObject null; the row is still released and
                // its stored items are kept.
                System.Diagnostics.Trace.Write(err);
            }

            string sSql = String.Empty;
            string sExpiryTime = GetNewExpiryTime();
            if (newItem)
            {
                // another existing expired row maybe exist, delete it
                string sSql_del = string.Format("DELETE FROM SESSIONDATA WHERE SESSIONID = {0} AND APPLICATIONNAME = {1} AND EXPIRES < {2}",
                    DornenoApplication.DataConn.SqlEncode(sessionId),
                    DornenoApplication.DataConn.SqlEncode(m_applicationName),
                    DornenoApplication.DataConn.DateToSql(System.DateTime.Now, true));
                // Runs before the INSERT, so an expired row with the same id and application can't
                // remain beside the new one. GetSessionStoreItem reads a single row per id and
                // application.
                DornenoApplication.DataConn.SqlExec(sSql_del);

                // insert new session item
                sSql = String.Format(@"INSERT INTO SESSIONDATA
                            (SESSIONID, APPLICATIONNAME, CREATED, EXPIRES, LOCKDATE, LOCKID, TIMEOUT, LOCKED, FLAGS)
                            VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8})",
                            DornenoApplication.DataConn.SqlEncode(sessionId),
                            DornenoApplication.DataConn.SqlEncode(m_applicationName),
                            DornenoApplication.DataConn.DateToSql(DateTime.Now, true),
                            sExpiryTime,
                            DornenoApplication.DataConn.DateToSql(DateTime.Now, true),
                            DornenoApplication.DataConn.SqlEncode(0),
                            DornenoApplication.DataConn.SqlEncode(item.Timeout),
                            DornenoApplication.DataConn.SqlEncode(0),
                            DornenoApplication.DataConn.SqlEncode(0));
            }
            else
            {
                // make item available
                sSql = String.Format(
                    @"UPDATE SESSIONDATA SET EXPIRES = {0}, LOCKED = {1}, FLAGS = 0
                WHERE SESSIONID = {2} 
                AND APPLICATIONNAME = {3} AND LOCKID = {4}",
                sExpiryTime,
                DornenoApplication.DataConn.SqlEncode(0),
                DornenoApplication.DataConn.SqlEncode(sessionId),
                DornenoApplication.DataConn.SqlEncode(m_applicationName),
                DornenoApplication.DataConn.SqlEncode(lockId));
            }

            // An UPDATE always runs. An INSERT is skipped when its text equals the last statement
            // this instance issued.
            int nRows = -1;
            if (m_sSetSql != sSql || !newItem)
            {
                nRows = DornenoApplication.DataConn.SqlExec(sSql);
            }

            // SESSIONITEMS is written by a separate call keyed on SESSIONID and APPLICATIONNAME,
            // so the row must exist first. Recording the expiry literal lets a ResetItemTimeout in
            // the same minute write nothing. All of this is skipped when the statement text
            // repeats the previous one, when the statement matched no row or when serialization
            // failed.
            if (m_sSetSql != sSql && nRows != 0 && blobObject != null)
            {
                m_sSetSql = sSql;
                DornenoApplication.DataConn.UpdateBlobColumn("SESSIONDATA", "SESSIONID,APPLICATIONNAME",
                    string.Format("{0},{1}", sessionId, m_applicationName),
                    blobObject, "sessionitems", string.Empty);
                m_mruExpiryTime.Add(sessionId, sExpiryTime);
            }
        }

        public override bool SetItemExpireCallback(SessionStateItemExpireCallback expireCallback)
        {
            // Returning false tells ASP.NET this store raises no expiry callbacks, so
            // Session_OnEnd is not fired for these sessions.
            return false; // doesn't work
        }

        #region internal/ private methods 

        /// <summary>
        // Initialize DornenoApp object and check table SESSIONDATA
        /// </summary>
        private void ConnectDB()
        {
            // Repeats its checks on every call until one succeeds, then returns at once. Every
            // failure throws DornenoProviderException.
            if (!m_bInitialized || m_DornenoApp == null)
            {
                if (m_DornenoApp == null)
                    m_DornenoApp = Dorneno.EvdaBex.CommonWeb.DornenoApp;

                if (m_DornenoApp == null)
                    throw new DornenoProviderException("DornenoApp creation error. Check fusion log.", DornenoProviderException.ProviderType.SessionStateProvider, null);
                else if (m_DornenoApp.DataConn.DatabaseConnectionError)
                    throw new DornenoProviderException("Database Connection Error: " + m_DornenoApp.DataConn.DatabaseConnectionErrorMessage, DornenoProviderException.ProviderType.SessionStateProvider, null);
                else if (m_bTableExistsChecked || DornenoApplication.DataConn.TableExists("SESSIONDATA"))
                {
                    // m_DornenoApp is already set at this point, so the DornenoApplication
                    // property used in the check doesn't call back into this method.
                    m_bTableExistsChecked = true;
                    m_bInitialized = true;
                }
                else
                {
                    throw new DornenoProviderException("Database Error: Table sessiondata does not exist", DornenoProviderException.ProviderType.SessionStateProvider, null);
                }
            }
        }

        private void LogVerbose(string sMessage)
        {
            // Reading DornenoApplication connects when needed, so logging can throw the same
            // exceptions as ConnectDB.
            if (DornenoApplication != null && DornenoApplication.Config.IsProfiling)
                System.Diagnostics.Trace.WriteLine(sMessage, "VERBOSE");
        }

        private static SessionStateStoreData Deserialize(HttpContext context, byte[] serializedItems, int timeout)
        {
            MemoryStream ms = null;
            SessionStateItemCollection sessionItems = null;

            try
            {
                // A null blob yields an empty collection instead of an error.
                if (serializedItems != null)
                {
                    ms = new MemoryStream(serializedItems);
                    sessionItems = SessionStateItemCollection.Deserialize(new BinaryReader(ms));
                }
                else
                {
                    sessionItems = new SessionStateItemCollection();
                }

                return new SessionStateStoreData(
                    sessionItems,
                    SessionStateUtility.GetSessionStaticObjects(context),
                    timeout);
            }
            finally
            {
                if (ms != null)
                    ms.Close();
            }
        }

        // from System.Web.SessionState.SessionStateStoreProviderBase 
        private static SessionStateStoreData CreateLegitStoreData(HttpContext context,
            ISessionStateItemCollection sessionItems, HttpStaticObjectsCollection staticObjects, int timeout)
        {
            if (sessionItems == null)
                sessionItems = new SessionStateItemCollection();
            if (staticObjects == null && context != null)
                staticObjects = SessionStateUtility.GetSessionStaticObjects(context);
            return new SessionStateStoreData(sessionItems, staticObjects, timeout);
        }

        private static Byte[] Serialize(SessionStateItemCollection items)
        {
            MemoryStream ms = null;

            try
            {
                ms = new MemoryStream();
                BinaryWriter writer = new BinaryWriter(ms);

                // Null items give an empty array.
                if (items != null)
                    items.Serialize(writer);

                // Closing the writer flushes it into the stream. MemoryStream.ToArray still works
                // after the stream is closed.
                writer.Close();
                return ms.ToArray();
            }
            finally
            {
                if (ms != null)
                    ms.Close();
            }
        }

        /// <summary>
        /// Derest procedure to get session store item
        /// </summary>
        /// <param name="lockRecord">web request should check if lock active</param>
        /// <param name="context">HttpContext</param>
        /// <param name="sessionId">Session id</param>
        /// <param name="locked">Session is locked</param>
        /// <param name="lockAge">Session lock age</param>
        /// <param name="lockId">Current lock is</param>
        /// <param name="actionFlags">Session state flags</param>
        /// <returns></returns>
        private SessionStateStoreData GetSessionStoreItem(bool lockRecord,
          HttpContext context,
          string sessionId,
          out bool locked,
          out TimeSpan lockAge,
          out object lockId,
          out SessionStateActions actionFlags)
        {
            LogVerbose("GetSessionStoreItem id: " + sessionId);

            // init database if not
            this.ConnectDB();

            // Initial values for return value and out parameters.
            SessionStateStoreData item = null;
            // Out values are set first because any exception below is traced and swallowed. The
            // caller then gets null data, with these defaults or whatever was read before the
            // failure.
            lockAge = TimeSpan.Zero;
            lockId = null;
            locked = false;
            actionFlags = SessionStateActions.None;

            if (DornenoApplication.DataConn.DatabaseConnectionError == false)
            {
                byte[] bSessionItems = null;
                bool bFound = false;
                bool bExpired = false;
                int timeout = 0;
                bool bLockTaken = false;

                try
                {
                    // lock record
                    if (lockRecord)
                    {
                        // update set locked = true and lockdate = datetime.now 
                        // where SessionID = sessionid and ApplicationName = appname and Locked = false and Expires > datetime.now
                        string sSql = string.Format(@"UPDATE SESSIONDATA SET LOCKED = 1, LOCKDATE = {0}
                    WHERE SESSIONID = {1}
                    AND APPLICATIONNAME = {2} 
                    AND LOCKED = 0 AND EXPIRES > {3}",
                             DornenoApplication.DataConn.DateToSql(System.DateTime.Now, true),
                             DornenoApplication.DataConn.SqlEncode(sessionId),
                             DornenoApplication.DataConn.SqlEncode(m_applicationName),
                             DornenoApplication.DataConn.DateToSql(System.DateTime.Now, true));
                        // Zero means no unlocked, unexpired row was updated, so the row is taken
                        // to be held by another request. The expired and not-found cases below
                        // clear the flag again.
                        if (DornenoApplication.DataConn.SqlExec(sSql) == 0)
                            locked = true;
                        else
                        {
                            locked = false;
                            bLockTaken = true;
                        }
                    }

                    // get session
                    string sSql2 = string.Format(@"SELECT EXPIRES, SESSIONITEMS, LOCKID, LOCKDATE, FLAGS, TIMEOUT, LOCKED 
                  FROM SESSIONDATA 
                  WHERE SESSIONID = {0} AND APPLICATIONNAME = {1}",
                    DornenoApplication.DataConn.SqlEncode(sessionId),
                    DornenoApplication.DataConn.SqlEncode(m_applicationName));

                    DataRow dr = DornenoApplication.DataConn.SqlFirstRow(sSql2);
                    if (dr != null)
                    {
                        if (!lockRecord)
                            locked = DornenoGlobal.ConvertNullToInt32(dr["LOCKED"]) != 0;
                        // An expired row is reported as missing and deleted below, whatever its
                        // lock state.
                        if (DornenoGlobal.ConvertNullToDate(dr["Expires"]) < DateTime.Now)
                        {
                            // session has expired, so do not use it
                            locked = false;
                            bExpired = true;
                        }
                        else
                        {
                            bFound = true;
                        }
                        // get blob
                        DornenoApplication.DataConn.GetBlobColumn("SESSIONDATA", "SESSIONID", sessionId,
                            "SESSIONITEMS",
                            string.Format("APPLICATIONNAME = {0}", DornenoApplication.DataConn.SqlEncode(m_applicationName)), true, out bSessionItems);
                        // get info
                        lockId = DornenoGlobal.ConvertNullToInt32(dr["LOCKID"]);
                        // Computed even when the row isn't locked. The module only uses it when
                        // locked is true.
                        lockAge = DateTime.Now.Subtract(DornenoGlobal.ConvertNullToDate(dr["LOCKDATE"]));
                        actionFlags = (SessionStateActions)DornenoGlobal.ConvertNullToInt32(dr["FLAGS"]);
                        timeout = DornenoGlobal.ConvertNullToInt32(dr["TIMEOUT"]);
                    }
                    dr = null;

                    // if session expired, remove it
                    if (bExpired)
                    {
                        string sSql3 = string.Format(@"DELETE FROM SESSIONDATA WHERE SESSIONID = {0} AND APPLICATIONNAME = {1}",
                            DornenoApplication.DataConn.SqlEncode(sessionId),
                            DornenoApplication.DataConn.SqlEncode(m_applicationName));
                        DornenoApplication.DataConn.SqlExec(sSql3);
                    }

                    // if session not found, not locked
                    if (bFound == false)
                        locked = false;

                    // process found and not locked record with lock id
                    if (bFound == true && locked == false)
                    {
                        // increase lockid
                        lockId = (int)(lockId) + 1;

                        // if not locked, update lockid
                        string sSql4 = string.Format(@"UPDATE SESSIONDATA SET LOCKID = {0}, FLAGS = 0 WHERE SESSIONID = {1} AND APPLICATIONNAME = {2}",
                            DornenoApplication.DataConn.SqlEncode(lockId),
                            DornenoApplication.DataConn.SqlEncode(sessionId),
                            DornenoApplication.DataConn.SqlEncode(m_applicationName));
                        // Every read that isn't blocked bumps LOCKID and stores it, e.g. a row at
                        // 4 becomes 5 and this request gets 5. A request still holding 4 can no
                        // longer release, overwrite or remove the row. FLAGS is cleared so
                        // InitializeItem is honoured only once.
                        DornenoApplication.DataConn.SqlExec(sSql4);

                        // If the actionFlags parameter is not InitializeItem, deserialize the stored SesionStateItemCollection.
                        if (actionFlags == SessionStateActions.InitializeItem)
                        {
                            // New data uses the configured sessionState timeout instead of the
                            // row's TIMEOUT.
                            item = CreateNewStoreData(context, (int)m_configSessionStateSection.Timeout.TotalMinutes);
                        }
                        else
                        {
                            item = Deserialize(context, bSessionItems, timeout);
                        }
                    }
                }
                catch (Exception err)
                {
                    System.Diagnostics.Trace.WriteLine(err);
                    if (bLockTaken)
                    {
                        string sSql5 = string.Format(@"UPDATE SESSIONDATA SET LOCKED = 0 WHERE SESSIONID = {0} AND APPLICATIONNAME = {1}",
                            DornenoApplication.DataConn.SqlEncode(sessionId),
                            DornenoApplication.DataConn.SqlEncode(m_applicationName));
                        DornenoApplication.DataConn.SqlExec(sSql5);
                    }
                }
            }

            // Null data with locked false tells SessionStateModule the session doesn't exist. Null
            // with locked true makes it wait and retry, using lockAge.
            return item;
        }

        #endregion

        #region public properties

        /// <summary>
        /// Never returns null: ConnectDB either sets m_DornenoApp or throws.
        /// </summary>
        private Dorneno.DornenoApp.App DornenoApplication
        {
            get
            {
                if (m_DornenoApp == null)
                    ConnectDB();
                return m_DornenoApp;
            }
        }

        private string DornenoAppCacheKey
        {
            get { return "DornenoSessionProvider_DornenoApp"; }
        }

        #endregion
    }
}
