/*
 * Keeps WOPI lock state per item in a WOPILOCK database table. Each row is keyed by the item id
 * and holds the lock string, a UTC timestamp and, optionally, the joined user and session id. Each
 * WOPILock instance creates the table if it is missing, then reads, writes, extends or deletes
 * only its own row through SQL built with SqlEncode. LockInfo turns a row into an object that
 * expires 30 minutes after the last write or extend. Its Matches compares lock strings exactly, or
 * by the S, M and L tokens parsed from their braced key:value text.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Diagnostics;
using System.Text;
using System.Threading;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.WOPI.Library
{
    public class WOPILock : IDisposable
    {
        private App m_app;
        private string m_sId;

        internal const int LOCKEXPIRYMINUTES = 30;
        public const string LOCKID = "~WOPI";
        public const string LOCKFULLNAME = "Office Online";

        /// <summary>
        /// Reports whether an unexpired lock exists. With a retry time it polls every 100 ms for
        /// iRetrySeconds × 10 rounds, so 2 seconds gives 20 polls. It returns false as soon as the
        /// row disappears, and true after the full wait if the row is still there. sLockedBy is the
        /// joined user name, or LOCKID when none is stored.
        /// </summary>
        public static bool HasWopiLock(IGaltaNiaBlob dib, out string sLockedBy, int iRetrySeconds = 0)
        {
            sLockedBy = null;
            try
            {
                using (WOPILock lockData = new WOPILock(dib.Application, dib.ItemKey))
                {
                    LockInfo lockInfo = lockData.ReadLockInfo();
                    if (lockInfo != null && lockInfo.Expired == false)
                    {
                        for (int i = iRetrySeconds * 10; i > 0; i--)
                        {
                            Thread.Sleep(100);
                            lockInfo = lockData.ReadLockInfo();
                            if (lockInfo == null)
                            {
                                return false;
                            }
                        }
                        sLockedBy = string.IsNullOrEmpty(lockInfo.JoinUserName) ? LOCKID : lockInfo.JoinUserName;
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            return false;
        }

        /// <summary>
        /// The table check runs for every new instance, so each construction costs at least one
        /// TableExists query.
        /// </summary>
        public WOPILock(App app, string id)
        {
            m_app = app;
            m_sId = id;
            EnsureWopiLockTableExists();
        }

        /// <summary>
        /// Creates the table on first use, with a 32-character primary key that is NONCLUSTERED on
        /// MSSQL. It returns whether the table exists afterwards, and false on an exception.
        /// </summary>
        private bool EnsureWopiLockTableExists()
        {
            try
            {
                if (m_app.DataConn.TableExists("WOPILOCK") == false)
                {
                    StringBuilder sbSql = new StringBuilder(
                       "CREATE TABLE WOPILOCK(WOPILOCK_KEY CHAR(32) PRIMARY KEY"
                    );

                    if (m_app.DataConn.DbType == DbProvider.MSSQL)
                    {
                        sbSql.Append(" NONCLUSTERED");
                    }

                    sbSql.Append(
                       ", WOPILOCK_TIMESTAMP VARCHAR(14) NULL" +
                       ", WOPILOCK_DATA VARCHAR(2000) NULL" +
                       ", JOIN_USER_NAME VARCHAR(32) NULL" +
                       ", WOPI_SESSION_ID VARCHAR(36) NULL)"
                    );
                    m_app.DataConn.SqlExec(sbSql.ToString());
                }

                return m_app.DataConn.TableExists("WOPILOCK");
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            return false;
        }

        public bool TryGet(out LockInfo info)
        {
            info = Info;
            return info != null;
        }

        public bool TryPut(string sLock, string sJoinUserName = null, string sWopiCorrelationID = null)
        {
            return WriteLockInfo(sLock, sJoinUserName, sWopiCorrelationID);
        }

        public bool TryRemove()
        {
            return DeleteLockInfo();
        }

        /// <summary>
        /// Resets only the timestamp, which restarts the 30-minute expiry; it returns false when
        /// the item has no lock row.
        /// </summary>
        public bool TryExtend()
        {
            try
            {
                string sTimestampEnc = m_app.DataConn.SqlEncode(DornenoGlobal.TimestampString(DateTime.UtcNow));
                string sDocIdEnc = m_app.DataConn.SqlEncode(m_sId);
                string sUpdateStmt = $"UPDATE WOPILOCK SET WOPILOCK_TIMESTAMP={sTimestampEnc} WHERE WOPILOCK_KEY={sDocIdEnc}";
                if (m_app.DataConn.SqlExec(sUpdateStmt) > 0)
                    return true;
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            return false;
        }

        public LockInfo Info => ReadLockInfo();

        /// <summary>
        /// Returns null when no row exists or the query fails. Callers cannot tell those two cases
        /// apart.
        /// </summary>
        private LockInfo ReadLockInfo()
        {
            try
            {
                DataRow row = m_app.DataConn.SqlFirstRow("SELECT * FROM WOPILOCK WHERE WOPILOCK_KEY=" + m_app.DataConn.SqlEncode(m_sId));
                if (row != null)
                {
                    LockInfo info = new LockInfo
                    {
                        DateCreated = DornenoGlobal.TimestampToDateUTC(DornenoGlobal.ConvertNullAndTrim(row["WOPILOCK_TIMESTAMP"])),
                        Lock = DornenoGlobal.ConvertNullAndTrim(row["WOPILOCK_DATA"]),
                        JoinUserName = DornenoGlobal.ConvertNullAndTrim(row["JOIN_USER_NAME"]),
                        WopiSessionId = DornenoGlobal.ConvertNullAndTrim(row["WOPI_SESSION_ID"])
                    };
                    return info;
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            return null;
        }

        /// <summary>
        /// Tries an INSERT first and runs the UPDATE only when the insert reports no affected rows,
        /// so one call both creates and replaces a lock. The UPDATE leaves JOIN_USER_NAME and
        /// WOPI_SESSION_ID untouched. They change only when both are passed, otherwise earlier
        /// values remain.
        /// </summary>
        private bool WriteLockInfo(string sLock, string sJoinUserName = null, string sWopiCorrelationID = null)
        {
            try
            {
                string sTimestampEnc = m_app.DataConn.SqlEncode(DornenoGlobal.TimestampString(DateTime.UtcNow));
                string sDocIdEnc = m_app.DataConn.SqlEncode(m_sId);
                string sLockEnc = m_app.DataConn.SqlEncode(sLock);
                string sInsertStmt =
                    "INSERT INTO WOPILOCK (WOPILOCK_KEY, WOPILOCK_TIMESTAMP, WOPILOCK_DATA)" +
                    $" VALUES ({sDocIdEnc},{sTimestampEnc},{sLockEnc})";
                string sUpdateStmt =
                    $"UPDATE WOPILOCK SET WOPILOCK_TIMESTAMP={sTimestampEnc}, WOPILOCK_DATA={sLockEnc}" +
                    $" WHERE WOPILOCK_KEY={sDocIdEnc}";

                if (m_app.DataConn.SqlExec(sInsertStmt) > 0 || m_app.DataConn.SqlExec(sUpdateStmt) > 0)
                {
                    if (sJoinUserName != null && sWopiCorrelationID != null)
                    {
                        sUpdateStmt = $"UPDATE WOPILOCK SET JOIN_USER_NAME={m_app.DataConn.SqlEncode(sJoinUserName)}, WOPI_SESSION_ID={m_app.DataConn.SqlEncode(sWopiCorrelationID)} WHERE WOPILOCK_KEY={sDocIdEnc}";
                        m_app.DataConn.SqlExec(sUpdateStmt);
                    }

                    return true;
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            return false;
        }

        /// <summary>
        /// Returns false when there was no row to delete, as well as on an exception.
        /// </summary>
        private bool DeleteLockInfo()
        {
            try
            {
                string sDeleteStmt = "DELETE FROM WOPILOCK WHERE WOPILOCK_KEY=" + m_app.DataConn.SqlEncode(m_sId);
                if (m_app.DataConn.SqlExec(sDeleteStmt) > 0)
                    return true;
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            return false;
        }

        /// <summary>
        /// Nothing to release: the App is not owned by the lock.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class LockInfo
    {
        public string Lock { get; set; }
        public DateTime DateCreated { get; set; }
        /// <summary>
        /// The timestamp is rewritten by every put or extend, so expiry runs from the latest one. A
        /// lock written at 10:00 UTC is expired from just after 10:30.
        /// </summary>
        public bool Expired => DateCreated.AddMinutes(WOPILock.LOCKEXPIRYMINUTES) < DateTime.UtcNow;

        public string JoinUserName { get; set; }
        public string WopiSessionId { get; set; }

        /// <summary>
        /// Equal strings match, including both null. Otherwise two non-null locks match when old S
        /// equals new S, or old M equals new M or new L, or old L equals new M. A key that is
        /// missing on the old side never matches.
        /// </summary>
        public bool Matches(string newLock)
        {
            if (newLock == Lock)
            {
                return true;
            }

            if (Lock != null && newLock != null)
            {
                NameValueCollection oldLock = ParseLock(Lock);
                NameValueCollection newLockTokens = ParseLock(newLock);

                if ((oldLock["S"] != null && oldLock["S"] == newLockTokens["S"]) ||
                    (oldLock["M"] != null && (oldLock["M"] == newLockTokens["M"] || oldLock["M"] == newLockTokens["L"])) ||
                    (oldLock["L"] != null && oldLock["L"] == newLockTokens["M"])) // this is live lock
                {
                    Trace.WriteLine(string.Format("WOPILOCK: Lock partial match:\r\n old [{0}]\r\n new [{1}]", Lock, newLock));
                    return true;
                }
                else
                {
                    Trace.WriteLine(string.Format("WOPILOCK: Lock mismatch:\r\n old [{0}]\r\n new [{1}]", Lock, newLock));
                }
            }

            return false;
        }

        /// <summary>
        /// Reads key:value pairs between the first '{' and the last '}', splitting on ',' and ':'
        /// and stripping quotes. For example, {"S":"a","M":"b"} gives S=a and M=b. Text without
        /// braces, or a null lock, gives an empty collection.
        /// </summary>
        private static NameValueCollection ParseLock(string sLock)
        {
            NameValueCollection tokens = new NameValueCollection();
            try
            {
                int pos = sLock.IndexOf('{');
                if (pos >= 0)
                {
                    int end = sLock.LastIndexOf('}');
                    if (end > pos)
                    {
                        pos++;
                        sLock = sLock.Substring(pos, end - pos);
                        string[] pairs = sLock.Split(',');
                        foreach (string pair in pairs)
                        {
                            // Only the first two ':'-separated parts are kept, so text after a
                            // second ':' in a value is lost. A repeated key keeps its last value.
                            string[] part = pair.Trim().Split(':');
                            if (part.Length >= 2)
                            {
                                string key = part[0].Trim('"');
                                string value = part[1].Trim('"');
                                tokens[key] = value;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            return tokens;
        }
    }
}
