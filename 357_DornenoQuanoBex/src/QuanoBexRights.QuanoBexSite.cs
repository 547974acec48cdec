// The user form's rights and profiles (395's UserFormService) that no file declared; written from its calls, on the
// lists of QuanoBexRights.Users.cs.
using System.Data;
using Dorneno.EvdaBex;

namespace Dorneno.QuanoBex
{
	public partial class QuanoBexRights
	{
		/// <summary>The privilege lists of <see cref="GetRightsForUser"/> as the user (its user item) holds them, the four lists as XML.</summary>
		public object[] GetUserRightsInfo(string sUserItemKey)
		{
			object[] arrRights = GetRightsForUser(true);
			DataTable dt = m_App.ParamQuery("ITEM", "SELECT * FROM ITEM WHERE ITEM_KEY = {0} AND ITEM_DELETED IS NULL", sUserItemKey ?? string.Empty);
			if (dt != null && dt.Rows.Count > 0)
				EvaluateUserRightsFromUsers(dt, arrRights, false, false, true);
			for (int i = 0; i < 4; i++)
				arrRights[i] = QuanoBexGlobal.DataTableToXml((DataTable)arrRights[i]);
			return arrRights;
		}

		/// <summary>The privilege lists of the user profile of that key as its users hold them (see
		/// <see cref="EvaluateUserRightsFromUsers"/> for the two flags).</summary>
		public object[] GetDefaultUserProfileUserRights(string sUserProfileKey, bool bMarkMixed, bool bAllUsersMustHold)
		{
			object[] arrRights = GetRightsForUser(true);
			DataTable dt = new DornenoUserProfile(sUserProfileKey, m_App).GetUsersLinkedToProfile();
			if (dt != null)
				EvaluateUserRightsFromUsers(dt, arrRights, true, bMarkMixed, bAllUsersMustHold);
			for (int i = 0; i < 4; i++)
				arrRights[i] = QuanoBexGlobal.DataTableToXml((DataTable)arrRights[i]);
			return arrRights;
		}

		/// <summary>The user profiles the user (its user item) holds: the |-list DORNENO_USER.USERPROFILE_KEY.</summary>
		public string GetUserProfiles(string sUserItemKey)
		{
			DataTable dt = m_App.ParamQuery("DORNENO_USER", "SELECT USERPROFILE_KEY FROM DORNENO_USER WHERE ITEM_KCV = {0}", NortaLia.DornenoGetKCV(sUserItemKey ?? string.Empty));
			return dt == null || dt.Rows.Count == 0 ? string.Empty : DornenoGlobal.ConvertNullAndTrim(dt.Rows[0]["USERPROFILE_KEY"]);
		}
	}
}
