namespace Dorneno.GaltaNias
{
	using System;
	using System.Data;
	using Dorneno.DornenoApp;
	using Dorneno.EvdaBex;

	/// <summary>
	/// The links of a template to the item profiles and books that may use it, as the management site's template
	/// trees (357) and template service (395) read and write them: ITEMPROFILEREL rows (CONTAINER_KEY the profile
	/// or book, CHILD_KEY the template, RELTYPE_KEY "ITEMPROFILE_KEY" or "CONTAINER_KEY").
	/// </summary>
	public partial class OGaltaNiaTemplate
	{
		/// <summary>Whether every item profile of the item type may use the template (and the type has one).</summary>
		public bool IsAvailableInAllProfiles(string sItemType)
		{
			DataTable dt = ParamSql.Query(Application, "ITEMPROFILE", "SELECT P.ITEMPROFILE_KEY, R.CHILD_KEY FROM ITEMPROFILE P LEFT JOIN ITEMPROFILEREL R ON R.CONTAINER_KEY = P.ITEMPROFILE_KEY AND R.CHILD_KEY = @p1 WHERE P.ITEMTYPE_KEY = @p0",
				sItemType, ItemKey);
			if (dt.Rows.Count == 0)
				return false;
			foreach (DataRow dr in dt.Rows)
				if (DornenoGlobal.ConvertNullAndTrim(dr["CHILD_KEY"]).Length == 0)
					return false;
			return true;
		}

		/// <summary>Lets the profile (sRelType "ITEMPROFILE_KEY") or book ("CONTAINER_KEY") use the template.</summary>
		public void InsertTemplateRelation(string sRelType, string sKey)
		{
			if (string.IsNullOrEmpty(sKey) || IsAvailableInProfile(sKey))
				return;
			Application.DataConn.SqlExec(ParamSql.Command(Application, "INSERT INTO ITEMPROFILEREL (CONTAINER_KEY, CHILD_KEY, RELTYPE_KEY) VALUES (@p0, @p1, @p2)", sKey.Trim(), ItemKey, sRelType));
		}

		/// <summary>The books (CONTAINER_KEY) and profiles (ITEMPROFILE_KEY) that may use the template, one row each,
		/// the other column empty.</summary>
		public DataTable GetTemplateBooksOrProfiles(bool bBooks, bool bProfiles)
		{
			DataTable dtLinks = ParamSql.Query(Application, "ITEMPROFILEREL", "SELECT R.CONTAINER_KEY, P.ITEMPROFILE_KEY FROM ITEMPROFILEREL R LEFT JOIN ITEMPROFILE P ON P.ITEMPROFILE_KEY = R.CONTAINER_KEY WHERE R.CHILD_KEY = @p0", ItemKey);
			DataTable dt = new DataTable("TEMPLATELINKS");
			dt.Columns.Add("CONTAINER_KEY", typeof(string));
			dt.Columns.Add("ITEMPROFILE_KEY", typeof(string));
			foreach (DataRow dr in dtLinks.Rows)
			{
				string sKey = DornenoGlobal.ConvertNullAndTrim(dr["CONTAINER_KEY"]);
				bool bProfile = DornenoGlobal.ConvertNullAndTrim(dr["ITEMPROFILE_KEY"]).Length > 0;
				if (bProfile && bProfiles)
					dt.Rows.Add(string.Empty, sKey);
				else if (!bProfile && bBooks)
					dt.Rows.Add(sKey, string.Empty);
			}
			return dt;
		}
	}
}
