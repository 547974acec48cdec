/*
 * Configures the user-account menu on each load. It sets the menu tooltip to the user's full name,
 * then lays the menu out for tablet or desktop view, and for JoinNowMaster or any other master
 * page.
 */
using System;
using System.Web.UI;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;

namespace Dorneno.TorraDex
{
    public partial class UserAccountMenu : System.Web.UI.UserControl
    {
        private App app = CommonShared.DornenoApp;

        protected void Page_Load(object sender, EventArgs e)
        {
            LoadNavigationBarResource();
            bool isJoMaster = Page.Master is JoinNowMaster;

            // Tablet UI hides the menu item and positions the popup at fixed offsets; other views
            // render the menu HTML into the panel instead.
            if (app.User.CanViewTabletUI)
            {
                hovMenuUserAccount.OffsetX = -310;
                hovMenuUserAccount.OffsetY = 18;
                mnuUserAccount.Style[HtmlTextWriterStyle.Display] = "none";
            }
            else
            {
                pnlUserAccount.InnerHtml = CommonShared.UserAccountMenu(app, isJoMaster);
            }

            divAccount.Attributes.Add("class", isJoMaster ? "col_1 usericon" : "account");
            pnlUserAccount.Attributes.Add("class", isJoMaster ? "usersettingspanel submenu hidden" : "submenu hidden");
            mnuUserAccount.Attributes.Add("class", isJoMaster ? "menu-item usersettingsmenu" : "menu-item");
            // Under JoinNowMaster the popup attaches to divUserInfo instead of the menu item.
            hovMenuUserAccount.TargetControlID = isJoMaster ? "divUserInfo" : "mnuUserAccount";

        }


        /// <summary>
        /// Load the String resource from the Navigation bar resource identifiers.
        /// </summary>
        private void LoadNavigationBarResource()
        {
            try
            {
                // If the full name cannot be read, the error is traced and the tooltip stays
                // unset, so the rest of Page_Load still runs.
                mnuUserAccount.Attributes["title"] = Common.DornenoApp.User.FullName;

            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }
    }
}
