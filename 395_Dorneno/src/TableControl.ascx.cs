/*
 * Fills the page's tab strip with four tabs for a table item, but only for an approved membership
 * user. Captions come from the pipe-separated TABLE_TABS resource. Each tab uses the same string
 * as div name and key, and the first tab starts selected.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

using Dorneno.EvdaBex;
using Dorneno.QuanoBex;
using System.Web.Security;

public partial class TableControl : System.Web.UI.UserControl
{
	protected void Page_Load(object sender, EventArgs e)
	{
		LoadStrings();
	}

	protected void LoadStrings()
	{
		try
		{
      if (!Membership.GetUser().IsApproved)
      {
        return;
      }
			//get text
			string[] saTabTexts = Resources.LoadString("TABLE_TABS").Split('|');
			
			//set properties
			Tab1.TabClickFunction = "MyTabClick";
			Tab1.SelectedIndex = 0;

			//add tabs
			Tab1.AddTab(saTabTexts[0], "divMainTab", "divMainTab");
			Tab1.AddTab(saTabTexts[1], "divAllUserRights", "divAllUserRights");
			Tab1.AddTab(saTabTexts[2], "divTableUPRights", "divTableUPRights");
			Tab1.AddTab(saTabTexts[3], "divTableUserRights", "divTableUserRights");
		}
		catch(Exception ex)
		{
			System.Diagnostics.Trace.WriteLine(ex);
		}
	}
}
