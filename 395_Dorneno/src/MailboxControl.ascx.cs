/*
 * Builds the mailbox page's tab strip from "|"-separated headers in the MAILBOX_TABS resource.
 * Users who are not approved get no tabs. The e-mail tab is always first, and the EMAIL_.DORNENO
 * item shows only that tab.
 */
using System;
using System.Diagnostics;
using System.Security.Principal;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Dorneno.QuanoBex;
using Dorneno.DornenoApp;
using Resources=Dorneno.QuanoBex.Resources;

public partial class MailboxControl : System.Web.UI.UserControl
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

            // Header order is fixed: index 0 is e-mail, 1 is the handler, 2 is settings and 3 is
            // admin levels.
            string[] sTabHeaders = Resources.LoadString("MAILBOX_TABS").Split(new char[] { '|' });
            Tab1.TabClickFunction = "MyTabClick";
            Tab1.SelectedIndex = 0;
            Tab1.AddTab(sTabHeaders[0], "divEmail", "divEmail");
            // The EMAIL_.DORNENO item shows only the e-mail tab; other items add the handler and
            // settings tabs.
            if (string.Compare(Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["ITEM_KEY"]), "EMAIL_.DORNENO", true) != 0)
            {
                Tab1.AddTab(sTabHeaders[1], "divEmailHandler", "divEmailHandler");
                Tab1.AddTab(sTabHeaders[2], "divSettings", "divSettings");
                // The admin-levels tab needs the super admin level and a fourth header, so a
                // resource with three entries simply leaves it out.
                if (string.Compare(QuanoBexGlobal.Application.User.AdminLevel, "SUPERADMINLEVEL", true) == 0 &&
                    sTabHeaders.Length >= 4)
                {
                    Tab1.AddTab(sTabHeaders[3], "divAdminLevels", "divAdminLevels");
                }
            }
        }
        catch (Exception ex)
        {
            System.Diagnostics.Trace.WriteLine(ex);
        }
    }

}
