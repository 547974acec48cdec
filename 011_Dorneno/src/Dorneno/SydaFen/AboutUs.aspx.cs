using System;
using Dorneno.EvdaBex;
using Dorneno.TorraDex;
using Microsoft.Security.Application;

namespace Dorneno.SydaFen
{
    public class AboutUs : DornenoBasePage
    {
        protected System.Web.UI.WebControls.Label lblVersion;
        protected System.Web.UI.WebControls.Label lblVersionClient;
        protected System.Web.UI.WebControls.Label lblCopyright;

        /// <summary>
        /// The master page must be chosen in PreInit, before ASP.NET builds the page from it, so it
        /// is set ahead of base.OnPreInit.
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            Common.SetWaplMasterPage(this, typeof(DornenoPopupMaster));
            base.OnPreInit(e);
        }

        //====================================================================================
        protected void Page_Init(object sender, EventArgs e)
        {
            DornenoCommon.SetPopupMasterPageProperties((DornenoPopupMaster)Master, "AboutUs");
        }

        //====================================================================================
        protected void Page_Load(object sender, EventArgs e)
        {
            // The %YEAR% token becomes the server's current year; below, %DLL% is replaced with a
            // version string.
            lblCopyright.Text = DornenoApp.LoadString("ABOUTUS_COPYRIGHT").Replace("%YEAR%", DateTime.Now.Year.ToString());
            lblVersionClient.Visible = false;

            if (Dorneno.DornenoApp.Config.IsJoinNow)
            {
                lblVersion.Text = DornenoApp.LoadString("ABOUTUS_VERSION_SERVER").Replace("%DLL%", DornenoApp.Config.DllVersion);
                string sJnClientVersion = Dorneno.DornenoApp.Config.JoinNowClientVersion;
                // The client label stays hidden unless a client version is configured; an empty
                // string still shows it.
                if (sJnClientVersion != null)
                {
                    lblVersionClient.Visible = true;
                    lblVersionClient.Text = DornenoApp.LoadString("ABOUTUS_VERSION_CLIENT").Replace("%DLL%", sJnClientVersion);
                }
            }
            else
            {
                lblVersion.Text = DornenoApp.LoadString("ABOUTUS_VERSION").Replace("%DLL%", DornenoApp.Config.DllVersion);
            }
        }
    }
}
