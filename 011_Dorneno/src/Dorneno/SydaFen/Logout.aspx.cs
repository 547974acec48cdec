using System;
using Dorneno.TorraDex;

namespace Dorneno.SydaFen
{
    ///<summary>
    ///ASP page representing a logout
    ///</summary>
    public class Logout : DornenoBasePage
    {
        protected override void OnPreInit(EventArgs e)
        {
            // Asks the browser to drop cached pages for this site before the logout page renders.
            Response.AddHeader("Clear-Site-Data", "\"cache\"");
            Common.SetWaplMasterPage(this, typeof(TorraDex.DornenoMaster));
            // The page must be reachable without a login so that an expired session can still open
            // it.
            this.NeedsAuthentication = false;
            base.OnPreInit(e);
        }

        /// <summary>
        /// Sets the properties of the master page
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            DornenoCommon.SetMasterPageProperties((TorraDex.DornenoMaster)this.Master);
        }

        ///<summary>
        ///On load, logs out when the request was referred from the site itself
        ///</summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (ShouldLogout())
            {
                DornenoCommon.SydaFenLogout(true, this.UseAdfs, this.UseOidc);
            }
        }

        /// <summary>
        /// Logs out only when the referrer lies under the configured site. Both sides are moved to
        /// https so a scheme mismatch does not matter. A missing referrer, or any error, gives
        /// false.
        /// </summary>
        private bool ShouldLogout()
        {
            try
            {
                Uri u = this.Request.UrlReferrer;
                if (u != null)
                {
                    string url = u.AbsoluteUri.Replace("http:", "https:");
                    string site = this.DornenoApp.Config.AspxSite.Replace("http:", "https:");
                    return url.StartsWith(site);
                }
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc);
            }
            return false;
        }
    }
}
