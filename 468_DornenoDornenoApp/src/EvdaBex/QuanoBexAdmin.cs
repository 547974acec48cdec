// What the management site (357's list providers and QuanoBexGlobal) calls on the engine's profiles, filters and
// helpers and the first commit declares nowhere; written from those callers.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;

namespace Dorneno.EvdaBex
{
	public partial class DornenoUserProfile
	{
		/// <summary>The profile every user holds without one given: shown as the default profile, never linked.</summary>
		public const string PROFILE1 = "PROFILE1";

		public DornenoUserProfile()
		{
		}

		/// <summary>The profile of that key (USERPROFILE).</summary>
		public DornenoUserProfile(string sProfileKey, App app)
		{
			Application = app;
			ProfileKey = (sProfileKey ?? String.Empty).Trim();
			ProfileName = app.DataConn.SqlFirstString(app.ParamCommand("SELECT PROFILE_NAME FROM USERPROFILE WHERE USERPROFILE_KEY = {0}", ProfileKey)).ConvertNullAndTrim();
		}

		public App Application { get; set; }

		public string ProfileKey { get; private set; }

		public string ProfileName { get; set; }

		/// <summary>The query of the profiles list (the profiles table as U, its WHERE begun), without the default
		/// profile; with keys given, only those profiles. The key is also given as ITEM_KEY, the key of a list's row that
		/// the callers read.</summary>
		public StringBuilder GetAllUserProfilesQuery(IEnumerable<string> profileKeys)
		{
			StringBuilder sb = new StringBuilder("SELECT U.USERPROFILE_KEY, U.USERPROFILE_KEY AS ITEM_KEY, U.PROFILE_NAME FROM USERPROFILE U WHERE U.USERPROFILE_KEY <> '" + PROFILE1 + "'");
			if (profileKeys != null && profileKeys.Any())
				sb.Append(" AND ").Append(DornenoGlobal.GetFilterQueryFromKeyBatch(profileKeys, Application.DataConn.DbType, true, "U.USERPROFILE_KEY"));
			return sb;
		}

		/// <summary>The |-list of profile keys without the default profile.</summary>
		public static string RemoveProfile1(string sProfiles)
		{
			return String.Join("|", (sProfiles ?? String.Empty).Split('|').Where(s => string.Compare(s.Trim(), PROFILE1, true) != 0).ToArray());
		}

		/// <summary>The item keys of the users that hold the profile, a |-list; "" when none do.</summary>
		public static string FindLinkedUsers(App app, string sProfileKey)
		{
			return String.Join("|", new DornenoUserProfileProvider(app).GetLinkedUserItemKeys(sProfileKey ?? String.Empty).ToArray());
		}

		private DataTable m_dtLinkedUsers;

		/// <summary>The user items (ITEM rows, with the user name as USERNAME) of the users that hold the profile; the
		/// profile keeps the table for <see cref="UpdateUsersDetails"/>.</summary>
		public DataTable GetUsersLinkedToProfile()
		{
			List<string> keys = new DornenoUserProfileProvider(Application).GetLinkedUserItemKeys(ProfileKey ?? String.Empty);
			m_dtLinkedUsers = Application.ParamQuery("ITEM", "SELECT ITEM.*, TEXT7 AS USERNAME FROM ITEM WHERE ITEMTYPE_KEY = 'USRINFO' AND ITEM_DELETED IS NULL AND "
				+ (keys.Count == 0 ? "1 = 0" : DornenoGlobal.GetFilterQueryFromKeyBatch(keys, Application.DataConn.DbType, true, "ITEM_KEY")));
			return m_dtLinkedUsers;
		}

		/// <summary>Writes to the user items the fields changed in the table that <see cref="GetUsersLinkedToProfile"/>
		/// gave (the users' rights).</summary>
		public void UpdateUsersDetails()
		{
			if (m_dtLinkedUsers == null)
				return;
			foreach (DataRow dr in m_dtLinkedUsers.Rows)
			{
				if (dr.RowState != DataRowState.Modified)
					continue;
				foreach (DataColumn dc in m_dtLinkedUsers.Columns)
					if (dc.ColumnName != "USERNAME" && dc.ColumnName != "ITEM_KEY" && !Equals(dr[dc, DataRowVersion.Original], dr[dc]))
						Application.DataConn.SqlExec(Application.ParamCommand("UPDATE ITEM SET " + dc.ColumnName + " = {0} WHERE ITEM_KEY = {1}", dr[dc], dr["ITEM_KEY"].ConvertNullAndTrim()));
			}
			m_dtLinkedUsers.AcceptChanges();
		}
	}

	public partial class DornenoFilter
	{
		/// <summary>A filter of the same list with the same conditions, to change without changing this one.</summary>
		public DornenoFilter Clone()
		{
			DornenoFilter f = new DornenoFilter(m_App, m_Item);
			f.m_lstFilters.AddRange(m_lstFilters);
			f.m_sFilterSql = m_sFilterSql;
			f.m_sJoinTables = m_sJoinTables;
			f.GlobalFilterFields = GlobalFilterFields == null ? null : (System.Collections.Hashtable)GlobalFilterFields.Clone();
			f.ConnectIdentityFilter = ConnectIdentityFilter;
			return f;
		}

		/// <summary>The filter's condition on a list already read (a DataView's RowFilter: the same operators, quoted
		/// values and * patterns as the query's condition).</summary>
		public string GetRowFilter()
		{
			return GetFilterSQL(string.Empty);
		}
	}

	public static partial class DornenoGlobal
	{
		/// <summary>The IN condition on the column for the keys (quoted when bEncode).</summary>
		public static string GetFilterQueryFromKeyBatch(IEnumerable<string> keys, DbProvider eDbType, bool bEncode, string sColumn)
		{
			return GetFilterQueryFromKeyBatch(keys, eDbType, bEncode, sColumn, FilterQueryOperator.In, String.Empty);
		}

		/// <summary>The rows of the list once per value of the column (the first of each), in the order of the list;
		/// with bIgnoreCase values that differ in case only are the same. No column, or one the list lacks: the list.</summary>
		public static DataTable DeduplicateDataTable(string sColumn, DataTable dt, bool bIgnoreCase)
		{
			if (dt == null || String.IsNullOrEmpty(sColumn) || !dt.Columns.Contains(sColumn))
				return dt;
			DataTable dtResult = dt.Clone();
			HashSet<string> seen = new HashSet<string>(bIgnoreCase ? StringComparer.OrdinalIgnoreCase : StringComparer.Ordinal);
			foreach (DataRow dr in dt.Rows)
				if (seen.Add(ConvertNullAndTrim(dr[sColumn])))
					dtResult.ImportRow(dr);
			return dtResult;
		}
	}

	public static class DataConnQueryExtensions
	{
		/// <summary>Reads the query's rows into the data set (its first table).</summary>
		public static void SqlQuery(this IDornenoDataConn dc, string sSql, DataSet dsResult)
		{
			dc.SqlQuery(sSql, dsResult, "Table");
		}
	}
}
