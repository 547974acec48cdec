// A user's logout as the sites record it (357's QuanoBexGlobal.Logout, the MideTec logout, the TorraDex site's
// cookie sign-in), which the first commit declares nowhere; written from those callers. A logout is kept as the
// user variable LOGOUTTIME, so that every server sharing the database sees it, until the user signs in again; the
// user's sign-in session id (the user variable SESSIONID that the sites set on sign-in) is dropped at logout.
using System;

namespace Dorneno.EvdaBex
{
	public partial class DornenoUser
	{
		private const string LOGOUTTIME = "LOGOUTTIME";
		private const string SESSIONID = "SESSIONID";

		/// <summary>The user's logout record.</summary>
		public DornenoLogoutCheck LogoutCheck
		{
			get { return new DornenoLogoutCheck(this); }
		}

		/// <summary>Ends the user's sign-in session: its session id is dropped.</summary>
		public void LogOut()
		{
			if (UserName.Length > 0)
				SetUserVar(UserName, SESSIONID, string.Empty);
		}

		public class DornenoLogoutCheck
		{
			private readonly DornenoUser m_User;

			internal DornenoLogoutCheck(DornenoUser user)
			{
				m_User = user;
			}

			/// <summary>Records that the user logged out (now).</summary>
			public void Save()
			{
				if (m_User.UserName.Length > 0)
					m_User.SetUserVar(m_User.UserName, LOGOUTTIME, DornenoGlobal.TimestampString());
			}

			/// <summary>The user signed in again: the logout no longer holds.</summary>
			public void Login(string sUserName)
			{
				m_User.SetUserVar(sUserName, LOGOUTTIME, string.Empty);
			}

			/// <summary>Whether the user logged out and has not signed in since.</summary>
			public bool IsLoggedOut
			{
				get { return m_User.UserName.Length > 0 && m_User.GetUserVar(LOGOUTTIME).Length > 0; }
			}
		}
	}
}
