// The user the application works for: set by the caller (App.User = new DornenoUser(app, name)), as the
// background processes and pages do; user names are kept upper-cased and trimmed, as the user items store them.
using System;
using System.Data;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial class DornenoUser
	{
		/// <summary>The warnings a user can switch off (the site shows them by name, upper case).</summary>
		public enum WarningID { HandleActivity, HandleSetting }

		private readonly App m_App;
		private string m_sLanguage;

		/// <summary>No user yet: the name is empty until one is set.</summary>
		public DornenoUser(App app)
			: this(app, null)
		{
		}

		public DornenoUser(App app, string sUserName)
		{
			m_App = app;
			UserName = Normalize(sUserName);
		}

		public string UserName { get; private set; }

		/// <summary>The user's language: the user variable LANGUAGE (read once), where a language set is kept for the user's
		/// next requests; the application's default language until one is set.</summary>
		public string Language
		{
			get
			{
				if (m_sLanguage == null && m_App != null && UserName.Length > 0)
					m_sLanguage = GetUserVar("LANGUAGE");
				return string.IsNullOrEmpty(m_sLanguage) && m_App != null ? m_App.Config.DefaultLanguage : m_sLanguage ?? string.Empty;
			}
			set
			{
				if (m_App != null && UserName.Length > 0 && string.Compare(Language, value, true) != 0)
					SetUserVar("LANGUAGE", value);
				m_sLanguage = value;
			}
		}

		public string GetLanguage()
		{
			return Language;
		}

		/// <summary>The named user's language: this user's, else the user variable LANGUAGE of that user, else the
		/// application's default language.</summary>
		public string GetLanguage(string sUserName)
		{
			if (string.Compare(Normalize(sUserName), UserName, true) == 0)
				return Language;
			return GetUserVar(sUserName, "LANGUAGE", m_App.Config.DefaultLanguage);
		}

		/// <summary>The user's name as the keys of the user's own items hold it ("AB_ACTIVE_" + key, "AB_FORWARDED_" + key):
		/// upper-cased, at most 18 characters, so that prefix and key fit an item key.</summary>
		public static string ToUserKey18(string sUserName)
		{
			string s = Normalize(sUserName);
			return s.Length > 18 ? s.Substring(0, 18) : s;
		}

		public string UserKey18
		{
			get { return ToUserKey18(UserName); }
		}

		/// <summary>The item key of the user's own user item; empty when the user is not known.</summary>
		public string UserItemKey
		{
			get
			{
				string sItemKey;
				FindUserByName(m_App, UserName, out sItemKey);
				return sItemKey;
			}
		}

		/// <summary>The name of the user whose user item (USRINFO) has that e-mail address (EMAIL1); empty when there is none.</summary>
		public string UserNameFromEmailAddress(string sEmailAddress)
		{
			if (String.IsNullOrEmpty(sEmailAddress))
				return String.Empty;
			string sItemKey = m_App.DataConn.SqlFirstString(m_App.ParamCommand("SELECT ITEM_KEY FROM ITEM WHERE ITEMTYPE_KEY = 'USRINFO' AND ITEM_DELETED IS NULL AND UPPER(EMAIL1) = {0}",
				sEmailAddress.Trim().ToUpperInvariant())).ConvertNullAndTrim();
			return sItemKey.Length == 0 ? String.Empty : UserNameFromItemKey(sItemKey);
		}

		/// <summary>The name of the user whose user item has that key; empty when there is none.</summary>
		public string UserNameFromItemKey(string sItemKey)
		{
			string sUserName;
			FindUserByItemKey(m_App, sItemKey, out sUserName);
			return sUserName;
		}

		public string GetUserVar(string sName)
		{
			return GetUserVar(UserName, sName, string.Empty);
		}

		public string GetUserVar(string sName, string sDefault)
		{
			return GetUserVar(UserName, sName, sDefault);
		}

		/// <summary>A variable of the user (USER_VAR, keyed by user name); the default when it is not set.</summary>
		public string GetUserVar(string sUserName, string sName, string sDefault)
		{
			string s = m_App.DataConn.SqlFirstString(UserVarCommand("SELECT SESSION_VALUE FROM USER_VAR WHERE USER_KEY = @p0 AND SESSION_VARIABLE = @p1",
				Normalize(sUserName), sName)).ConvertNullAndTrim();
			return s.Length == 0 ? sDefault : s;
		}

		/// <summary>The address type the user chose for new contacts' addresses (the user variable DEFAULTADDRESSTYPE);
		/// "" when none.</summary>
		public string DefaultAddressType
		{
			get { return GetUserVar("DEFAULTADDRESSTYPE"); }
			set { SetUserVar("DEFAULTADDRESSTYPE", value); }
		}

		public bool SetUserVar(string sName, string sValue)
		{
			return SetUserVar(UserName, sName, sValue);
		}

		public bool SetUserVar(string sUserName, string sName, string sValue)
		{
			m_App.DataConn.SqlExec(UserVarCommand("DELETE FROM USER_VAR WHERE USER_KEY = @p0 AND SESSION_VARIABLE = @p1", Normalize(sUserName), sName));
			return m_App.DataConn.SqlExec(UserVarCommand("INSERT INTO USER_VAR (USER_KEY, SESSION_VARIABLE, SESSION_VALUE) VALUES (@p0, @p1, @p2)",
				Normalize(sUserName), sName, sValue ?? string.Empty)) > 0;
		}

		/// <summary>True when the user's own user item marks an administrator (BOL1, as OGaltaNiaUser.IsAdmin reads it)
		/// and is neither disabled (BOL6) nor deleted.</summary>
		public bool IsAdminUser()
		{
			string sItemKey = UserItemKey;
			if (sItemKey.Length == 0)
				return false;
			return m_App.DataConn.SqlFirstNum(UserVarCommand("SELECT COUNT(*) FROM ITEM WHERE ITEM_KEY = @p0 AND BOL1 = 1 AND (BOL6 IS NULL OR BOL6 <> 1) AND ITEM_DELETED IS NULL",
				sItemKey)) > 0;
		}

		private IDbCommand UserVarCommand(string sSql, params object[] aoValues)
		{
			IDbCommand cmd = m_App.DataConn.Connection.CreateCommand();
			cmd.CommandText = sSql;
			for (int i = 0; i < aoValues.Length; i++)
			{
				IDbDataParameter par = cmd.CreateParameter();
				par.ParameterName = "@p" + i;
				par.Value = aoValues[i];
				cmd.Parameters.Add(par);
			}
			return cmd;
		}

		/// <summary>Finds the user of that name among the users (DORNENO_USER, as OGaltaNiaUser stores them: name and
		/// item key encrypted, each with its check value); true when found, with the user's item key.</summary>
		public static bool FindUserByName(App app, string sUserName, out string sItemKey)
		{
			sItemKey = string.Empty;
			DataTable dt = Users(app, "USER_KCV", NortaLia.DornenoGetKCV(Normalize(sUserName)));
			if (dt.Rows.Count == 0)
				return false;
			sItemKey = Decrypt(dt.Rows[0]["ITEM_KEY"]);
			return true;
		}

		/// <summary>As above, with the user's profiles (the |-list of the user's DORNENO_USER row).</summary>
		public static bool FindUserByName(App app, string sUserName, out string sItemKey, out string sUserProfileKey)
		{
			sUserProfileKey = string.Empty;
			if (!FindUserByName(app, sUserName, out sItemKey))
				return false;
			sUserProfileKey = DornenoGlobal.ConvertNullAndTrim(app.DataConn.SqlFirstString(app.ParamCommand("SELECT USERPROFILE_KEY FROM DORNENO_USER WHERE USER_KCV = {0}",
				NortaLia.DornenoGetKCV(Normalize(sUserName)))));
			return true;
		}

		public static bool FindUserByName(App app, string sUserName)
		{
			string sItemKey;
			return FindUserByName(app, sUserName, out sItemKey);
		}

		/// <summary>Finds the user whose user item has that key; true when found, with the user's name (the user
		/// item's TEXT7, where OGaltaNiaUser keeps it; the encrypted name holds its first 16 characters only).</summary>
		public static bool FindUserByItemKey(App app, string sItemKey, out string sUserName)
		{
			sUserName = string.Empty;
			sItemKey = (sItemKey ?? string.Empty).Trim();
			DataTable dt = Users(app, "ITEM_KCV", NortaLia.DornenoGetKCV(sItemKey));
			if (dt.Rows.Count == 0)
				return false;
			sUserName = app.Item.QueryField("TEXT7", sItemKey).ToUpperInvariant();
			if (sUserName.Length == 0)
				sUserName = Decrypt(dt.Rows[0]["USER_KEY"]);
			return true;
		}

		/// <summary>As above, with the user's DORNENO_USER row as stored: the encrypted name and its check value.</summary>
		public static bool FindUserByItemKey(App app, string sItemKey, out string sUserName, out string sEncUserName, out string sEncUserKcv)
		{
			sEncUserName = sEncUserKcv = string.Empty;
			if (!FindUserByItemKey(app, sItemKey, out sUserName))
				return false;
			DataRow dr = Users(app, "ITEM_KCV", NortaLia.DornenoGetKCV((sItemKey ?? string.Empty).Trim())).Rows[0];
			sEncUserName = DornenoGlobal.ConvertNullAndTrim(dr["USER_KEY"]);
			sEncUserKcv = DornenoGlobal.ConvertNullAndTrim(dr["USER_KCV"]);
			return true;
		}

		/// <summary>All users: their user items (USRINFO, ITEM_KEY).</summary>
		public static DataTable GetAllUserList(App app)
		{
			DataSet ds = new DataSet();
			app.DataConn.SqlQuery("SELECT ITEM_KEY FROM ITEM WHERE ITEMTYPE_KEY = 'USRINFO' AND ITEM_DELETED IS NULL", ds, "ITEM");
			return ds.Tables["ITEM"];
		}

		private static DataTable Users(App app, string sKcvColumn, string sKcv)
		{
			IDbCommand cmd = app.DataConn.Connection.CreateCommand();
			IDbDataParameter par = cmd.CreateParameter();
			par.ParameterName = "@kcv";
			par.Value = sKcv;
			cmd.Parameters.Add(par);
			cmd.CommandText = "SELECT USER_KEY, USER_KCV, ITEM_KEY, ACCESS_CODE FROM DORNENO_USER WHERE " + sKcvColumn + " = @kcv";
			DataSet ds = new DataSet();
			app.DataConn.SqlQuery(cmd, ds, "DORNENO_USER");
			return ds.Tables["DORNENO_USER"];
		}

		private static string Decrypt(object oValue)
		{
			string s = DornenoGlobal.ConvertNullAndTrim(oValue);
			return s.Length == 0 ? s : NortaLia.DornenoDecrypt(s).Trim();
		}

		private static string Normalize(string sUserName)
		{
			return (sUserName ?? string.Empty).Trim().ToUpperInvariant();
		}
	}

	/// <summary>Outcome of a user name or password change; the faults add up as flags.</summary>
	[Flags]
	public enum ChangePasswordResult
	{
		NoError = 0,
		Success = NoError,
		None = NoError,
		NoUserName = 1
	}
}
