// User profiles (groups of users that share rights): a USERPROFILE row (USERPROFILE_KEY, PROFILE_NAME); a user's
// profiles are the |-list of keys in the user's DORNENO_USER row (USERPROFILE_KEY).
using System;
using System.Collections.Generic;
using System.Data;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial class DornenoUserProfile
	{
		/// <summary>The names (a |-list) of the profiles whose keys are given (one key or a |-list); true when one is known.</summary>
		public static bool FindByKey(App app, string sKeys, out string sNames)
		{
			List<string> lst = new List<string>();
			foreach (string sKey in (sKeys ?? String.Empty).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string s = app.DataConn.SqlFirstString(app.ParamCommand("SELECT PROFILE_NAME FROM USERPROFILE WHERE USERPROFILE_KEY = {0}", sKey.Trim())).ConvertNullAndTrim();
				if (s.Length > 0)
					lst.Add(s);
			}
			sNames = String.Join("|", lst.ToArray());
			return lst.Count > 0;
		}

		/// <summary>The key of the profile of that name (case-insensitive); true when there is one.</summary>
		public static bool FindByName(App app, string sName, out string sKey)
		{
			sKey = String.Empty;
			if (String.IsNullOrEmpty(sName))
				return false;
			sKey = app.DataConn.SqlFirstString(app.ParamCommand("SELECT USERPROFILE_KEY FROM USERPROFILE WHERE UPPER(PROFILE_NAME) = {0}", sName.Trim().ToUpperInvariant())).ConvertNullAndTrim();
			return sKey.Length > 0;
		}
	}

	public partial class DornenoUser
	{
		/// <summary>The names (a |-list) of the user's profiles.</summary>
		public string UserProfileNames
		{
			get
			{
				string s;
				DornenoUserProfile.FindByKey(m_App, UserProfileKey, out s);
				return s;
			}
		}

		/// <summary>Gives the named user the profiles (one key or a |-list).</summary>
		public static bool SetUserProfile(App app, string sUserName, string sProfileKeys)
		{
			return app.DataConn.SqlExec(app.ParamCommand("UPDATE DORNENO_USER SET USERPROFILE_KEY = {0} WHERE USER_KCV = {1}",
				sProfileKeys ?? String.Empty, NortaLia.DornenoGetKCV(Normalize(sUserName)))) > 0;
		}

		/// <summary>Gives the user whose user item that is the profiles (one key or a |-list).</summary>
		public bool SaveUserProfileKeys(string sUserItemKey, string sProfileKeys)
		{
			string sUserName;
			return FindUserByItemKey(m_App, sUserItemKey, out sUserName) && SetUserProfile(m_App, sUserName, sProfileKeys);
		}

		/// <summary>The user of that full name (a duplicate suffix names the user); a user without a name when none.</summary>
		public static DornenoUser GetUserFromFullName(string sFullName, App app)
		{
			string sItemKey = new DornenoUser(app).ItemKeyFromFullName(sFullName);
			string sUserName = String.Empty;
			if (sItemKey.Length > 0)
				FindUserByItemKey(app, sItemKey, out sUserName);
			return new DornenoUser(app, sUserName);
		}

		public bool IsDelegateFor(DornenoUser user)
		{
			return user != null && IsDelegateFor(user.UserName);
		}
	}
}
