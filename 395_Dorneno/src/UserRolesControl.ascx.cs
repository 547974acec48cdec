/*
 * Adds the info and user tabs to the user roles screen's tab strip for an approved membership
 * user, with captions from TABS_USERROLES. The first tab starts selected, and clicks go to the
 * MyTabClick script function.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

using Dorneno.EvdaBex;
using Dorneno.QuanoBex;
using System.Web.Security;

public partial class Controls_UserRolesControl : System.Web.UI.UserControl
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
      string[] saTabTexts = Resources.LoadString("TABS_USERROLES").Split('|');

      //set properties
      Tab1.TabClickFunction = "MyTabClick";
      Tab1.SelectedIndex = 0;

      //add tabs
      Tab1.AddTab(saTabTexts[0], "divUserRolesInfo", "divUserRolesInfo");
      Tab1.AddTab(saTabTexts[1], "divUserRolesUser", "divUserRolesUser");

    }
    catch (Exception ex)
    {
      System.Diagnostics.Trace.WriteLine(ex);
    }
  }
}
