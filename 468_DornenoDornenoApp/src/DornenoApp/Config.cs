// The application's settings, which the first commit uses and declares nowhere: written from the
// members its callers use. A setting is the key of that name in the application's QuanoBex.ini
// section, else the global variable of that name; global variables and memos are the GLOBAL_VAR and
// GLOBALMEMO rows of the database.
using System;
using System.Collections.Specialized;
using System.Data;
using Dorneno.EvdaBex;

namespace Dorneno.DornenoApp
{
	public partial class Config
	{
		private readonly App m_App;

		public Config(App app, IniFile ifIni)
		{
			m_App = app;
			IniFile = ifIni;
			AppSettings = new NameValueCollection();
		}

		public IniFile IniFile { get; private set; }

		public NameValueCollection AppSettings { get; set; }

		public bool ConnectedWithIniFile
		{
			get { return IniFile != null; }
		}

		/// <summary>A setting's text: the application's settings first, then its ini section, then the global variable of its name
		/// (where the settings imported through the management site are kept for every server).</summary>
		public string S(string sKey)
		{
			string s = AppSettings == null ? null : AppSettings[sKey];
			if (s == null && IniFile != null)
				s = IniFile.IniReadValue(sKey);
			if (String.IsNullOrEmpty(s) && sKey != null)
				GlobalConfigVars().TryGetValue(sKey, out s);
			return s ?? String.Empty;
		}

		private System.Collections.Generic.Dictionary<string, string> m_dictGlobalConfigVars;
		private DateTime m_dtGlobalConfigVarsRead;
		[ThreadStatic]
		private static bool s_bReadingGlobalConfigVars;

		/// <summary>The global variables (read at most once a minute, and again after one is set), for the settings; those read
		/// before while the database is not open or while they are read.</summary>
		private System.Collections.Generic.Dictionary<string, string> GlobalConfigVars()
		{
			var dict = m_dictGlobalConfigVars;
			if ((dict != null && DateTime.UtcNow - m_dtGlobalConfigVarsRead < TimeSpan.FromMinutes(1))
				|| s_bReadingGlobalConfigVars || m_App.DataConn == null || m_App.DataConn.Connection == null)
				return dict ?? new System.Collections.Generic.Dictionary<string, string>();
			dict = new System.Collections.Generic.Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			s_bReadingGlobalConfigVars = true;
			try
			{
				DataSet ds = new DataSet();
				m_App.DataConn.SqlQuery("SELECT SESSION_VARIABLE, SESSION_VALUE FROM GLOBAL_VAR", ds, "GLOBAL_VAR");
				if (ds.Tables.Count > 0)
					foreach (DataRow dr in ds.Tables[0].Rows)
						dict[dr[0].ConvertNullAndTrim()] = dr[1].ConvertNullAndTrim();
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine(ex);
			}
			finally
			{
				s_bReadingGlobalConfigVars = false;
			}
			m_dtGlobalConfigVarsRead = DateTime.UtcNow;
			return m_dictGlobalConfigVars = dict;
		}

		private bool B(string sKey)
		{
			return S(sKey).ConvertNullToBool();
		}

		public bool DisableSqlParameterParsing { get { return m_bDisableSqlParameterParsing ?? B("DISABLESQLPARAMETERPARSING"); } set { m_bDisableSqlParameterParsing = value; } }
		private bool? m_bDisableSqlParameterParsing;
		public bool IndexByUserProfile { get { return B("INDEXBYUSERPROFILE"); } }
		public bool UseOracleDataClient { get { return B("USEORACLEDATACLIENT"); } }
		public bool AlwaysWriteGlobalConfigVar { get { return m_bAlwaysWriteGlobalConfigVar ?? B("ALWAYSWRITEGLOBALCONFIGVAR"); } set { m_bAlwaysWriteGlobalConfigVar = value; } }
		private bool? m_bAlwaysWriteGlobalConfigVar;
		public bool ThrowErrorOnTimeOut { get { return m_bThrowErrorOnTimeOut ?? B("THROWERRORONTIMEOUT"); } set { m_bThrowErrorOnTimeOut = value; } }
		private bool? m_bThrowErrorOnTimeOut;
		public bool IsProfiling { get { return m_bIsProfiling ?? B("ISPROFILING"); } set { m_bIsProfiling = value; } }
		private bool? m_bIsProfiling;
		public bool ExternalSearchEngineConfigured { get { return S("EXTERNALSEARCHENGINEURL").Length > 0; } }
		public bool KeepOutdatedCache { get { return B("KEEPOUTDATEDCACHE"); } }
		public bool EnableUnicodeSupport { get { return B("ENABLEUNICODESUPPORT"); } }
		public bool DisableIndexHints { get { return B("DISABLEINDEXHINTS"); } }
		public bool DatabaseFileStorageEnabled { get { return B("DATABASEFILESTORAGEENABLED"); } }
		public int MaxParameterCount { get { return S("MAXPARAMETERCOUNT").ConvertNullToInt32(); } }
		public int MaxFileLockTime { get { return S("MAXFILELOCKTIME").ConvertNullToInt32(); } }
		public string ConnectionStringAppendix { get { return S("CONNECTIONSTRINGAPPENDIX"); } }
		public string SQLDirPath { get { return S("SQLDIRPATH"); } }
		public string DllVersion { get { return typeof(Config).Assembly.GetName().Version.ToString(); } }
		public string RequestUrl { get { return S("REQUESTURL"); } }
		public string BaseUrl { get { return S("BASEURL"); } }
		public string AzureStorageConnectionString { get { return S("AZURESTORAGECONNECTIONSTRING"); } }
		public string S3ServiceUrl { get { return S("S3SERVICEURL"); } }
		public string ExtraIndexes { get { return S("EXTRAINDEXES"); } }

