/*
 * Shows the online-users control only to signed-in users who hold the right to view online users;
 * everyone else is sent to the login page. A hidden field keeps the chosen mode (all users or own
 * department) across postbacks. UpdateFilterConditions turns that mode, and the device orientation
 * for tablet users, into the grid size and the filter field and condition for the control. It runs
 * on every load, and again after a mode menu click, because the click handler runs after Page_Load
 * has already applied the old mode.
 */
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.TorraDex;
using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Dorneno.SydaFen
{
    public class ActiveUsers : DornenoBasePage
    {
        protected TorraDex.DornenoScriptManager ScriptManager1;
        protected UpdatePanel upMain;
        protected System.Web.UI.Timer RefreshTimer;
        protected TorraDex.DornenoActiveUsers DornenoActiveUsers;
        protected HiddenField hdnActiveUsersMode;
        protected HiddenField hdnOrientation;

        private DornenoMaster53 m_dm = null;
        private DornenoMaster53 MasterPage
        {
            get
            {
                if (m_dm == null) m_dm = (DornenoMaster53)this.Master;
                return m_dm;
            }
        }

        protected override void OnPreInit(EventArgs e)
        {
            // The SPA master is used whenever the configuration allows it, otherwise the classic
            // master; this must happen in PreInit, the last point where ASP.NET lets a page change
            // its master.
            if (Dorneno.TorraDex.Common.DornenoApp.Config.IsSpaAllowed())
            {
                Dorneno.TorraDex.Common.SetWaplMasterPage(this, typeof(TorraDex.DornenoSpaMaster));
            }
            else
            {
                Dorneno.TorraDex.Common.SetWaplMasterPage(this, typeof(Dorneno.TorraDex.DornenoMaster53));
            }
            base.OnPreInit(e);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            
            Dorneno.TorraDex.Common.AddWebFonts(Page.Header);
            // Both checks must pass: a signed-in user without the online-users right is redirected
            // just like an anonymous one.
            bool authenticated = User.Identity.IsAuthenticated && DornenoApp.User.CheckActionButtonRight(EvdaBex.DornenoUser.DornenoActionButtonRights.ACTIONCANVIEWONLINEUSERS);
            if (!authenticated)
            {
                Response.Redirect("~/Login.aspx", true);
                return;
            }
            UpdateFilterConditions();
        }


        protected void Page_Init(object sender, EventArgs e)
        {
            LoadButtonBar();
        }


        protected void dmMaster_OnButtonMenuClick(object sender, MenuEventArgs e)
        {
            switch (e.Item.Value)
            {
                case "LogoffButton":
                    Response.Redirect("~/Logout.aspx", true);
                    break;
                case "DornenoApplicationButton":
                    Dorneno.TorraDex.Common.LoadApplication();
                    break;
                case "ActiveUsersAll":
                case "ActiveUsersDepartment":
                    // The menu value goes into the hidden field so that later postbacks keep the
                    // same mode.
                    hdnActiveUsersMode.Value = e.Item.Value;
                    UpdateFilterConditions();
                    break;
            }
        }

        private void LoadButtonBar()
        {
        }

        private void UpdateFilterConditions()
        {
            App oApp = Dorneno.EvdaBex.CommonWeb.DornenoApp;
            if (oApp.User.CanViewTabletUI)
            {
                // An empty field keeps 90 (landscape); a value that does not parse makes TryParse
                // set 0, which selects portrait, and any other number, such as 180, selects
                // landscape.
                int nOrientation = 90; // By default landscape
                if (hdnOrientation.Value.Length > 0)
                {
                    int.TryParse(hdnOrientation.Value, out nOrientation);
                }
                if (nOrientation == 0) // Portrait mode
                {
                    // Portrait gives a 4 x 8 grid (32 entries), landscape 5 x 6 (30 entries).
                    DornenoActiveUsers.MaxColumns = 4;
                    DornenoActiveUsers.MaxRows = 8;
                }
                else // landscape manner
                {
                    DornenoActiveUsers.MaxColumns = 5;
                    DornenoActiveUsers.MaxRows = 6;
                }
            }
            // Matches the value ActiveUsersDepartment; the department is read from the current
            // user's own data row.
            if (hdnActiveUsersMode.Value.Contains("Department"))
            {
                DornenoActiveUsers.FilterFields = "DEPARTMENT";
                string sColumnValue = DornenoGlobal.ConvertNullAndTrim(((GaltaNia.GaltaNia)oApp.User.UserItem).ItemDataRow["DEPARTMENT"]);
                if (string.IsNullOrEmpty(sColumnValue))
                {
                    // An empty department filters on users with no department; otherwise the value
                    // is SQL-encoded and prefixed with =, so the condition becomes = followed by
                    // the encoded department name.
                    sColumnValue = "IS NULL";
                }
                else
                {
                    sColumnValue = "=" + oApp.DataConn.SqlEncode(sColumnValue);
                }
                DornenoActiveUsers.FilterConditions = sColumnValue;
            }
            else if (hdnActiveUsersMode.Value.Contains("ActiveUsersAll"))
            {
                if (oApp.User.CheckActionButtonRight(DornenoUser.DornenoActionButtonRights.ACTIONCANVIEWONLINEUSERS))
                {
                    DornenoActiveUsers.FilterFields = string.Empty;
                    DornenoActiveUsers.FilterConditions = string.Empty;
                }
                else
                {
                    // Without the right, the list narrows to the user's own item key; if that key
                    // is empty, the filters keep whatever values they already had.
                    string userItemKey = DornenoGlobal.ConvertNullAndTrim(oApp.User.UserItemKey);
                    if (!string.IsNullOrEmpty(userItemKey))
                    {
                        DornenoActiveUsers.FilterFields = "ITEM_KEY";
                        DornenoActiveUsers.FilterConditions = "=" + oApp.DataConn.SqlEncode(userItemKey);
                    }
                }
            }
            else
            {
                // Any other mode value, such as an empty field, shows all users with no filter.
                DornenoActiveUsers.FilterFields = string.Empty;
                DornenoActiveUsers.FilterConditions = string.Empty;
            }
        }
    }
}
