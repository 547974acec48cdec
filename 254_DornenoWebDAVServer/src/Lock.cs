/*
 * Persists WebDAV locks as rows of the WEBDAVLOCK table and turns rows back into Lock objects. A
 * new lock gets a token from DornenoGlobal.DornenoGetUID and an expiry of now plus the timeout in
 * seconds; the seven-argument constructor rebuilds a lock from stored column text. Commit inserts
 * a row, Update moves its expiry, Delete removes a row by token, and CheckToken, CheckLock and
 * Locks read rows back. Each database method traces exceptions and returns 0, false, null or a
 * possibly empty list instead of throwing.
 */
using System;
using System.Data;
using System.Collections;
using System.Diagnostics;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.WebDAV.Server {

	public class Lock {
		
		public Lock() {}
		/// <summary>
		/// lTimeOut is in seconds, and the stored date is the moment the lock expires, not the
		/// moment it was taken.
		/// </summary>
		public Lock(string sUserName, string sItemKey, string sLockType, string sLockScope, string sDepth, long lTimeOut) {
			m_sToken = DornenoGlobal.DornenoGetUID();
			m_dtLockDate = DateTime.Now.AddSeconds(lTimeOut);
			m_sUserName = DornenoUser.ToUserKey18(sUserName);
			m_sItemKey = sItemKey;
			m_sLockType = sLockType;
			m_sLockScope = sLockScope;
			m_sLockDepth = sDepth;
		}

		/// <summary>
		/// sLockDate is the 14-digit yyyyMMddHHmmss text that Commit and Update write, converted
		/// back with TimestampToDate.
		/// </summary>
		public Lock(string sToken, string sUserName, string sItemKey, string sLockType, string sLockScope, string sDepth, string sLockDate) {
			m_sToken = sToken;
			m_dtLockDate = DornenoGlobal.TimestampToDate(sLockDate);
			m_sUserName = DornenoUser.ToUserKey18(sUserName);
			m_sItemKey = sItemKey;
			m_sLockType = sLockType;
			m_sLockScope = sLockScope;
			m_sLockDepth = sDepth;
		}
				
		public string LockScope { get { return m_sLockScope; } }
		public string LockDepth { get { return m_sLockDepth; } }
		public string Owner { get { return m_sUserName; } }
		/// <summary>
		/// Reports the remaining lifetime in the WebDAV Timeout form; Convert.ToInt64 rounds the
		/// seconds, so 299.6 seconds left gives "Second-300".
		/// </summary>
		public string TimeOut { 
			get { 
				TimeSpan ts = m_dtLockDate.Subtract(DateTime.Now);
				return "Second-" + Convert.ToInt64(ts.TotalSeconds).ToString();
			} 
		}
		public string Token { get { return m_sToken; } }
		public string LockType { get { return m_sLockType; } }

		public int Commit(App app) {
			int iAffectedRows = 0;
			try {
				// The expiry goes in as quoted yyyyMMddHHmmss text built here, while every other
				// value passes through SqlEncode.
				string sql = "INSERT INTO WEBDAVLOCK (WEBDAVLOCK_KEY, ITEM_KEY, USER_NAME, WEBDAVLOCK_TYPE, WEBDAVLOCK_DATE, WEBDAVLOCK_DEPTH, WEBDAVLOCK_SCOPE) VALUES (" + app.DataConn.SqlEncode(m_sToken) + "," + app.DataConn.SqlEncode(m_sItemKey) + "," + app.DataConn.SqlEncode(m_sUserName) + "," + app.DataConn.SqlEncode(m_sLockType) + ",'" + m_dtLockDate.ToString("yyyyMMddHHmmss") + "'," + app.DataConn.SqlEncode(m_sLockDepth) + "," + app.DataConn.SqlEncode(m_sLockScope) + ")";

				iAffectedRows = app.DataConn.SqlExec(sql);
			} catch (Exception ex) {
				Trace.WriteLine(ex);
			}
			return iAffectedRows;
		}
		/// <summary>
		/// Sets the expiry to now plus lTimeOut rather than adding to the old expiry, on the row
		/// with this instance's token; it returns the rows changed, so 0 means either no row had
		/// the token or the update threw.
		/// </summary>
		public int Update( long lTimeOut, App app) {
			int iAffectedRows = 0;
			try {
				DateTime dtLock = DateTime.Now.AddSeconds(lTimeOut);
				string sql = "UPDATE WEBDAVLOCK SET WEBDAVLOCK_DATE = '" + dtLock.ToString("yyyyMMddHHmmss") + "' WHERE WEBDAVLOCK_KEY=" + app.DataConn.SqlEncode(m_sToken);

				iAffectedRows = app.DataConn.SqlExec(sql);
			} catch (Exception ex) {
				Trace.WriteLine(ex);
			}
			return iAffectedRows;
		}
		/// <summary>
		/// Deletes by the token passed in, not this instance's; Server.Unlock calls it on the Lock
		/// from CheckToken with the same token.
		/// </summary>
		public int Delete(string sToken, App app) {
			try {
				string sql = "DELETE FROM WEBDAVLOCK WHERE WEBDAVLOCK_KEY=" + app.DataConn.SqlEncode(sToken);

				return app.DataConn.SqlExec(sql);
			} catch (Exception ex) {
				Trace.WriteLine(ex);
			}
			return 0;
		}

		/// <summary>
		/// A null or empty token returns null without a query; otherwise only the first matching
		/// row is used, and no row or a query error also gives null.
		/// </summary>
		public static Lock CheckToken(string sToken, App app) {
			Lock oLock = null;
			try {
				if(sToken != null && sToken.Length > 0) { 
					DataSet ds = new DataSet();
					string sql = "SELECT * FROM WEBDAVLOCK WHERE WEBDAVLOCK_KEY=" + app.DataConn.SqlEncode(sToken);
					app.DataConn.SqlQuery(sql, ds, "WEBDAVLOCK");
					if(ds.Tables.Count > 0 && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0) {
						DataRow dr = ds.Tables[0].Rows[0];
						oLock = new Lock(DornenoGlobal.ConvertNullAndTrim(dr["WEBDAVLOCK_KEY"]),DornenoGlobal.ConvertNullAndTrim(dr["USER_NAME"]),DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]), DornenoGlobal.ConvertNullAndTrim(dr["WEBDAVLOCK_TYPE"]),DornenoGlobal.ConvertNullAndTrim(dr["WEBDAVLOCK_SCOPE"]), DornenoGlobal.ConvertNullAndTrim(dr["WEBDAVLOCK_DEPTH"]), DornenoGlobal.ConvertNullAndTrim(dr["WEBDAVLOCK_DATE"]));
					}
				}
			} catch (Exception ex) {
				Trace.WriteLine(ex);
			}
			return oLock;
		}

		/// <summary>
		/// True when SqlFirstString returns any text for a lock on the item, whatever its owner or
		/// expiry; an error gives false.
		/// </summary>
		public bool CheckLock(string sItemKey, App app) {
			try {
				string sql = "SELECT WEBDAVLOCK_KEY FROM WEBDAVLOCK WHERE ITEM_KEY=" + app.DataConn.SqlEncode(sItemKey);

				return (app.DataConn.SqlFirstString(sql).Length > 0);
			} catch (Exception ex) {
				Trace.WriteLine(ex);
			}
			return false;
		}

		/// <summary>
		/// Returns every stored lock for the item with no date filter; on an error, the list built
		/// so far is returned.
		/// </summary>
		public ArrayList Locks(string sItemKey, App app) {
			ArrayList arrLocks = new ArrayList();
			try {
				DataSet ds = new DataSet();
				string sql = "SELECT * FROM WEBDAVLOCK WHERE ITEM_KEY=" + app.DataConn.SqlEncode(sItemKey);
				app.DataConn.SqlQuery(sql, ds, "WEBDAVLOCK");
				if(ds.Tables.Count > 0 && ds.Tables[0] != null) {
					foreach(DataRow dr in ds.Tables[0].Rows) {
						arrLocks.Add(new Lock(DornenoGlobal.ConvertNullAndTrim(dr["WEBDAVLOCK_KEY"]),DornenoGlobal.ConvertNullAndTrim(dr["USER_NAME"]),DornenoGlobal.ConvertNullAndTrim(dr["ITEM_KEY"]), DornenoGlobal.ConvertNullAndTrim(dr["WEBDAVLOCK_TYPE"]),DornenoGlobal.ConvertNullAndTrim(dr["WEBDAVLOCK_SCOPE"]), DornenoGlobal.ConvertNullAndTrim(dr["WEBDAVLOCK_DEPTH"]), DornenoGlobal.ConvertNullAndTrim(dr["WEBDAVLOCK_DATE"])));
					}
				}
			} catch (Exception ex) {
				Trace.WriteLine(ex);
			}
			return arrLocks;
		}
		
		public enum LockStatus {NotLocked,LockedByCurrentUser,LockedByOtherUser};

		private string m_sToken;
		private string m_sUserName;
		private string m_sItemKey;
		private string m_sLockType;
		private string m_sLockScope;
		private string m_sLockDepth;
		private DateTime m_dtLockDate;
	}
}
