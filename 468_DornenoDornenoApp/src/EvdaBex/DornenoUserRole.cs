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

		/// <summary>The roles that hold at least one user: ITEM_KEY and SUBJECT1 (the name), by name.</summary>
		public static DataSet GetUserRolesWithUsers(App app)
		{
			var ds = new DataSet("ITEM");
			app.DataConn.SqlQuery("SELECT DISTINCT I.ITEM_KEY, I.SUBJECT1 FROM ITEM I INNER JOIN ITEMREL R ON R.PARENT_KEY = I.ITEM_KEY"
				+ " WHERE I.ITEMTYPE_KEY = 'USRROLE' AND I.ITEM_DELETED IS NULL AND R.CHILD_TYPE = 'USRINFO' AND R.ITEMREL_DELETED IS NULL ORDER BY I.SUBJECT1", ds, "ITEM");
			return ds;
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
