/*
 * Sets up the tab strip for a template block, with captions from the pipe-separated
 * TABS_TEMPLATEBLOCKS resource. A general tab is added for every approved user. An admin-levels
 * tab is added only when the current user's AdminLevel is SUPERADMINLEVEL.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

using Dorneno.EvdaBex;
using Dorneno.QuanoBex;
using System.Web.Security;

public partial class TemplateBlockControl : System.Web.UI.UserControl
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
      string[] saTabTexts = Resources.LoadString("TABS_TEMPLATEBLOCKS").Split('|');

      //set properties
      Tab1.TabClickFunction = "MyTabClick";
      Tab1.SelectedIndex = 0;

      //add tabs
      Tab1.AddTab(saTabTexts[0], "divTemplateBlockGeneral", "divTemplateBlockGeneral");
      if (QuanoBexGlobal.Application.User.AdminLevel == "SUPERADMINLEVEL")
      {
        Tab1.AddTab(saTabTexts[1], "divTemplateBlockAdminLevels", "divTemplateBlockAdminLevels");
      }




    }
    catch (Exception ex)
    {
      // A resource with too few parts, or a null membership user, throws inside the try and is
      // only traced here.
      System.Diagnostics.Trace.WriteLine(ex);
    }
  }
}
