// What the TorraDex site's base page (012's DornenoBasePage) asks of the application for its start and sign-in,
// written from its callers: whether the site's settings open the database, and the second sign-in factor.
using System;
using System.Collections.Specialized;
using System.Diagnostics;

namespace Dorneno.DornenoApp
{
	public partial class App
	{
		private MultiFactorAuth m_MultiFactorAuth;

		/// <summary>True when an application opened from the settings (CONNECT, CONNECTUID, CONNECTPWD) reaches its
		/// database.</summary>
		public static bool CheckAppSettings(NameValueCollection appSettings)
		{
			try
			{
				using (App app = new App(appSettings))
				{
					app.DataConn.SqlFirstString("SELECT 1");
					return true;
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
				return false;
			}
		}

		/// <summary>The user's second sign-in factor.</summary>
		public MultiFactorAuth MultiFactorAuth
		{
			get { return m_MultiFactorAuth ?? (m_MultiFactorAuth = new MultiFactorAuth(this)); }
		}
	}
}
