/*
 * Builds the tab strip of the administrator-level page for an approved member: two tabs, plus a
 * third that only a super administrator sees, and not while the super administrator level itself
 * is the item shown. Captions come from one pipe-separated resource string, read by position, and
 * tab clicks go to the client function MyTabClick. IsSuperAdmin gives the markup a lowercase
 * "true" or "false".
 */
using System;
using System.Diagnostics;
using Dorneno.QuanoBex;
using System.Web.Security;
using Microsoft.Security.Application;

/// <summary>
/// AdministratorLevelsControl Control
/// </summary>
public partial class AdministratorLevelsControl : System.Web.UI.UserControl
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
            // Returns before any tab is added when the current member is not approved, so the tab
            // control stays empty.
            if (!Membership.GetUser().IsApproved)
            {
                return;
            }

            // Parts 0 and 1 are always read and part 2 only for the optional tab; a missing part
            // throws, and the catch below logs it while the tabs already added remain.
            string[] saTabs =
                Resources.LoadString("ADMINLEVEL_TABS") // "Gegevens*|Gebruikers*|Applicatiemenu**(alleen voor superbeheerders)"
                    .Split(new char[] { '|' });

            tbAdminLevel.TabClickFunction = "MyTabClick";
            tbAdminLevel.SelectedIndex = 0;

            tbAdminLevel.AddTab(saTabs[0], "divAdminLevel", "divAdminLevel");
            tbAdminLevel.AddTab(saTabs[1], "divAdminLevelUsers", "divAdminLevelUsers");

            string sAdminLevelName = string.Empty;
            // ITEM_KEY names the administrator level being shown; it is sanitized before the
            // comparison below.
            sAdminLevelName = Sanitizer.GetSafeHtmlFragment(Request.QueryString["ITEM_KEY"]);

            // Both comparisons ignore case. Example: a super administrator viewing ITEM_KEY
            // superadminlevel gets two tabs, and viewing any other level gets three; a user at any
            // other level never gets the third tab.
            if (string.Compare(QuanoBexGlobal.Application.User.AdminLevel, "SUPERADMINLEVEL", true) == 0 &&
                string.Compare("SUPERADMINLEVEL", sAdminLevelName, true) != 0)
                tbAdminLevel.AddTab(saTabs[2], "divAppMenu", "divAppMenu");
        }
        catch (Exception ex)
        {
            // Failures are only traced, and the page renders with whatever tabs were added before
            // the failure.
            System.Diagnostics.Trace.WriteLine(ex);
        }
    }

    /// <summary>
    /// Returned as text rather than a bool so the markup can write it out directly.
    /// </summary>
    public string IsSuperAdmin()
    {
        if (!QuanoBexGlobal.Application.User.IsSuperAdmin())
        {
            return ("false");
        }

        return ("true");
    }
    #endregion Protected methods
}
