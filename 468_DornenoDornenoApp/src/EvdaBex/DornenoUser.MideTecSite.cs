// The MideTec site's (011) shorter calls of the user's sign-in and application status members, and the user of a Windows identity.
namespace Dorneno.EvdaBex
{
	public partial class DornenoUser
	{
		/// <summary>A password sign-in without a client version (a browser).</summary>
		public Dorneno.ADFS.LoginResult Login(string sUserName, string sPassword, bool bUnused)
		{
			return Login(sUserName, sPassword, bUnused, null);
		}

		/// <summary>Whether the Windows domain is one of the valid ones (VALIDDOMAIN); iMaxLength 0 compares whole names.</summary>
		public bool IsValidSingleLogonDomain(string sDomainName, int iMaxLength)
		{
			return IsValidSingleLogonDomain(sDomainName, iMaxLength > 0 ? iMaxLength : int.MaxValue, m_App.Config.ValidDomain);
		}

		/// <summary>Removes every status of the key, of every kind (a kind-0 one of this user only).</summary>
		public bool DeleteAppStatus(string sKey)
		{
			bool bDeleted = m_App.DataConn.SqlExec(AppStatusCommand("DELETE FROM APP_STATUS WHERE MENU_KEY = @p0 AND STATUS_KIND <> 0", sKey, 1, null, UserName)) > 0;
			return DeleteAppStatus(sKey, 0) | bDeleted;
		}

		/// <summary>The user and domain of a Windows identity ("DOMAIN\user", or "user@domain"); false when it names no user.</summary>
		public static bool GetUserAndDomainFromWindowsID(string sWindowsID, out string sUser, out string sDomain)
		{
			string s = (sWindowsID ?? string.Empty).Trim();
			int iSlash = s.IndexOf('\\'), iAt = s.LastIndexOf('@');
			if (iSlash >= 0)
			{
				sDomain = s.Substring(0, iSlash);
				sUser = s.Substring(iSlash + 1);
			}
			else if (iAt > 0)
			{
				sUser = s.Substring(0, iAt);
				sDomain = s.Substring(iAt + 1);
			}
			else
			{
				sUser = s;
				sDomain = string.Empty;
			}
			return sUser.Length > 0;
		}
	}
}
