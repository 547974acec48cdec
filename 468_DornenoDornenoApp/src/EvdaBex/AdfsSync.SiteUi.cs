// What the TorraDex site's base page (012's DornenoBasePage) asks when a federated identity is signed in but has no
// (or a deleted) user item, written from its caller: whether to show the logged-out page, and why.
using System;
using System.Data;
using System.Security.Principal;
using Dorneno.ADFS;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial class AdfsSync
	{
		/// <summary>True (show the logged-out page) when the identity names a user of the engine whose item is deleted or
		/// disabled (UserDisabled), or no user and none may be made for it, as none of its groups is tied to a user
		/// profile (CannotCreateJoinUser); false otherwise (ChallengeFailure: the next sign-in makes the user), and
		/// ClaimNotFound (true) when the identity carries no name.</summary>
		public static bool ShouldRedirectToLoggedOutPage(IPrincipal user, App app, out LoginResult loginResult)
		{
			string sName = UserIdentity.GetJoinLoginName(user);
			if (string.IsNullOrEmpty(sName))
			{
				loginResult = LoginResult.ClaimNotFound;
				return true;
			}
			string sItemKey;
			if (DornenoUser.FindUserByName(app, sName, out sItemKey))
			{
				DataTable dt = app.ParamQuery("ITEM", "SELECT COUNT(*) FROM ITEM WHERE ITEM_KEY = {0} AND (BOL6 IS NULL OR BOL6 <> 1) AND ITEM_DELETED IS NULL", sItemKey);
				if (dt.Rows.Count == 0 || Convert.ToInt32(dt.Rows[0][0]) == 0)
				{
					loginResult = LoginResult.UserDisabled;
					return true;
				}
				loginResult = LoginResult.ChallengeFailure;
				return false;
			}
			using (UserIdentity ui = new UserIdentity(app.Config.Adfs))
			using (AdfsSync sync = new AdfsSync(app, ui))
			{
				if (sync.CanCreateUser(sName) == DornenoUser.DornenoUserType.Null)
				{
					loginResult = LoginResult.CannotCreateJoinUser;
					return true;
				}
			}
			loginResult = LoginResult.ChallengeFailure;
			return false;
		}
	}
}