		public string GetGlobalVar(string sName, bool bNoCache)
		{
			return GetGlobalVar(sName);
		}

		/// <summary>The variable's value, else the default given.</summary>
		public string GetGlobalVar(string sName, string sDefault, string sUnused, bool bNoCache)
		{
			string s = GetGlobalVar(sName);
			return String.IsNullOrEmpty(s) ? sDefault : s;
		}

		/// <summary>The variable's value, else the default given.</summary>
		public string GetGlobalVar(string sName, string sDefault, bool bNoCache)
		{
			return GetGlobalVar(sName, sDefault, null, bNoCache);
		}

		/// <summary>The variable's value, else the default given.</summary>
		public string GetGlobalVar(string sName, string sDefault)
		{
			return GetGlobalVar(sName, sDefault, null, false);
		}

		public string GetGlobalVar(string sName)
		{
			IDbCommand cmd = Command("SELECT SESSION_VALUE FROM GLOBAL_VAR WHERE SESSION_VARIABLE = @p0", sName);
			return m_App.DataConn.SqlFirstString(cmd) ?? String.Empty;
		}

		public bool SetGlobalVar(string sName, string sValue)
		{
			m_dictGlobalConfigVars = null;
			m_App.DataConn.SqlExec(Command("DELETE FROM GLOBAL_VAR WHERE SESSION_VARIABLE = @p0", sName));
			return m_App.DataConn.SqlExec(Command("INSERT INTO GLOBAL_VAR (SESSION_VARIABLE, SESSION_VALUE) VALUES (@p0, @p1)", sName, sValue)) > 0;
		}

		public bool SetGlobalVar(string sName, string sValue, string sUnused, bool bNoCache)
		{
			return SetGlobalVar(sName, sValue);
		}

		public string GetGlobalMemo(string sName)
		{
			return m_App.DataConn.SqlFirstString(Command("SELECT SESSION_MEMO FROM GLOBALMEMO WHERE SESSION_VARIABLE = @p0", sName)) ?? String.Empty;
		}

		public string GetGlobalMemo(string sName, bool bNoCache)
		{
			return GetGlobalMemo(sName);
		}

		public bool SetGlobalMemo(string sName, string sMemo, bool bNoCache)
		{
			return SetGlobalMemo(sName, sMemo);
		}

		public bool SetGlobalMemo(string sName, string sMemo)
		{
			m_App.DataConn.SqlExec(Command("DELETE FROM GLOBALMEMO WHERE SESSION_VARIABLE = @p0", sName));
			return m_App.DataConn.SqlExec(Command("INSERT INTO GLOBALMEMO (SESSION_VARIABLE, SESSION_MEMO) VALUES (@p0, @p1)", sName, sMemo)) > 0;
		}

		public bool DeleteGlobalMemo(string sName)
		{
			return m_App.DataConn.SqlExec(Command("DELETE FROM GLOBALMEMO WHERE SESSION_VARIABLE = @p0", sName)) > 0;
		}

		private IDbCommand Command(string sSql, params object[] aoValues)
		{
			IDbCommand cmd = m_App.DataConn.Connection.CreateCommand();
			cmd.CommandText = sSql;
			for (int i = 0; i < aoValues.Length; i++)
			{
				IDbDataParameter par = cmd.CreateParameter();
				par.ParameterName = "@p" + i;
				par.Value = aoValues[i] ?? DBNull.Value;
				cmd.Parameters.Add(par);
			}
			return cmd;
		}
	}
}
