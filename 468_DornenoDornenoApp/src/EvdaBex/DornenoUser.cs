// The user the application works for: set by the caller (App.User = new DornenoUser(app, name)), as the
// background processes and pages do; user names are kept upper-cased and trimmed, as the user items store them.
using System;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial class DornenoUser
	{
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

		/// <summary>The user's language; the application's default language until one is set.</summary>
		public string Language
		{
			get { return string.IsNullOrEmpty(m_sLanguage) && m_App != null ? m_App.Config.DefaultLanguage : m_sLanguage ?? string.Empty; }
			set { m_sLanguage = value; }
		}

		public string GetLanguage()
		{
			return Language;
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

		private static string Normalize(string sUserName)
		{
			return (sUserName ?? string.Empty).Trim().ToUpperInvariant();
		}
	}
}
