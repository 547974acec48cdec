// The user's own books and items, keyed by the user's 18-character key as the object model (304) reads them back
// (FAVORITES_<key>, AB_ROOT_<key>, RECENTCONTAINER-<key>, AB_BLOB_<key>), the user item and what it holds: the
// user's profiles (DORNENO_USER.USERPROFILE_KEY), mail address (EMAIL1) and administration level (the ADMINLEVEL
// item linked by USERADMINLEVEL, as OGaltaNiaUser.SetAdminLevel links it).
using System;
using System.Data;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial class DornenoUser
	{
		public App Application
		{
			get { return m_App; }
		}

		public string FavoritesBookKey()
		{
			return "FAVORITES_" + UserKey18;
		}

		/// <summary>The root of the user's action books.</summary>
		public string ActBookKey()
		{
			return "AB_ROOT_" + UserKey18;
		}

		/// <summary>The book of the items the user visited last.</summary>
		public string RecentContainerKey()
		{
			return "RECENTCONTAINER-" + UserKey18;
		}

		/// <summary>The user's own file item.</summary>
		public string UserBlobItemKey
		{
			get { return "AB_BLOB_" + UserKey18; }
		}

		/// <summary>The user's own user item (USRINFO); null when the user is not known.</summary>
		public Dorneno.GaltaNia.IGaltaNiaUser UserItem
		{
			get
			{
				string sItemKey = UserItemKey;
				return sItemKey.Length == 0 ? null : Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(sItemKey, m_App, "USRINFO") as Dorneno.GaltaNia.IGaltaNiaUser;
			}
		}

		/// <summary>The user's profiles as the user's row of DORNENO_USER holds them (a |-list); "" when none.</summary>
		public string UserProfileKey
		{
			get
			{
				return m_App.DataConn.SqlFirstString(m_App.ParamCommand("SELECT USERPROFILE_KEY FROM DORNENO_USER WHERE USER_KCV = {0}",
					NortaLia.DornenoGetKCV(UserName))).ConvertNullAndTrim();
			}
		}

		public string EmailAddress
		{
			get
			{
				string sItemKey = UserItemKey;
				return sItemKey.Length == 0 ? String.Empty : m_App.Item.QueryField("EMAIL1", sItemKey).ConvertNullAndTrim();
			}
		}

		/// <summary>Whether a mail address ("Name &lt;address&gt;" or the bare address) is the user's own (EMAIL1).</summary>
		public bool EmailAddressMatchesUser(string sAddress)
		{
			string sOwn = EmailAddress;
			if (sOwn.Length == 0 || String.IsNullOrEmpty(sAddress))
				return false;
			int i = sAddress.LastIndexOf('<');
			if (i >= 0)
				sAddress = sAddress.Substring(i + 1).TrimEnd('>');
			return String.Compare(sAddress.Trim(), sOwn, true) == 0;
		}

		/// <summary>The key of the user's administration level; "" when none is linked.</summary>
		public string AdminLevel
		{
			get { return GetAdminLevel(UserItemKey); }
		}

		private string GetAdminLevel(string sUserItemKey)
		{
			if (String.IsNullOrEmpty(sUserItemKey))
				return String.Empty;
			return m_App.DataConn.SqlFirstString(m_App.ParamCommand("SELECT CASE WHEN PARENT_KEY = {0} THEN CHILD_KEY ELSE PARENT_KEY END FROM ITEMREL" +
				" WHERE RELTYPE_KEY = 'USERADMINLEVEL' AND ITEMREL_DELETED IS NULL AND ((PARENT_KEY = {0} AND CHILD_TYPE = 'ADMINLEVEL') OR (CHILD_KEY = {0} AND PARENT_TYPE = 'ADMINLEVEL'))",
				sUserItemKey)).ConvertNullAndTrim();
		}

		/// <summary>Whether the user's administration level is the super administrators' (SUPERADMINLEVEL).</summary>
		public bool IsSuperAdmin()
		{
			return String.Compare(AdminLevel, "SUPERADMINLEVEL", true) == 0;
		}

		/// <summary>Whether the named user's administration level is the super administrators'.</summary>
		public bool IsSuperAdmin(string sUserName)
		{
			string sItemKey;
			FindUserByName(m_App, sUserName, out sItemKey);
			return String.Compare(GetAdminLevel(sItemKey), "SUPERADMINLEVEL", true) == 0;
		}

		/// <summary>Whether the user may change the named user's password: his own, or any as an administrator.</summary>
		public bool CanChangeUserCredentials(string sUserName)
		{
			return String.Compare(Normalize(sUserName), UserName, true) == 0 && UserName.Length > 0 || IsAdminUser();
		}

		/// <summary>The user's own folder for mail-merge documents: the user's folder under the template root (DOTROOT).</summary>
		public string DotMergeUserDirectory
		{
			get { return DornenoGlobal.AssemblePath(m_App.Config.DotRoot, UserName); }
		}
	}
}
