/*
 * Code-behind for the management report page. It picks the SPA master page plus an event script,
 * or the classic master page, according to whether SPA is allowed. Each request adds the page's
 * stylesheet and background script. On load, users are sent to the default page when no ZTC root
 * book key is configured or ZTC management reports are disabled.
 */
using System;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web;

using Dorneno.TorraDex;

using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.TorraDex.EditFormControls;
using Dorneno.EvdaBex.Ztc;
using System.Runtime.Remoting;
using static Dorneno.TorraDex.Common;
using Dorneno.TorraDex;

namespace Dorneno.ManagementReports.Viewer
{
    public class ManagementReport : DornenoBasePage
    {
        protected DornenoScriptManager ScriptManager1;
        protected Dorneno.TorraDex.ReportViewer reportviewer;
        protected ManagementReportTypeSelector mgmntReportType;
        protected DateRangeSelector dateRangeSelector;
        protected Button btnGenerate;

        protected override void OnPreInit(EventArgs e)
        {
            // The master page can only be chosen during PreInit, so this runs before
            // base.OnPreInit.
            if (Common.DornenoApp.Config.IsSpaAllowed(null))
            {                
                // Set the SPA Master Page.
                Common.SetWaplMasterPage(this, typeof(DornenoSpaMaster));
                // Add java script file injection to the web page
                Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Event.js");
            }
            else
            {
                // Set the Masterpage to be DornenoMaster53.Master
                Common.SetWaplMasterPage(this, typeof(DornenoMaster53));
            }
            //Call preinit of the base class
            base.OnPreInit(e);
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            Common.AddCssStyleSheet(Page, "MngmntReport.css");
            Common.IncludeJSFile(this, "Dorneno.TorraDex.Background.js");
            if (!IsPostBack)
            {
                // The button text is set only on the first request; on postbacks it comes back
                // from view state.
                btnGenerate.Text = DornenoApp.LoadString("GENERATEREPORT");
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Common.DornenoApp.Config.IsSpaAllowed(null))
            {
                // In SPA mode, a startup script call to SizeManagementReports is registered on
                // every load.
                Page.ClientScript.RegisterStartupScript(GetType(), "script", "SizeManagementReports();", true);
            }

            if (DornenoApp.Config.ZtcRootBookKey.Length == 0)
            {
                // Passing true ends the response here, so the next check is not reached once this
                // redirect fires.
                Response.Redirect(Common.DefaultPage, true);
            }

            if (!DornenoApp.Config.EnableZtcManagmentReports)
            {
                Response.Redirect(Common.DefaultPage, true);
            }
        }
    }
}
