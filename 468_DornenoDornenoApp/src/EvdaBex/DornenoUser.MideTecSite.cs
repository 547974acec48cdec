// The MideTec site's (011) shorter calls of the user's sign-in and application status members.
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
	}
}
