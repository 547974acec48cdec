// What the management site's web services (395) ask of users, relation types and the registry besides the rest,
// declared in no file: another user's personal book and variables, a menu's statuses at once, whether two item
// types are related (RELTYPE), and a value of the machine's settings key.
using System;
using System.Data;
using Dorneno.DornenoApp;
using Microsoft.Win32;

namespace Dorneno.EvdaBex
{
	public partial class DornenoUser
	{
		/// <summary>The personal document book of the user named, keyed like the user's other own books.</summary>
		public string PersonalBookKey(string sUserName)
		{
			return "PERSONAL_" + ToUserKey18(sUserName);
		}

		/// <summary>Removes a variable of the user named.</summary>
		public bool DeleteUserVar(string sUserName, string sName)
		{
			return m_App.DataConn.SqlExec(UserVarCommand("DELETE FROM USER_VAR WHERE USER_KEY = @p0 AND SESSION_VARIABLE = @p1", Normalize(sUserName), sName)) > 0;
		}

		/// <summary>Every status of the key and kind (this user's, for kind 0): SESSION_VARIABLE, SESSION_VALUE...</summary>
		public DataTable GetAppStatusAsTable(string sKey, int iKind)
		{
			var ds = new DataSet();
			m_App.DataConn.SqlQuery(AppStatusCommand("SELECT USER_KEY, MENU_KEY, STATUS_KIND, SESSION_VARIABLE, SESSION_VALUE FROM APP_STATUS WHERE MENU_KEY = @p0 AND STATUS_KIND = @p1",
				sKey, iKind, null, null), ds, "APP_STATUS");
			return ds.Tables["APP_STATUS"];
		}

		/// <summary>Removes every status of the key and kind (this user's, for kind 0).</summary>
		public bool DeleteAppStatus(string sKey, int iKind)
		{
			return m_App.DataConn.SqlExec(AppStatusCommand("DELETE FROM APP_STATUS WHERE MENU_KEY = @p0 AND STATUS_KIND = @p1", sKey, iKind, null, null)) > 0;
		}
	}
}

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>True when a relation type holds items of the child type under items of the parent type.</summary>
		public bool RelTypeExists(string sParentType, string sChildType)
		{
			return m_App.DataConn.SqlFirstNum(Command("SELECT COUNT(*) FROM RELTYPE WHERE PARENT_TYPE = {0} AND CHILD_TYPE = {1}",
				(sParentType ?? String.Empty).Trim().ToUpperInvariant(), (sChildType ?? String.Empty).Trim().ToUpperInvariant())) > 0;
		}
	}

	public partial class App
	{
		/// <summary>A value of the registry key as text; "" when it is not there.</summary>
		public string GetRegistrySetting(RegistryKey rk, string sName)
		{
			object o = rk == null ? null : rk.GetValue(sName);
			return o == null ? String.Empty : Convert.ToString(o);
		}
	}
}
