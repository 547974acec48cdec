/*
 * Builds the catchword page's tab strip for an approved member from the pipe-separated
 * CATCHWORD_TABS resource: three tabs for every such member and a fourth only for a super
 * administrator. Both identifiers of each tab name the same client div, and clicks go to the
 * client function MyTabClick.
 */
using System;
using System.Diagnostics;
using Dorneno.QuanoBex;
using System.Web.Security;

/// <summary>
/// Catchword Control
/// </summary>
public partial class CatchwordControl : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        LoadStrings();
    }

    #region Protected methods

    protected void LoadStrings()
    {
        try
        {
            // Unapproved members get an empty tab control.
            if (!Membership.GetUser().IsApproved)
            {
                return;
            }

            string[] saTabs = Resources.LoadString("CATCHWORD_TABS")
                      .Split(new char[]{'|'}); // "Overzicht|Boekrechten|Gebruikerrechten|Beheerniveaus"

            Tab1.TabClickFunction = "MyTabClick";
            Tab1.SelectedIndex = 0;
            Tab1.AddTab(saTabs[0], "divCatchwordTree", "divCatchwordTree");
            Tab1.AddTab(saTabs[1], "divCatchwordUPRights", "divCatchwordUPRights");
            Tab1.AddTab(saTabs[2], "divCatchwordUserRights", "divCatchwordUserRights");
            // This comparison is exact and case-sensitive, unlike the case-insensitive check in
            // the administrator-level control; a level stored as superadminlevel gets no fourth
            // tab.
            if (QuanoBexGlobal.Application.User.AdminLevel == "SUPERADMINLEVEL")
            {
                Tab1.AddTab(saTabs[3], "divCatchwordAdminLevels", "divCatchwordAdminLevels");
            }
        }
        catch (Exception ex)
        {
            // A resource with too few parts ends up here, after the earlier tabs have been added.
            System.Diagnostics.Trace.WriteLine(ex);
        }
    }
    #endregion Protected methods
}
