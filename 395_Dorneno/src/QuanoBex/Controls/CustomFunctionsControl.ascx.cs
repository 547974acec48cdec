/*
 * On page load, sets up a two-tab control for custom functions, but only when the current member
 * is approved. Both tab captions come from one resource string split on '|', and any failure is
 * only traced.
 */
using System;
using Dorneno.QuanoBex;
using System.Web.UI;
using System.Web.Security;
using System.Diagnostics;

namespace QuanoBex.Controls {
    public class CustomFunctionsControl : System.Web.UI.UserControl {
        protected System.Web.UI.ScriptManagerProxy ScriptProxy1;
        protected TabControl Tab1;

        protected void Page_Load(object sender, System.EventArgs e) {
            this.LoadStrings();
        }

        protected void LoadStrings() {
            try {
                // Membership.GetUser returns null when no user is logged in; reading IsApproved
                // then throws, which is caught below, so no tabs are added.
                MembershipUser selected_user = Membership.GetUser();
                if (!selected_user.IsApproved) {
                    return;
                }
                // Tabs
                string[] tabs = Resources.LoadString("TABS_FUNCTIONS").Split('|');
                this.Tab1.TabClickFunction = "onTabClick";
                this.Tab1.SelectedIndex = 0;
                // The resource string needs at least two '|'-separated parts; with one, tabs[1]
                // throws after the first tab is already added.
                this.Tab1.AddTab(tabs[0], "divCustomFunctionsGeneral", "divCustomFunctionsGeneral");
                this.Tab1.AddTab(tabs[1], "divCustomFunctionItemTypes", "divCustomFunctionItemTypes");

            } catch (Exception ex) {
                // Errors are only traced, so the page still renders with whatever tabs were added.
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

    }
}
