// The application's texts per language, which the object model (304) shows and the first commit declares nowhere:
// DORNENO_STRING rows (STRING_KEY, LANGUAGE_CODE, STRING_TYPE (SINGULAR when empty, PLURAL...), DESCRIPTION). A text
// that is not there is the string resource of that key (App.LoadString).
using System;
using System.Data;
using Dorneno.DornenoApp.Db;

namespace Dorneno.DornenoApp
{
	/// <summary>Keys of the application's own texts.</summary>
	public static class DornenoAppStrings
	{
		public const string HIERARCHICALSUBBOOKHEADER = "HIERARCHICALSUBBOOKHEADER";
		public const string METADATA = "METADATA";
		public const string STR_EXCLUSIVEDOCS = "STR_EXCLUSIVEDOCS";
		public const string STR_FOLDERCDECISION = "STR_FOLDERCDECISION";
	}

	public partial class App
	{
		public string GetDornenoString(string sStringKey)
		{
			return GetDornenoString(sStringKey, User == null ? Config.DefaultLanguage : User.Language, "SINGULAR");
		}

		public string GetDornenoString(string sStringKey, string sLanguage)
		{
			return GetDornenoString(sStringKey, sLanguage, "SINGULAR");
		}

		/// <summary>The text of the key in the language and of the type; the string resource of the key when there is none.</summary>
		public string GetDornenoString(string sStringKey, string sLanguage, string sStringType)
		{
			string s = FindDornenoString(sStringKey, sLanguage, sStringType);
			return s.Length > 0 ? s : LoadString(sStringKey);
		}

		private readonly System.Collections.Concurrent.ConcurrentDictionary<string, string> m_TableStrings = new System.Collections.Concurrent.ConcurrentDictionary<string, string>();

		/// <summary>Keeps the text of a table's row (for instance an ITEMTYPE's plural) that a query has read, for the language.</summary>
		public void AddToDornenoStringCache(string sTable, string sKey, string sStringType, string sLanguage, string sText)
		{
			m_TableStrings[TableStringKey(sTable, sKey, sStringType, sLanguage)] = sText ?? String.Empty;
		}

		/// <summary>The text of a table's row in the user's language: kept from a query, else the DORNENO_STRING text of the
		/// row's key, else the key.</summary>
		public string GetDornenoStringFromTable(string sTable, string sKey, string sStringType)
		{
			string sLanguage = User == null ? Config.DefaultLanguage : User.Language;
			string s;
			if (m_TableStrings.TryGetValue(TableStringKey(sTable, sKey, sStringType, sLanguage), out s) && s.Length > 0)
				return s;
			s = FindDornenoString(sKey, sLanguage, sStringType);
			return s.Length > 0 ? s : sKey ?? String.Empty;
		}

		private static string TableStringKey(string sTable, string sKey, string sStringType, string sLanguage)
		{
			return String.Join("|", sTable, sKey, sStringType, sLanguage).ToUpperInvariant();
		}

		/// <summary>The text of the key in the language and of the type; "" when there is none.</summary>
		public string FindDornenoString(string sStringKey, string sLanguage, string sStringType)
		{
			if (String.IsNullOrEmpty(sStringKey))
				return String.Empty;
			bool bSingular = String.IsNullOrEmpty(sStringType) || String.Compare(sStringType, "SINGULAR", true) == 0;
			IDbCommand cmd = DataConn.Connection.CreateCommand();
			cmd.CommandText = "SELECT DESCRIPTION FROM DORNENO_STRING WHERE STRING_KEY = @p0 AND LANGUAGE_CODE = @p1 AND "
				+ (bSingular ? "(STRING_TYPE IS NULL OR STRING_TYPE = '' OR STRING_TYPE = 'SINGULAR')" : "STRING_TYPE = @p2");
			foreach (var kv in new[] { Tuple.Create("@p0", sStringKey), Tuple.Create("@p1", sLanguage ?? String.Empty), Tuple.Create("@p2", (sStringType ?? String.Empty).ToUpperInvariant()) })
			{
				IDbDataParameter par = cmd.CreateParameter();
				par.ParameterName = kv.Item1;
				par.Value = kv.Item2;
				cmd.Parameters.Add(par);
			}
			return (DataConn.SqlFirstString(cmd) ?? String.Empty).Trim();
		}
	}
}

namespace Dorneno.EvdaBex
{
	using Dorneno.DornenoApp;

	/// <summary>A text of the application by its key (see App.GetDornenoString).</summary>
	public partial class DornenoString
	{
		private readonly App m_App;
		private readonly string m_sKey;

		public DornenoString(App app, string sStringKey)
		{
			m_App = app;
			m_sKey = sStringKey;
		}

		public bool Exists(string sStringType, string sLanguage)
		{
			return m_App.FindDornenoString(m_sKey, sLanguage, sStringType).Length > 0;
		}

		/// <summary>Adds the text of the key in the language (one text per key and language), of the type given.</summary>
		public bool NewDornenoString(string sStringKey, string sStringType, string sDescription, string sLanguage)
		{
			return m_App.DataConn.SqlExec(m_App.ParamCommand("INSERT INTO DORNENO_STRING (STRING_KEY, LANGUAGE_CODE, STRING_TYPE, DESCRIPTION) VALUES ({0}, {1}, {2}, {3})",
				sStringKey ?? m_sKey, sLanguage ?? String.Empty, (sStringType ?? String.Empty).ToUpperInvariant(), sDescription ?? String.Empty)) > 0;
		}

		/// <summary>Replaces the text of this key in the language, with its type; the last flag does not change it.</summary>
		public bool SetValue(string sStringType, string sDescription, string sLanguage, bool bFlag)
		{
			return m_App.DataConn.SqlExec(m_App.ParamCommand("UPDATE DORNENO_STRING SET STRING_TYPE = {0}, DESCRIPTION = {1} WHERE STRING_KEY = {2} AND LANGUAGE_CODE = {3}",
				(sStringType ?? String.Empty).ToUpperInvariant(), sDescription ?? String.Empty, m_sKey, sLanguage ?? String.Empty)) > 0;
		}

		/// <summary>The text of the type in the user's language.</summary>
		public string ToString(string sStringType)
		{
			return ToString(sStringType, m_App.User == null ? m_App.Config.DefaultLanguage : m_App.User.Language);
		}

		public string ToString(string sStringType, string sLanguage)
		{
			return m_App.GetDornenoString(m_sKey, sLanguage, sStringType);
		}

		public override string ToString()
		{
			return m_App.GetDornenoString(m_sKey);
		}
	}
}
