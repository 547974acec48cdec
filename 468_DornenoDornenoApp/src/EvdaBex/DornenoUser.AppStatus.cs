// The application status the web client keeps per item (selected tab, role, page, filters, a folder's check-out...),
// which the object model (304) reads and writes and the first commit declares nowhere. A status is a row of APP_STATUS
// (USER_KEY, MENU_KEY, STATUS_KIND, SESSION_VARIABLE, SESSION_VALUE): a key (MENU_KEY), the kind, a name and a value.
// Kind 0 (local) is kept per user; any other kind is one value for all users, with the user who set it.
using System;
using System.Data;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;

namespace Dorneno.DornenoApp.User
{
	/// <summary>The kinds of status the application keeps (the STATUS_KIND of APP_STATUS).</summary>
	public enum StatusFieldLengths
	{
		/// <summary>The application's status per user.</summary>
		Application = 0
	}

	/// <summary>Names of statuses the application keeps.</summary>
	public static class ApplicationStatus
	{
		/// <summary>The sub-book last chosen in a hierarchical book.</summary>
		public const string HierarchicalSubBook = "HIERARCHICALSUBBOOK";
	}
}

namespace Dorneno.EvdaBex
{
	/// <summary>Where a status holds (its STATUS_KIND): for the user (Local, 0) or for all users (Global).</summary>
	public static class SessionData
	{
		public enum Locality { Local = 0, Global = 1 }
	}

	public partial class DornenoUser
	{
		public string GetAppStatus(string sKey, int iKind, string sName)
		{
			return GetAppStatus(sKey, iKind, sName, String.Empty);
		}

		/// <summary>The status value; the default when none is set.</summary>
		public string GetAppStatus(string sKey, int iKind, string sName, string sDefault)
		{
			DataRow dr = GetAppStatusAsDataRow(sKey, iKind, sName);
			string s = dr == null ? String.Empty : dr["SESSION_VALUE"].ConvertNullAndTrim();
			return s.Length == 0 ? sDefault : s;
		}

		/// <summary>The status row (USER_KEY, SESSION_VALUE...), or null.</summary>
		public DataRow GetAppStatusAsDataRow(string sKey, int iKind, string sName)
		{
			return m_App.DataConn.SqlFirstRow(new SqlCommandParam { DbCommand = AppStatusCommand(
				"SELECT USER_KEY, MENU_KEY, STATUS_KIND, SESSION_VARIABLE, SESSION_VALUE FROM APP_STATUS WHERE MENU_KEY = @p0 AND STATUS_KIND = @p1 AND SESSION_VARIABLE = @p2", sKey, iKind, sName, null) });
		}

		public bool SetAppStatus(string sKey, int iKind, string sName, string sValue)
		{
			DeleteAppStatus(sKey, iKind, sName, String.Empty);
			return m_App.DataConn.SqlExec(AppStatusCommand("INSERT INTO APP_STATUS (USER_KEY, MENU_KEY, STATUS_KIND, SESSION_VARIABLE, SESSION_VALUE) VALUES (@p3, @p0, @p1, @p2, @p4)",
				sKey, iKind, sName, UserName, sValue ?? String.Empty)) > 0;
		}

		/// <summary>Removes the status; a kind-0 status of the user named (this user when none is named).</summary>
		public bool DeleteAppStatus(string sKey, int iKind, string sName, string sUserName = null)
		{
			string sUser = String.IsNullOrEmpty(sUserName) ? UserName : Normalize(sUserName);
			return m_App.DataConn.SqlExec(AppStatusCommand("DELETE FROM APP_STATUS WHERE MENU_KEY = @p0 AND STATUS_KIND = @p1 AND SESSION_VARIABLE = @p2", sKey, iKind, sName, sUser)) > 0;
		}

		/// <summary>Removes every status of the key and kind (a kind-0 one of this user only).</summary>
		public bool DeleteAppStatus(string sKey, int iKind)
		{
			return m_App.DataConn.SqlExec(AppStatusCommand("DELETE FROM APP_STATUS WHERE MENU_KEY = @p0 AND STATUS_KIND = @p1", sKey, iKind, null, UserName)) > 0;
		}

		/// <summary>Removes the statuses of the key and kind except those named (a kind-0 one of this user only).</summary>
		public bool DeleteAppStatus(string sKey, int iKind, string[] asKeep)
		{
			if (asKeep == null || asKeep.Length == 0)
				return DeleteAppStatus(sKey, iKind);
			bool bDeleted = false;
			foreach (DataRow dr in m_App.ParamQuery("APP_STATUS", "SELECT SESSION_VARIABLE FROM APP_STATUS WHERE MENU_KEY = {0} AND STATUS_KIND = {1}" +
				(iKind == 0 ? " AND USER_KEY = {2}" : String.Empty), sKey ?? String.Empty, iKind, UserName).Rows)
			{
				string sName = dr["SESSION_VARIABLE"].ConvertNullAndTrim();
				if (Array.IndexOf(asKeep, sName) < 0)
					bDeleted |= DeleteAppStatus(sKey, iKind, sName);
			}
			return bDeleted;
		}

		private IDbCommand AppStatusCommand(string sSql, string sKey, int iKind, string sName, string sUser, string sValue = null)
		{
			if (iKind == 0)
				sSql += sSql.StartsWith("INSERT") ? String.Empty : " AND USER_KEY = @p3";
			return UserVarCommand(sSql, sKey ?? String.Empty, iKind, sName ?? String.Empty, sUser ?? UserName, sValue ?? String.Empty);
		}
	}
}
