/*
 * Hosts a generated report in an iframe, with a PDF button and a recurrence button. The host page
 * supplies the report key through SetIframe and the schedule script through
 * SetOnClientClickReportSchedular. It receives PDF clicks through the ButtonClick event. Localized
 * texts and button images are set only on the first request, not on postbacks.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Dorneno.DornenoApp;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;


namespace Dorneno.TorraDex
{
    public partial class ReportViewer : System.Web.UI.UserControl
    {
        private Dorneno.DornenoApp.App m_App = Common.DornenoApp;
        public void SetExplainingText(bool visible)
        {
            ExplainingText.Visible = visible;
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!this.IsPostBack)
            {
                ExplainingText.Text=m_App.LoadString("TXTMNGMNTREPORTS");
                Title.Text = m_App.LoadString("AUDIT_MANAGEMENTOVERVIEWS").ToUpper();
                btnToPdf.ToolTip = m_App.LoadString("PDFDOWNLOADTEXT");
                btnReportSchedular.ToolTip = m_App.LoadString("TOOLTIPRECURRENCE");
                btnToPdf.Attributes.Add("src", "images/pdfdownload-24.gif");
                btnReportSchedular.Attributes.Add("src", "images/RecurrenceButton.png");
            }
        }

        /// <summary>
        /// ToPDF_Click forwards the click to whatever handler the host page attached to this event.
        /// </summary>
        public event EventHandler ButtonClick;
        public void ToPDF_Click(object sender, EventArgs e)
        {
            ButtonClick(sender, e);
        }

        public void SetIframe(string sLocation)
        {
            if (sLocation != null)
            {
                // The key is URL-encoded and passed to RenderGeneratedReport.ashx; a null key
                // leaves the iframe source unchanged.
                sLocation = "RenderGeneratedReport.ashx?key=" + DornenoGlobal.UrlEncode(sLocation);

                iFrame.Attributes["src"] = sLocation;
            }
        }
        public void SetOnClientClickReportSchedular(string sSchedularUrl)
        {
            btnReportSchedular.OnClientClick = sSchedularUrl;
        }
    }
}
