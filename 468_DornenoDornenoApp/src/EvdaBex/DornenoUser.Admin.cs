// What the management site's web services (395) ask of users, relation types and the registry besides the rest,
// declared in no file: another user's personal book and variables, a menu's statuses at once, whether two item
// types are related (RELTYPE), and a value of the machine's settings key.
using System;
using System.Data;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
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

namespace Dorneno.DornenoApp
{
	public partial class Item
	{
		/// <summary>The admin container (management folder) that holds the row of the table (REL_TABLE, REL_KEY in
		/// ADMINCONTREL); "" when none does.</summary>
		public string GetAdminContainerOfItem(string sKey, string sTable)
		{
			return m_App.DataConn.SqlFirstString(Command("SELECT ADMINCONT_KEY FROM ADMINCONTREL WHERE REL_TABLE = {0} AND REL_KEY = {1}",
				(sTable ?? String.Empty).Trim().ToUpperInvariant(), (sKey ?? String.Empty).Trim())).ConvertNullAndTrim();
		}

		/// <summary>The types that books hold (ITEM_KEY) with the key of their name (STRING_KEY: STR_DOC for documents,
		/// else STR_&lt;type&gt;), in the order of RootItemTypes, as read rows (callers delete those they leave out) of a DataSet.</summary>
		public DataTable GetRootItemTypesWithStringKeys()
		{
			var dt = new DataSet().Tables.Add("ITEMTYPE");
			dt.Columns.Add("ITEM_KEY", typeof(string));
			dt.Columns.Add("STRING_KEY", typeof(string));
			foreach (string sType in RootItemTypes.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
				dt.Rows.Add(sType, sType == "DOCUMENT" ? "STR_DOC" : "STR_" + sType);
			dt.AcceptChanges();
			return dt;
		}

		/// <summary>The users (their USRINFO items: ITEM_KEY, TEXT7 the name) in one table; with bOnlyEnabled those not
		/// disabled (BOL6).</summary>
		public DataSet GetDataSetWithUserNames(bool bOnlyEnabled)
		{
			var ds = new DataSet();
			m_App.DataConn.SqlQuery(Command("SELECT ITEM_KEY, TEXT7 FROM ITEM WHERE ITEMTYPE_KEY = 'USRINFO' AND ITEM_DELETED IS NULL"
				+ (bOnlyEnabled ? " AND (BOL6 IS NULL OR BOL6 <> 1)" : String.Empty) + " ORDER BY TEXT7"), ds, "ITEM");
			return ds;
		}
	}
}
