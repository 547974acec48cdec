/*
 * Builds the Excel-overview tab strip for an approved member, with three tabs for any such member
 * and a fourth only for a super administrator. GetDotRoot hands the configured root path to the
 * markup with its backslashes doubled.
 */
using System;
using System.Diagnostics;
using Dorneno.QuanoBex;
using Dorneno.DornenoApp;
using System.Web.Security;

/// <summary>
/// ExcelOverview Control
/// </summary>
public partial class ExcelOverviewControl : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        LoadStrings();
    }

    public string GetDotRoot()
    {
        // Doubles each backslash, so a root of C:\data is returned as C:\\data, the form a
        // backslash takes inside a JavaScript or C# string literal.
        return QuanoBexGlobal.Application.Config.DotRoot.Replace("\\", "\\\\");
    }

    #region Protected methods

    protected void LoadStrings()
    {
        try
        {
            if (!Membership.GetUser().IsApproved)
            {
                return;
            }

            string[] saTabs = Resources.LoadString("EXCELOVERVIEW_TABS") //"Stuurrij(en)|Boek(delen) wat betreft rechten per Gebruikersprofiel|Boek(delen) wat betreft rechten per Gebruiker|Beheerniveaus*"
                      .Split(new char[] { '|' });

            Tab1.TabClickFunction = "MyTabClick";
            Tab1.SelectedIndex = 0;

            Tab1.AddTab(saTabs[0], "divExcelOverview", "divExcelOverview");
            Tab1.AddTab(saTabs[1], "divExcelOverviewUPRights", "divExcelOverviewUPRights");
            Tab1.AddTab(saTabs[2], "divExcelOverviewUserRights", "divExcelOverviewUserRights");

            // Exact, case-sensitive match on the administrator level, as in the catchword control.
            if (QuanoBexGlobal.Application.User.AdminLevel == "SUPERADMINLEVEL")
                Tab1.AddTab(saTabs[3], "divExcelOverviewAdminLevels", "divExcelOverviewAdminLevels");
        }
        catch (Exception ex)
        {
            // A resource with fewer than three parts stops here after the first tabs; the fourth
            // part is read only for super administrators.
            System.Diagnostics.Trace.WriteLine(ex);
        }
    }
    #endregion Protected methods
}
