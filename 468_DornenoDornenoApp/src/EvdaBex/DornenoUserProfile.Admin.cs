// Making, renaming and deleting user profiles and the ADFS group a profile stands for, as the management site's
// profile form (395) does: declared in no file, written from that caller. A profile is its USERPROFILE row
// (ADFSGROUP_KEY: the group, as the form names it); a deleted profile's rights rows and its place in the users'
// |-lists (DORNENO_USER.USERPROFILE_KEY) go with it.
using System;
using System.Data;
using System.Linq;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial class DornenoUserProfile
	{
		/// <summary>Makes a profile of that name (sLanguage: the language the name is in); its new key.</summary>
		public static bool Create(App app, string sName, string sLanguage, out string sProfileKey)
		{
			sProfileKey = DornenoGlobal.DornenoGetUID();
			return app.DataConn.SqlExec(app.ParamCommand("INSERT INTO USERPROFILE (USERPROFILE_KEY, PROFILE_NAME) VALUES ({0}, {1})", sProfileKey, sName ?? String.Empty)) > 0;
		}

		/// <summary>Renames the profile; true when it changed.</summary>
		public bool UpdateProfileName(string sName)
		{
			sName = sName ?? String.Empty;
			if (sName == ProfileName)
				return false;
			ProfileName = sName;
			return Application.DataConn.SqlExec(Application.ParamCommand("UPDATE USERPROFILE SET PROFILE_NAME = {0} WHERE USERPROFILE_KEY = {1}", sName, ProfileKey)) > 0;
		}

		/// <summary>The ADFS group whose members take the profile (ADFSGROUP_KEY).</summary>
		public string AdfsGroupKey
		{
			get
			{
				return Application.DataConn.SqlFirstString(Application.ParamCommand("SELECT ADFSGROUP_KEY FROM USERPROFILE WHERE USERPROFILE_KEY = {0}", ProfileKey)).ConvertNullAndTrim();
			}
		}

		/// <summary>Sets the profile's ADFS group; true when it changed.</summary>
		public bool UpdateAdfsGroupKey(string sGroupKey)
		{
			sGroupKey = (sGroupKey ?? String.Empty).Trim();
			if (sGroupKey == AdfsGroupKey)
				return false;
			return Application.DataConn.SqlExec(Application.ParamCommand("UPDATE USERPROFILE SET ADFSGROUP_KEY = {0} WHERE USERPROFILE_KEY = {1}",
				sGroupKey.Length == 0 ? null : sGroupKey, ProfileKey)) > 0;
		}

		/// <summary>Deletes the profile with its rights rows and takes it out of its users' profiles.</summary>
		public void Delete()
		{
			if (ProfileKey.Length == 0 || String.Compare(ProfileKey, PROFILE1, true) == 0)
				return;
			DataTable dt = Application.ParamQuery("DORNENO_USER", "SELECT USER_KEY, ITEM_KEY, USERPROFILE_KEY FROM DORNENO_USER WHERE USERPROFILE_KEY LIKE {0}", "%" + ProfileKey + "%");
			foreach (DataRow dr in dt.Rows)
			{
				string[] asKeys = DornenoGlobal.ConvertNullAndTrim(dr["USERPROFILE_KEY"]).Split('|');
				if (!asKeys.Any(s => String.Compare(s.Trim(), ProfileKey, true) == 0))
					continue;
				string sKeys = String.Join("|", asKeys.Where(s => String.Compare(s.Trim(), ProfileKey, true) != 0).ToArray());
				Application.DataConn.SqlExec(Application.ParamCommand("UPDATE DORNENO_USER SET USERPROFILE_KEY = {0} WHERE USER_KEY = {1} AND ITEM_KEY = {2}",
					sKeys, dr["USER_KEY"], dr["ITEM_KEY"]));
			}
			Application.DataConn.SqlExec(Application.ParamCommand("DELETE FROM ITEMPROFILE_USER WHERE USERPROFILE_KEY = {0}", ProfileKey));
			Application.DataConn.SqlExec(Application.ParamCommand("DELETE FROM BOOKHANDLER WHERE HANDLERPROFILE_KEY = {0}", ProfileKey));
			Application.DataConn.SqlExec(Application.ParamCommand("DELETE FROM USERPROFILE WHERE USERPROFILE_KEY = {0}", ProfileKey));
			Application.Cache.Rights.ResetRightsCache();
		}
	}
}
