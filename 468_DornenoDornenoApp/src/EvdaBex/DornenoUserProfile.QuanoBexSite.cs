// What the management site's user profile and user role forms (395) ask and no file declares, written from their calls:
// the directory (ADFS) groups a profile or role may be tied to, as the options of a list box, and whether it is locked.
using System;
using System.Data;
using System.Text;
using System.Web;
using Dorneno.DornenoApp;

namespace Dorneno.EvdaBex
{
	public partial class DornenoUserProfile
	{
		/// <summary>A profile is locked against changes when something it may not lose depends on it: the case-type
		/// mapping locks roles, tables and actions, but names no user profile, so none is locked.</summary>
		public bool Locked()
		{
			return false;
		}

		/// <summary>The directory groups (ADFSGROUP) as list box options, the profile's own selected, after an empty one.</summary>
		public string AdfsGroupOptions
		{
			get { return AdfsGroupOptionsHtml(Application, AdfsGroupKey); }
		}

		/// <summary>The options of the directory groups by name, an empty one first; the group given is selected.</summary>
		internal static string AdfsGroupOptionsHtml(App app, string sSelectedKey)
		{
			AdfsSync.CheckAdfsGroupTable(app);
			var sb = new StringBuilder("<option value=\"\"></option>");
			DataTable dt = app.ParamQuery("ADFSGROUP", "SELECT ADFSGROUP_KEY, NAME FROM ADFSGROUP ORDER BY NAME");
			if (dt != null)
				foreach (DataRow dr in dt.Rows)
				{
					string sKey = dr["ADFSGROUP_KEY"].ConvertNullAndTrim();
					sb.Append("<option value=\"").Append(HttpUtility.HtmlAttributeEncode(sKey)).Append('"')
						.Append(string.Compare(sKey, sSelectedKey, true) == 0 ? " selected=\"selected\"" : string.Empty).Append('>')
						.Append(HttpUtility.HtmlEncode(dr["NAME"].ConvertNullAndTrim())).Append("</option>");
				}
			return sb.ToString();
		}
	}

	public partial class DornenoUserRole
	{
		/// <summary>The directory groups as list box options, the role's own (its item's ITEMPROFILE_KEY2, where the role
		/// form keeps it) selected.</summary>
		public string AdfsGroupOptions
		{
			get { return DornenoUserProfile.AdfsGroupOptionsHtml(m_App, m_App.Item.QueryField("ITEMPROFILE_KEY2", UserRoleKey)); }
		}

		/// <summary>True when a live user role has that name.</summary>
		public bool UserRoleExists(string sUserRoleName)
		{
			return !string.IsNullOrEmpty(sUserRoleName) && GetUserRoleKeyFromName(sUserRoleName).Length > 0;
		}
	}
}
