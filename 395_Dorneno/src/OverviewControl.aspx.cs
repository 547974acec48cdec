/*
 * On load, fills the tab control with report tabs whose labels come from the resource
 * TABS_OVERVIEW, split on '|'. The control also exposes two configuration flags as the strings
 * "true" or "false".
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Diagnostics;
using System.Security.Principal;
using System.Security.Permissions;
using System.Security;

using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.QuanoBex;

public class OverviewControl : System.Web.UI.UserControl
{
	protected ScriptManagerProxy ScriptProxy1;
	protected Literal litScript;
	protected TabControl Tab1;

	protected void Page_Load(object sender, EventArgs e)
	{
		LoadStrings();
	}

	protected void LoadStrings()
	{
		try
		{
			// Make sure the user has not logged out while window was still open
			if (System.Web.Security.Membership.GetUser().IsApproved == false)
			{
				return;
			}

			// The resource needs at least seven labels, and eight for super admins. With fewer,
			// indexing throws, the catch below traces it, and the tabs added so far stay.
			string[] sTabs = Resources.LoadString("TABS_OVERVIEW").Split('|');

			Tab1.TabClickFunction = "MyTabClick";
			Tab1.SelectedIndex = 0;

			Tab1.AddTab(sTabs[0], "divReportGeneral", "divReportGeneral");
			Tab1.AddTab(sTabs[1], "divReportBooks", "divReportBooks");
			Tab1.AddTab(sTabs[2], "divReportQuery", "divReportQuery");
			Tab1.AddTab(sTabs[3], "divReportLayout", "divReportLayout");
			Tab1.AddTab(sTabs[4], "divReportPlanning", "divReportPlanning");
			Tab1.AddTab(sTabs[5], "divReportUPRights", "divReportUPRights");
			Tab1.AddTab(sTabs[6], "divReportUserRights", "divReportUserRights");
			// The admin-level comparison ignores case.
			if (string.Compare(QuanoBexGlobal.Application.User.AdminLevel, "SUPERADMINLEVEL", true) == 0)
			{	// only show SuperAdmin report to SuperAdmin
				Tab1.AddTab(sTabs[7], "divReportAdminLevels", "divReportAdminLevels");
			}
		}
		catch (Exception exc)
		{
			System.Diagnostics.Trace.WriteLine(exc);
		}
	}

	public string LibraryEnabled()
	{
		if (QuanoBexGlobal.Application.Config.LibraryEnabled)
		{
			return "true";
		}

		return "false";
	}

	public string ReportsApiLicensed()
	{
		if (!QuanoBexGlobal.Application.Config.ReportsApiIsLicensed)
		{
			return "false";
		}
		return "true";
	}
}
