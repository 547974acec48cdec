// The federated sign-in's user and group upkeep, written from its callers (319's CommonShared.CreateAuthenticatedUser
// and the DDC service's group import): a user signing in through ADFS/Azure AD who is not a user of the engine yet is
// made one when one of the identity's groups is tied to a user profile (USERPROFILE.ADFSGROUP_KEY), and takes those
// profiles; the directory's groups are kept in ADFSGROUP (key, ADFS address, name), as the management site lists them.
using System;
using System.Collections.Generic;
using System.Data;
using Dorneno.ADFS;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;

namespace Dorneno.EvdaBex
{
	/// <summary>What storing a directory group did.</summary>
	public enum AdfsMutation
	{
		None,
		Unchanged,
		Inserted,
		Updated,
		Deleted
	}

	public partial class AdfsSync : IDisposable
	{
		private static readonly string[] s_asGroupClaimTypes =
		{
			"http://schemas.microsoft.com/ws/2008/06/identity/claims/role",
			"http://schemas.microsoft.com/ws/2008/06/identity/claims/groups",
			"http://schemas.microsoft.com/ws/2008/06/identity/claims/groupsid",
			"groups"
		};

		private readonly App m_App;
		private readonly UserIdentity m_ui;

		public AdfsSync(App app, UserIdentity ui)
		{
			m_App = app;
			m_ui = ui;
		}

		/// <summary>The user item CreateNewUser made or found.</summary>
		public IGaltaNiaUser UserItem { get; private set; }

		/// <summary>The kind of user the name may be made: Operator when it is a user already or the identity is in a
		/// group tied to a user profile, else Null (may not be made).</summary>
		public DornenoUser.DornenoUserType CanCreateUser(string sUserName)
		{
			if (string.IsNullOrEmpty(sUserName))
				return DornenoUser.DornenoUserType.Null;
			if (DornenoUser.FindUserByName(m_App, sUserName) || ProfileKeys(m_ui).Count > 0)
				return DornenoUser.DornenoUserType.Operator;
			return DornenoUser.DornenoUserType.Null;
		}

		/// <summary>Makes the user of that name (enabled, of that type, with the profiles of the identity's groups), or
		/// finds the existing one; false when it could not be made.</summary>
		public bool CreateNewUser(UserIdentity ui, string sUserName, DornenoUser.DornenoUserType type)
		{
			if (type == DornenoUser.DornenoUserType.Null || string.IsNullOrEmpty(sUserName))
				return false;
			bool bExists = DornenoUser.FindUserByName(m_App, sUserName);
			IGaltaNiaUser diUser = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromType("USRINFO") as IGaltaNiaUser;
			if (diUser == null)
				return false;
			diUser.Application = m_App;
			if (!diUser.NewItem(sUserName))
				return false;
			if (!bExists)
			{
				diUser.Enabled = true;
				diUser.SetUserType(type);
				List<string> lstProfiles = ProfileKeys(ui ?? m_ui);
				if (lstProfiles.Count > 0)
					diUser.UserProfileKey = string.Join("|", lstProfiles);
				diUser.Commit();
			}
			UserItem = diUser;
			return true;
		}

		/// <summary>Stores a directory group (ADFSGROUP, keyed by its SID and ADFS address): Inserted when new, Updated
		/// when its name changed, Unchanged otherwise; None with a message when it cannot be stored.</summary>
		public AdfsMutation InsertOrUpdateAdfsGroup(UserGroup ug, out string sErrorMessage)
		{
			sErrorMessage = string.Empty;
			string sKey = ug == null ? null : ug.SID;
			if (string.IsNullOrEmpty(sKey))
			{
				sErrorMessage = "The group has no SID.";
				return AdfsMutation.None;
			}
			CheckAdfsGroupTable(m_App);
			string sAdfsUrl = ug.AdfsUrl ?? string.Empty;
			DataTable dt = m_App.ParamQuery("ADFSGROUP", "SELECT NAME FROM ADFSGROUP WHERE ADFSGROUP_KEY = {0} AND ADFSURL = {1}", sKey, sAdfsUrl);
			if (dt.Rows.Count == 0)
			{
				m_App.DataConn.SqlExec(m_App.ParamCommand("INSERT INTO ADFSGROUP (ADFSGROUP_KEY, ADFSURL, NAME) VALUES ({0}, {1}, {2})", sKey, sAdfsUrl, ug.Name ?? string.Empty));
				return AdfsMutation.Inserted;
			}
			if (string.Equals(DornenoGlobal.ConvertNullAndTrim(dt.Rows[0]["NAME"]), ug.Name ?? string.Empty, StringComparison.Ordinal))
				return AdfsMutation.Unchanged;
			m_App.DataConn.SqlExec(m_App.ParamCommand("UPDATE ADFSGROUP SET NAME = {0} WHERE ADFSGROUP_KEY = {1} AND ADFSURL = {2}", ug.Name ?? string.Empty, sKey, sAdfsUrl));
			return AdfsMutation.Updated;
		}

		/// <summary>Makes the table of the directory's groups when the database has none.</summary>
		public static void CheckAdfsGroupTable(App app)
		{
			if (!app.DataConn.TableExists("ADFSGROUP"))
				app.DataConn.SqlExec("CREATE TABLE ADFSGROUP (ADFSGROUP_KEY VARCHAR(255) NOT NULL, ADFSURL VARCHAR(255) NOT NULL, NAME VARCHAR(255), PRIMARY KEY (ADFSGROUP_KEY, ADFSURL))");
		}

		/// <summary>The user profiles tied to the identity's groups.</summary>
		private List<string> ProfileKeys(UserIdentity ui)
		{
			List<string> lst = new List<string>();
			if (ui == null)
				return lst;
			foreach (KeyValuePair<string, string> kv in ui.Claims)
			{
				if (Array.IndexOf(s_asGroupClaimTypes, kv.Key) < 0 || kv.Value.Length == 0)
					continue;
				foreach (DataRow dr in m_App.ParamQuery("USERPROFILE", "SELECT USERPROFILE_KEY FROM USERPROFILE WHERE ADFSGROUP_KEY = {0}", kv.Value).Rows)
				{
					string sProfile = DornenoGlobal.ConvertNullAndTrim(dr["USERPROFILE_KEY"]);
					if (!lst.Contains(sProfile))
						lst.Add(sProfile);
				}
			}
			return lst;
		}

		public void Dispose()
		{
		}
	}
}
