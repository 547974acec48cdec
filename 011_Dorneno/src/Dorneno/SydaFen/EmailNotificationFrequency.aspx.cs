/*
 * Lets the signed-in user view and change how often, in hours, notification emails are sent.
 * Page_Load fills the labels and shows the stored interval on every request, postbacks included;
 * the Save click then reads the raw posted value, stores it on the user and closes the popup.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Dorneno.TorraDex;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;
using Dorneno.DornenoApp.Db;

namespace Dorneno.SydaFen
{
    public class EmailNotificationFrequency : DornenoBasePage
    {
        protected DornenoScriptManager smNotoficationFrequency;
        protected HtmlGenericControl divHelpText;
        protected Label lblHelpText;
        protected HtmlTableRow trFrequency;
        protected Label lblFrequency;
        protected TextBox TextBoxFrequency;
        protected Label lblHour;
        protected Button btnSave;

        protected override void OnPreInit(EventArgs e)
        {
            // The master is set before base.OnPreInit, while ASP.NET still allows it; the page
            // title is then set through a cast to DornenoPopupMaster.
            Common.SetWaplMasterPage(this, typeof(TorraDex.DornenoPopupMaster));
            base.OnPreInit(e);

            if (!IsPostBack)
            {
                Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Event.js");
                Common.IncludeJSFile(this.Page, "aspx.emailnotificationfrequency.js");

                ((Dorneno.TorraDex.DornenoPopupMaster)this.Master).DornenoPageTitle = base.DornenoApp.LoadString("SENDNOTIFICATION_BYEMAIL_TITLE");
            }
        }

        #region Control events

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // A fresh user object is loaded by name, and the interval shown comes from that
                // load.
                DornenoUser oUser = new DornenoUser(base.DornenoApp, base.DornenoApp.User.UserName);

                btnSave.Text = base.DornenoApp.LoadString("EDITFORMBUTTON_SAVE");
                lblHelpText.Text = base.DornenoApp.LoadString("SENDNOTIFICATION_BYEMAIL_HELPTEXT");
                
                string sQueryResult = oUser.SubscribedNotificationInterval.ToString();

                lblFrequency.Text = base.DornenoApp.LoadString("SENDNOTIFICATION_BYEMAIL_FREQUENCY");
                lblHour.Text = base.DornenoApp.LoadString("SENDNOTIFICATION_BYEMAIL_HOURS");
                TextBoxFrequency.Text = sQueryResult;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        protected void btnSave_OnClick(object sender, EventArgs e)
        {
            SaveSettings();
        }

        #endregion

        #region Private methods

        private void SaveSettings()
        {
            try
            {
                // Reads Request.Params rather than TextBoxFrequency.Text because Page_Load runs
                // before this click handler and has already overwritten the text box with the
                // stored interval; the posted field name is derived from the client id by turning
                // '_' into '$'.
                base.DornenoApp.User.SubscribedNotificationInterval = DornenoGlobal.ConvertNullToInt32(Request.Params[TextBoxFrequency.ClientID.Replace("_", "$")]);
                
                // Shows the interval as the user object reports it after the set.
                TextBoxFrequency.Text = base.DornenoApp.User.SubscribedNotificationInterval.ToString();

                Dorneno.TorraDex.CommonShared.RegisterClosePopupStartupScript(this.Page);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
                // Unlike Page_Load, a failed save is rethrown after tracing, and the close-popup
                // script is not registered.
                throw;
            }
        }

        #endregion
    }
}
