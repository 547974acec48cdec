// The sign-in checks the TorraDex site (319's CommonShared and DDC service) and the MideTec/QuanoBex sites ask of the
// user, written from those callers: a federated user's name is taken from the request's identity (412's UserIdentity)
// and must be an enabled user of the engine; a password sign-in checks the stored password (Login) and its age (the
// user variable PASSWORDDATE, written when the password is set, against the setting PASSWORDEXPIRYDAYS; 0: never).
using System;
using System.Linq;
using Dorneno.ADFS;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial class DornenoUser
	{
		private const string PASSWORDDATE = "PASSWORDDATE";

		/// <summary>How a federated identity's name is matched to a user: by user name or by e-mail address.</summary>
		public enum AdfsUsernameMatching
		{
			UserName,
			Email
		}

		/// <summary>Signs in the user of the request's federated identity (ui; null: the current request's): Success when
		/// it names an enabled user of the engine, who is then this user.</summary>
		public LoginResult VerifyUserLogin(UserIdentity ui, bool bIsJoinNow, bool bRetrieveIdentity)
		{
			string sName = ui != null ? ui.JoinUserName : UserIdentity.JoinLoginName;
			if (string.IsNullOrEmpty(sName))
				return LoginResult.ClaimNotFound;
			string sItemKey;
			if (!FindUserByName(m_App, sName, out sItemKey))
				return LoginResult.InvalidUsername;
			if (!IsEnabledUserItem(sItemKey))
				return LoginResult.UserDisabled;
			UserName = Normalize(sName);
			LogoutCheck.Login(UserName);
			return LoginResult.Success;
		}

		/// <summary>The engine's user whose name or e-mail address the user principal name is; null when none.</summary>
		public string ResolveJoinUserName(string sUserPrincipalName)
		{
			string sName = FindUserNameFromAlternateName(sUserPrincipalName, false, false, false, false);
			return sName.Length == 0 ? null : sName;
		}

		/// <summary>A password sign-in: Validated (the user is then this user), LoginValidPasswordExpired when the password
		/// is right but too old, LoginNotValid otherwise.</summary>
		public LoginResult Login(string sUserName, string sPassword, bool bUnused, string sClientVersion)
		{
			if (Login(sUserName, sPassword) != LoginResult.Success)
				return LoginResult.LoginNotValid;
			UserName = Normalize(sUserName);
			return PasswordExpired ? LoginResult.LoginValidPasswordExpired : LoginResult.Validated;
		}

		/// <summary>Ends the sign-in session; with bSaveLogout the logout is recorded for every server.</summary>
		public void LogOut(bool bSaveLogout)
		{
			LogOut();
			if (bSaveLogout)
				LogoutCheck.Save();
		}

		/// <summary>The user's password is older than the setting PASSWORDEXPIRYDAYS allows.</summary>
		public bool PasswordExpired
		{
			get
			{
				int iDays = DornenoGlobal.ConvertNullToInt32(m_App.Config.S("PASSWORDEXPIRYDAYS"));
				if (iDays <= 0 || UserName.Length == 0)
					return false;
				string sDate = GetUserVar(PASSWORDDATE);
				return sDate.Length > 0 && DornenoGlobal.TimestampToDate(sDate).AddDays(iDays) < DateTime.Now;
			}
		}

		/// <summary>Records that the user's password was set now (see PasswordExpired).</summary>
		private void SetPasswordDate(string sUserName)
		{
			SetUserVar(sUserName, PASSWORDDATE, DornenoGlobal.TimestampString());
		}

		/// <summary>Whether the Windows domain is one of the valid ones (a list separated by '|', ',' or ';'; empty: any),
		/// compared on their first iMaxLength characters.</summary>
		public bool IsValidSingleLogonDomain(string sDomainName, int iMaxLength, string sValidDomains)
		{
			string[] asValid = (sValidDomains ?? string.Empty).Split(new[] { '|', ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
			if (asValid.Length == 0)
				return true;
			Func<string, string> cut = s => { s = (s ?? string.Empty).Trim(); return s.Length > iMaxLength ? s.Substring(0, iMaxLength) : s; };
			return asValid.Any(s => string.Compare(cut(s), cut(sDomainName), true) == 0);
		}

		/// <summary>Whether the user is an enabled user of the type (an administrator, or its flag in the user item's NUM5).</summary>
		public bool IsValidUser(DornenoUserType type)
		{
			string sItemKey = UserItemKey;
			if (sItemKey.Length == 0 || !IsEnabledUserItem(sItemKey))
				return false;
			if (type == DornenoUserType.Administrator)
				return IsAdminUser();
			return (DornenoGlobal.ConvertNullToInt32(m_App.Item.QueryField("NUM5", sItemKey)) & (int)type) != 0;
		}

		/// <summary>The login names are looked up afresh on every sign-in: nothing is kept to reset.</summary>
		public void ResetLoginNamePostfixCache(string sUserName)
		{
		}

		private bool IsEnabledUserItem(string sItemKey)
		{
			return m_App.DataConn.SqlFirstNum(UserVarCommand("SELECT COUNT(*) FROM ITEM WHERE ITEM_KEY = @p0 AND (BOL6 IS NULL OR BOL6 <> 1) AND ITEM_DELETED IS NULL", sItemKey)) > 0;
		}
	}
}
