// User roles, which the object model (304) lists and the first commit declares nowhere: a role is a USRROLE item whose
// SUBJECT1 is its name (as OGaltaNiaUserRole reads it); the users in it are the user items (USRINFO) it is linked to as
// parent.
using System;
using System.Data;
using System.Text;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;

namespace Dorneno.EvdaBex
{
	public partial class DornenoUserRole
	{
		private readonly App m_App;

		public DornenoUserRole(App app)
			: this(app, null)
		{
		}

		public DornenoUserRole(App app, string sUserRoleKey)
		{
			m_App = app;
			UserRoleKey = sUserRoleKey ?? String.Empty;
		}

		public string UserRoleKey { get; private set; }

		/// <summary>The user items in the role (table ITEM), filtered by the condition given (on the ITEM columns, alias I) when there is one.</summary>
		public DataSet GetUsersWithinRole(string sFilterSql)
		{
			string sSql = "SELECT I.* FROM ITEM I INNER JOIN ITEMREL R ON R.CHILD_KEY = I.ITEM_KEY WHERE R.PARENT_KEY = @role"
				+ " AND R.PARENT_TYPE = 'USRROLE' AND R.CHILD_TYPE = 'USRINFO' AND R.ITEMREL_DELETED IS NULL AND I.ITEM_DELETED IS NULL";
			if (!String.IsNullOrEmpty(sFilterSql))
				sSql += " AND (" + sFilterSql + ")";
			IDbCommand cmd = m_App.DataConn.Connection.CreateCommand();
			cmd.CommandText = sSql + " ORDER BY I.SURNAME, I.FIRSTNAME";
			IDbDataParameter par = cmd.CreateParameter();
			par.ParameterName = "@role";
			par.Value = UserRoleKey;
			cmd.Parameters.Add(par);
			var ds = new DataSet("ITEM");
			m_App.DataConn.SqlQuery(cmd, ds, "ITEM");
			return ds;
		}

		/// <summary>All user roles (live USRROLE items): ITEM_KEY and SUBJECT1 (the name), by name, in a table of that name.</summary>
		public DataTable GetAllUserRoles(string sTableName)
		{
			var ds = new DataSet("ITEM");
			m_App.DataConn.SqlQuery("SELECT ITEM_KEY, SUBJECT1 FROM ITEM WHERE ITEMTYPE_KEY = 'USRROLE' AND ITEM_DELETED IS NULL ORDER BY SUBJECT1", ds, sTableName);
			return ds.Tables[sTableName];
		}

		/// <summary>The roles that hold at least one user: ITEM_KEY and SUBJECT1 (the name), by name.</summary>
		public static DataSet GetUserRolesWithUsers(App app)
		{
			var ds = new DataSet("ITEM");
			app.DataConn.SqlQuery("SELECT DISTINCT I.ITEM_KEY, I.SUBJECT1 FROM ITEM I INNER JOIN ITEMREL R ON R.PARENT_KEY = I.ITEM_KEY"
				+ " WHERE I.ITEMTYPE_KEY = 'USRROLE' AND I.ITEM_DELETED IS NULL AND R.CHILD_TYPE = 'USRINFO' AND R.ITEMREL_DELETED IS NULL ORDER BY I.SUBJECT1", ds, "ITEM");
			return ds;
		}

		private static readonly System.Collections.Concurrent.ConcurrentDictionary<string, string> s_KeysByName = new System.Collections.Concurrent.ConcurrentDictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		/// <summary>The key a role's action books carry (AB_&lt;STATE&gt;_&lt;key&gt;, as Item.InitActionBook makes them for the
		/// role): its name without the characters an item key may not hold, as a user's 18-character key.</summary>
		public string ToUserRoleKey18(string sUserRoleName)
		{
			return DornenoUser.ToUserKey18(ReplaceIllegalCharacters(sUserRoleName, String.Empty));
		}

		/// <summary>The root action book of the role of that name.</summary>
		public string GetActionBookKey(string sUserRoleName)
		{
			return "AB_ROOT_" + ToUserRoleKey18(sUserRoleName);
		}

		/// <summary>The item key of the live role of that name (its SUBJECT1), kept once found; "" when there is none.</summary>
		public string GetUserRoleKeyFromName(string sUserRoleName)
		{
			string sKey;
			if (s_KeysByName.TryGetValue(sUserRoleName ?? String.Empty, out sKey))
				return sKey;
			IDbCommand cmd = m_App.DataConn.Connection.CreateCommand();
			cmd.CommandText = "SELECT ITEM_KEY FROM ITEM WHERE ITEMTYPE_KEY = 'USRROLE' AND ITEM_DELETED IS NULL AND SUBJECT1 = @name";
			IDbDataParameter par = cmd.CreateParameter();
			par.ParameterName = "@name";
			par.Value = sUserRoleName ?? String.Empty;
			cmd.Parameters.Add(par);
			sKey = (m_App.DataConn.SqlFirstString(cmd) ?? String.Empty).Trim();
			if (sKey.Length > 0)
				s_KeysByName[sUserRoleName] = sKey;
			return sKey;
		}

		/// <summary>Forgets the key kept for the role of that name (after a rename).</summary>
		public void ClearUserRoleKeyFromNameCache(string sUserRoleName)
		{
			string sKey;
			s_KeysByName.TryRemove(sUserRoleName ?? String.Empty, out sKey);
		}

		/// <summary>The role name with every character that may not stand in an item key (other than letters, digits
		/// and '_') replaced, as the role's action book keys use it.</summary>
		public static string ReplaceIllegalCharacters(string sName, string sReplacement)
		{
			var sb = new StringBuilder();
			foreach (char c in sName ?? String.Empty)
				sb.Append(Char.IsLetterOrDigit(c) && c < 128 || c == '_' ? c.ToString() : sReplacement);
			return sb.ToString();
		}
	}
}

namespace Dorneno.DornenoApp
{
	public partial class App
	{
		private Dorneno.EvdaBex.DornenoUserRole m_UserRole;

		/// <summary>The user roles of the application.</summary>
		public Dorneno.EvdaBex.DornenoUserRole UserRole
		{
			get { return m_UserRole ?? (m_UserRole = new Dorneno.EvdaBex.DornenoUserRole(this)); }
		}
	}
}
