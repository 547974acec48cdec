// The user members that the management site (395) calls and no file declares, written from its calls: its login
// control, start page, user form and logged-out page.
using System;
using System.Data;
using Dorneno.ADFS;
using Dorneno.DornenoApp;
using Dorneno.DornenoApp.Db;
using Dorneno.GaltaNia;

namespace Dorneno.EvdaBex
{
	public partial class DornenoUser
	{
		/// <summary>The user variable that lets a user sign in with the engine's password while the site signs in through
		/// ADFS/SAML/OIDC.</summary>
		private const string USEDDWEAUTHENTICATION = "USEDDWEAUTHENTICATION";

		/// <summary>The user's full name, sorted on the field given (SURNAME: "surname, first prefix").</summary>
		public string GetFullName(string sSortField)
		{
			string sItemKey = UserItemKey;
			if (sItemKey.Length == 0)
				return UserName;
			DataRow dr = m_App.DataConn.SqlFirstRow(new SqlCommandParam { DbCommand = UserVarCommand(
				"SELECT TEXT7, FIRSTNAME, PREFIX, SURNAME FROM ITEM WHERE ITEM_KEY = @p0", sItemKey) });
			return GetFullNameFromDataRow(m_App, dr, sSortField);
		}

		/// <summary>True when the user's user item is disabled (BOL6) or gone, so that the user cannot sign in.</summary>
		public bool IsAccountLocked()
		{
			string sItemKey = UserItemKey;
			return sItemKey.Length == 0 || !IsEnabledUserItem(sItemKey);
		}

		/// <summary>Makes this object the user whose user item is given (as the user form opens another user).</summary>
		public void LoadUserDataWithUserKey(string sUserItemKey)
		{
			string sUserName = m_App.Item.QueryField("TEXT7", sUserItemKey ?? string.Empty);
			UserName = Normalize(sUserName);
		}

		/// <summary>True when the user signs in with the engine's own password: always while the site does not sign in
		/// through ADFS/SAML/OIDC, else only when the user is allowed to (see the two-argument form).</summary>
		public bool UseDDWEAuthentication(IGaltaNiaUser diUser)
		{
			if (!m_App.Config.UseAdfsOrSamlOrOidc)
				return true;
			string sUserName = diUser == null ? UserName : diUser.UserName;
			return !string.IsNullOrEmpty(sUserName) && DornenoGlobal.ConvertNullToBool(GetUserVar(sUserName, USEDDWEAUTHENTICATION, "0"));
		}

		/// <summary>As the one-argument form, for the user of that user item (the sites pass the key FindUserByName gives,
		/// or UserItemKey); the flag is not used.</summary>
		public bool UseDDWEAuthentication(string sUserItemKey, bool bUnused)
		{
			if (!m_App.Config.UseAdfsOrSamlOrOidc)
				return true;
			string sUserName = string.IsNullOrEmpty(sUserItemKey) ? string.Empty : UserNameFromItemKey(sUserItemKey);
			return !string.IsNullOrEmpty(sUserName) && DornenoGlobal.ConvertNullToBool(GetUserVar(sUserName, USEDDWEAUTHENTICATION, "0"));
		}

		/// <summary>True when the user's second factor comes from the identity provider (MFA.aspx) rather than a code by
		/// e-mail: the multi-factor setting is on and the site signs in through ADFS/SAML/OIDC.</summary>
		public bool UseIdpMFA
		{
			get { return m_App.Config.UseAdfsOrSamlOrOidc && Requires2FA; }
		}

		/// <summary>Whether the user of a federated identity may use the site: Success when it names an enabled user of the
		/// engine, else why not (the reason given when the user is known but disabled).</summary>
		public LoginResult IsAuthorizedUser(string sUserName, LoginResult lrReason)
		{
			string sItemKey;
			if (string.IsNullOrEmpty(sUserName) || !FindUserByName(m_App, sUserName, out sItemKey))
				return LoginResult.InvalidUsername;
			return IsEnabledUserItem(sItemKey) ? LoginResult.Success : LoginResult.UserDisabled;
		}

		/// <summary>The warning that the user's password expires within the days PASSWORDEXPIRYDAYS allows (in the string
		/// PASSWORD_EXPIRESINDAYS, %1 the days left); "" when it does not expire or has more than a week left.</summary>
		public string GetPasswordExpirationMessage()
		{
			int iDays = DornenoGlobal.ConvertNullToInt32(m_App.Config.S("PASSWORDEXPIRYDAYS"));
			string sDate = iDays <= 0 || UserName.Length == 0 ? string.Empty : GetUserVar(PASSWORDDATE);
			if (sDate.Length == 0)
				return string.Empty;
			int iLeft = (int)Math.Ceiling((DornenoGlobal.TimestampToDate(sDate).AddDays(iDays) - DateTime.Now).TotalDays);
			if (iLeft > 7)
				return string.Empty;
			return iLeft <= 0 ? m_App.LoadString("PASSWORD_EXPIRED") : m_App.LoadString("PASSWORD_EXPIRESINDAYS").Replace("%1", iLeft.ToString());
		}

		/// <summary>The message for a password change that failed (the string CHANGEPASSWORDRESULT_&lt;result&gt;); "" on
		/// success.</summary>
		public string GetChangePasswordResultMessage(ChangePasswordResult result, string sPassword, int iMinLength)
		{
			return result == ChangePasswordResult.NoError ? string.Empty : m_App.LoadString("CHANGEPASSWORDRESULT_" + result.ToString().ToUpperInvariant());
		}

		/// <summary>"" when no other user has the full name that the user item gets from these name parts, else the message
		/// USER_FULLNAME_NOT_UNIQUE (%1 the name).</summary>
		public static string ValidateFullUserNameIsUnique(IGaltaNiaUser diUser, string sFirstName, string sSurname, string sPrefix)
		{
			App app = diUser.Application;
			var ds = new DataSet();
			app.DataConn.SqlQuery("SELECT ITEM_KEY, TEXT7, FIRSTNAME, PREFIX, SURNAME FROM ITEM WHERE IT_PARENT_KEY = 'USERMENU' AND ITEMTYPE_KEY = 'USRINFO' AND ITEM_DELETED IS NULL", ds, "USERS");
			DataTable dt = ds.Tables["USERS"];
			DataRow drNew = dt.NewRow();
			drNew["FIRSTNAME"] = sFirstName;
			drNew["PREFIX"] = sPrefix;
			drNew["SURNAME"] = sSurname;
			string sFullName = GetFullNameFromDataRow(app, drNew);
			if (sFullName.Length == 0)
				return string.Empty;
			foreach (DataRow dr in dt.Rows)
				if (string.Compare(dr["ITEM_KEY"].ConvertNullAndTrim(), diUser.ItemKey, true) != 0 && string.Compare(GetFullNameFromDataRow(app, dr), sFullName, true) == 0)
					return app.LoadString("USER_FULLNAME_NOT_UNIQUE").Replace("%1", sFullName);
			return string.Empty;
		}
	}
}
