/*
 * Code-behind for the password change page. It puts the page on the standard master page before
 * the base pre-init runs. It asks for authentication only when the current user has no item key.
 * It then sets the localized page title and, when the query string carries action=EXPIREPASSWORD,
 * shows an informational message that the password has expired.
 */
using System;
using System.Web.UI;
using Dorneno.TorraDex;
using static Dorneno.TorraDex.Common;
using Dorneno.EvdaBex;

namespace Dorneno.SydaFen
{
    public class ChangePassword : DornenoBasePage
    {
        protected DornenoMember wpChangePassword;

        /// <summary>
        /// The master page can only be swapped during PreInit, so both it and NeedsAuthentication
        /// are assigned here, before base.OnPreInit runs.
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            //##################
            //Determin MasterPage
            //##################            
            Common.SetWaplMasterPage(this, typeof(DornenoMaster));

            // since we are capable of validating the users existing password, 
            // we need an authenticated user for this
            NeedsAuthentication = string.IsNullOrEmpty(DornenoApp.User.UserItemKey);

            base.OnPreInit(e);
        }

        /// <summary>
        /// The cast to DornenoMaster holds because OnPreInit assigned that master type; master
        /// properties are applied first, then the title.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            //###########################
            //Determin AppSettings
            //###########################            
            DornenoCommon.SetMasterPageProperties(((DornenoMaster)this.Master)); 

            //##################
            //Determin Title
            //##################
            ((DornenoMaster)this.Master).DornenoPageTitle =
                DornenoApp.LoadString("EDITFORMBUTTON_PASSWORD");
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                string sAction =
                    DornenoGlobal.ConvertNullAndTrim(Request.QueryString["action"]);

                // The match is case-insensitive, so "expirepassword" or "ExpirePassword" also
                // shows the message; any other action value is ignored.
                if (sAction.Length > 0)
                {
                    // indicate that the user should be grateful and now change the password
                    // because it expired
                    if (string.Compare(sAction, "EXPIREPASSWORD", true) == 0)
                    {
                        ((DornenoMaster)this.Master).SetInformationMessage(
                             DornenoApp.LoadString("PASSWORD_EXPIRED"), true
                            );
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Failures here are only traced, and the page renders without the expiry message.
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }
    }
}
