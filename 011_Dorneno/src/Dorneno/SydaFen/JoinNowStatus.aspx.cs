/*
 * Diagnostic page that shows JoinNow state: whether JoinNow is configured, the current user's
 * name, app mode and type, the JoinNow session keys and every session entry. Its buttons set the
 * user's mode and type from dropdowns filled with the enum names, redisplay the state, or clear
 * the session. Each handler ends by rebuilding the display through ShowJoinNowInfo.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using static Dorneno.TorraDex.Common;
using Dorneno.DornenoApp;
using System.Diagnostics;
using Dorneno.EvdaBex;


namespace Dorneno.SydaFen
{
    public partial class JoinNowStatus : System.Web.UI.Page
    {
        /// <summary>
        /// Filled on first access of DornenoApp, so CommonWeb.DornenoApp is read at most once per
        /// page instance.
        /// </summary>
        private App m_App;

        private App DornenoApp
        {
            get 
            {
                if (m_App == null) m_App = CommonWeb.DornenoApp;
                return m_App;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            string user = DornenoApp.User.UserName;
            
            if (!this.Page.IsPostBack)
            {
                this.ShowJoinNowInfo();
            }
        }

        /// <summary>
        /// Rebuilds all labels and both dropdowns from scratch; an exception is traced and leaves
        /// the display partly filled.
        /// </summary>
        private void ShowJoinNowInfo()
        {
            try
            {
                this.lblIsJoinNow.Text = DornenoGlobal.HtmlEncode(Config.IsJoinNow ? "Yes :)" : "No :(");
                this.lblCurrentUser.Text = DornenoGlobal.HtmlEncode(DornenoApp.User.FullName);
                this.lblCurrentAppMode.Text = DornenoGlobal.HtmlEncode(DornenoApp.User.CurrentJoinNowAppMode.ToString());
                this.lblCurrentAppType.Text = DornenoGlobal.HtmlEncode(DornenoApp.User.CurrentJoinNowAppType.ToString());
                this.lblSessionJoinNowBookKey.Text = DornenoGlobal.HtmlEncode(DornenoGlobal.ConvertNullAndTrim(Session["JoinNowCurrentBookKey"]));
                this.lblSessionJoinNowStep.Text = DornenoGlobal.HtmlEncode(DornenoGlobal.ConvertNullAndTrim(Session["JoinNowCurrentStep"]));

                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                // Each session key and value is HTML-encoded before joining, because the text goes
                // into a literal as markup; Convert.ToString turns a null value into an empty
                // string.
                for (int i = 0; i < Session.Count; i++)
                {
                    string key = Session.Keys[i];
                    sb.Append(DornenoGlobal.HtmlEncode(key) + "=" + DornenoGlobal.HtmlEncode(Convert.ToString(Session[key])) + "<br />");
                }
                this.ltrSession.Text = sb.ToString();

                this.ddlJoinNowAppMode.Items.Clear();
                // The option matching the user's current mode is preselected by an exact,
                // case-sensitive comparison of enum names; the app type list below works the same
                // way.
                string[] arrAppModes = Enum.GetNames(typeof(JoinNow.Entities.JoinNowAppMode));
                for (int i = 0; i <= arrAppModes.Length - 1; i++)
                {
                    ListItem li = new ListItem(arrAppModes[i], arrAppModes[i]);
                    if (string.Compare(DornenoApp.User.CurrentJoinNowAppMode.ToString(), li.Text) == 0)
                    {
                        li.Selected = true;
                    }
                    this.ddlJoinNowAppMode.Items.Add(li);
                }


                this.ddlJoinNowAppType.Items.Clear();
                string[] arrAppTypes = Enum.GetNames(typeof(JoinNow.Entities.JoinNowAppType));
                for (int i = 0; i <= arrAppTypes.Length - 1; i++)
                {
                    ListItem li = new ListItem(arrAppTypes[i], arrAppTypes[i]);
                    if (string.Compare(DornenoApp.User.CurrentJoinNowAppType.ToString(), li.Text) == 0)
                    {
                        li.Selected = true;
                    }
                    this.ddlJoinNowAppType.Items.Add(li);
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }
        
        protected void btnSetJoinNowModeandType_Click(object sender, EventArgs e)
        {
            // Enum.Parse is called with ignoreCase true; the selected values are enum names taken
            // from the dropdowns filled above.
            DornenoApp.User.CurrentJoinNowAppMode = (JoinNow.Entities.JoinNowAppMode)Enum.Parse(typeof(JoinNow.Entities.JoinNowAppMode), this.ddlJoinNowAppMode.SelectedValue, true);
            DornenoApp.User.CurrentJoinNowAppType = (JoinNow.Entities.JoinNowAppType)Enum.Parse(typeof(JoinNow.Entities.JoinNowAppType), this.ddlJoinNowAppType.SelectedValue, true);
            this.ShowJoinNowInfo();
        }
        
        protected void btnRefresh_Click(object sender, EventArgs e)
        {
            this.ShowJoinNowInfo();
        }

        protected void btnClearSession_Click(object sender, EventArgs e)
        {
            // After clearing, the redisplay shows an empty session list and empty JoinNow session
            // labels.
            Session.Clear();
            this.ShowJoinNowInfo();
        }
    }

} //end of namespace
