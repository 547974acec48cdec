/*
 * Shows a management report as HTML in an iframe, with a drop-down in the settings area to choose
 * the report. The chosen key is stored per user in ReportKey. On an editor postback, Page_Load
 * reads the posted drop-down value into ReportKey before LoadControl refreshes the iframe, the
 * report list and the title link. The iframe is shown only when the report HTML file exists under
 * the report root. ClientScriptBlock returns the sizing function that the iframe's onload handler
 * calls.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Diagnostics;
using Dorneno.TorraDex;
using static Dorneno.TorraDex.Common;
using Dorneno.EvdaBex;
using Dorneno.GaltaNia;

namespace Dorneno.SydaFen
{
    public class DornenoViewReportControl : Dorneno.SydaFen.MideTecPartBase
    {
        protected System.Web.UI.HtmlControls.HtmlGenericControl wpSettings_top;
        protected System.Web.UI.WebControls.Label lblSelectReport;
        protected Dorneno.DornenoDropDownList ddlReport;
        protected System.Web.UI.HtmlControls.HtmlIframe ifReport;
        protected System.Web.UI.WebControls.Label lblNoReport;
        protected System.Web.UI.WebControls.Label lblReportNotFound;
        // Private declarations
        private string m_sReportKey = string.Empty;

        public DornenoViewReportControl()
        {
        }

        protected void Page_Init(object sender, System.EventArgs e)
        {
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // The tablet UI never shows the settings area; otherwise it shows only outside browse
            // mode.
            if (Common.DornenoApp.User.CanViewTabletUI)
            {
                this.wpSettings_top.Visible = false;
            }
            else
            {
                this.wpSettings_top.Visible = (Manager.DisplayMode != System.Web.UI.WebControls.WebParts.WebPartManager.BrowseDisplayMode);
            }
            // The selection is read before LoadControl, so the list and the iframe use the newly
            // chosen report.
            if (WebPartManagerPanel.IsWebPartEditorPostBack)
            {
                this.ProcessPagePostback();
            }

            this.LoadControl();
        }


        protected void Page_PreRender(object sender, System.EventArgs e)
        {
            if (this.lblNoReport.Visible)
            {
                this.lblNoReport.EnableViewState = false;
                this.lblNoReport.Text = this.ResolveWebPartEditVerbLink(DornenoGlobal.HtmlEncode(this.lblNoReport.Text));
            }
        }

        private void ProcessPagePostback()
        {
            try
            {
                // The posted field name is the client ID with the client separator replaced by the
                // ID separator. An empty selection keeps the current key.
                string sUsername = this.Request.Form[this.ddlReport.ClientID.Replace(this.ClientIDSeparator, this.IdSeparator)];
                if (!string.IsNullOrEmpty(sUsername))
                {
                    this.ReportKey = sUsername;
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
        }

        /// <summary>
        /// Order matters: the content first, then the list and the title. Any exception is
        /// swallowed so the part still renders.
        /// </summary>
        private void LoadControl()
        {
            try
            {
                this.UpdateContent();
                this.UpdateSelectReport();
                UpdateTitle();
            }
            catch
            {
            }
        }

        private void UpdateContent()
        {
            try
            {
                if (this.ReportKey.Length > 0)
                {
                    this.lblNoReport.Visible = false;

                    // The iframe is shown only when the HTML file exists on disk, although its
                    // source is the handler URL rather than the file itself.
                    if (this.ReportFileExists)
                    {
                        this.ifReport.Visible = true;
                        // The server part is stripped from the URL before it is set as the iframe
                        // source.
                        this.ifReport.Attributes["src"] = DornenoGlobal.StripServerFromUrl(this.ReportUrl);
                        // The sizing function comes from ClientScriptBlock, which is non-empty
                        // only when a key is set, like this branch.
                        this.ifReport.Attributes.Add("onload", "setDornenoViewReportSize(\"" + this.ifReport.ClientID + "\");");
                        this.lblReportNotFound.Visible = false;
                    }
                    else
                    {
                        this.ifReport.Visible = false;
                        this.lblReportNotFound.Visible = true;
                        Trace.WriteLine("Management report file not found: " + this.ReportPath);
                    }
                }
                else
                {
                    this.ifReport.Visible = false;
                    this.lblNoReport.Visible = true;
                    this.lblReportNotFound.Visible = false;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Rebuilds the list on every load, but only while the settings area is visible.
        /// </summary>
        private void UpdateSelectReport()
        {
            try
            {
                if (this.wpSettings_top.Visible)
                {
                    this.ddlReport.Items.Clear();

                    GaltaNiaContainer diContainer = new GaltaNiaContainer("RPTGLOBAL", Common.DornenoApp);
                    GaltaNiaGeneral diType = new GaltaNiaGeneral();
                    diType.Application = diContainer.Application;

                    GetRelItemKeysParameters grikParams = new GetRelItemKeysParameters();
                    // The query keeps reports related through REPORT/BREPORT whose NUM2 is '8',
                    // sorted by TEXT1.
                    grikParams.ItemFilterCondition = "NUM2='8'";
                    grikParams.OrderBy = "TEXT1";
                    string[] dikeys = diContainer.GetRelItemKeys("REPORT", "BREPORT", true, grikParams);

                    int iSelectedIndex = -1;

                    // The empty first entry means "no report", so report entries start at index 1.
                    this.ddlReport.Items.Add(new System.Web.UI.WebControls.ListItem(string.Empty, string.Empty));

                    foreach (string sReportKey in dikeys)
                    {
                        diType.ItemKey = sReportKey;
                        // Reports the user may not view, or that have no TEXT1 name, are left out.
                        if (diType.Rights.MayView)
                        {
                            string sName = DornenoGlobal.ConvertNullAndTrim(diType.ItemDataRow["TEXT1"]);
                            if (sName.Length > 0)
                            {
                                if (String.Compare(sReportKey, ReportKey, true) == 0)
                                {
                                    // The count before the add is the new item's index. With the
                                    // blank entry and one report already listed, a matching second
                                    // report gets index 2.
                                    iSelectedIndex = ddlReport.Items.Count;
                                }
                                this.ddlReport.Items.Add(new System.Web.UI.WebControls.ListItem(sName, sReportKey));
                            }
                        }
                    }
                    if (iSelectedIndex >= 0)
                    {
                        this.ddlReport.SelectedIndex = iSelectedIndex;
                    }
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
        }

        void UpdateTitle()
        {
            if (ReportKey.Length > 0)
            {
                // The title click runs GenerateReport with the quoted key and 1. An empty key
                // leaves TitleUrl unchanged.
                TitleUrl = string.Format("onclick:return GenerateReport({0},{1})", DornenoGlobal.JSEncodeQuoted(ReportKey), 1);
                return;
            }
        }

        /// <summary>
        /// Uses the report's TEXT1 field, or the base title when there is no key or no name. Each
        /// title is added once to DefaultTitleCollection.
        /// </summary>
        public override string DefaultTitle
        {
            get
            {
                string sTitle = string.Empty;
                try
                {
                    if (!string.IsNullOrEmpty(this.ReportKey))
                    {
                        sTitle = Common.DornenoApp.Item.QueryField("TEXT1", this.ReportKey);
                    }
                    if (string.IsNullOrEmpty(sTitle))
                    {
                        sTitle = base.DefaultTitle;
                    }
                    if (!base.DefaultTitleCollection.Contains(sTitle))
                    {
                        base.DefaultTitleCollection.Add(sTitle);
                    }
                }
                catch
                {
                }
                return sTitle;
            }
        }

        #region Control members

        private string ReportUrl
        {
            get
            {
                string sUrl = string.Empty;
                try
                {
                    // For a key R1 this gives "rptcontent.axd?key=R1&type=html&usr=mgmnt".
                    sUrl = string.Format("rptcontent.axd?key={0}&type={1}&usr=mgmnt",
                        DornenoGlobal.UrlEncode(this.ReportKey),
                        DornenoGlobal.UrlEncode("html"));
                }
                catch (Exception e)
                {
                    Trace.WriteLine(e);
                }
                return sUrl;
            }
        }

        private string ReportPath
        {
            get
            {
                // The path is the report root, then the ManagementReportUser folder, then the key
                // plus ".html".
                return DornenoGlobal.AssemblePath(DornenoGlobal.AssemblePath(Common.DornenoApp.Config.ReportRoot, ManagementReportUser), this.ReportKey + ".html");
            }
        }

        private bool ReportFileExists
        {
            get
            {
                return (this.ReportKey.Length > 0) && (DornenoFSO.FileExists(this.ReportPath));
            }
        }

        /// <summary>
        /// Returns an empty string when no report is selected.
        /// </summary>
        public string ClientScriptBlock
        {
            get
            {
                string sScript = string.Empty;
                if (this.ReportKey.Length > 0)
                {
                    sScript = "function setDornenoViewReportSize(iFrameID) { \r\n";
                    sScript += "  var oFrame = document.getElementById(iFrameID);\r\n";
                    sScript += "  if (oFrame){\r\n";
                    sScript += "    oFrame.style.display='block';\r\n";
                    // The minimum height is 280px for the tablet UI and 580px otherwise.
                    sScript += "    oFrame.style.minHeight = " + (Common.DornenoApp.User.CanViewTabletUI ? "280" : "580") + " + 'px';\r\n";
                    // The height is 40% of the window height, floored. For a 1000px window that is
                    // 400px, but the minimum of 580px wins outside the tablet UI.
                    sScript += "    oFrame.style.height = Math.floor(getWindowHeight() * 0.4).toString() + 'px';\r\n";
                    if (Common.DornenoApp.User.CanViewTabletUI)
                    {
                        sScript += "    if (oFrame.contentWindow && oFrame.contentWindow.document) {\r\n";
                        // In the tablet UI, images inside the frame that are wider than the parent
                        // width minus 18px are shrunk to that width.
                        sScript += "      var iMaxWidth = oFrame.parentNode.clientWidth - 18;\r\n";
                        sScript += "      if (iMaxWidth > 0) {\r\n";
                        sScript += "        var oImg = oFrame.contentWindow.document.getElementsByTagName('img');\r\n";
                        sScript += "        for (var i = 0; i < oImg.length; i++) {\r\n";
                        sScript += "          if (oImg[i].width > iMaxWidth) oImg[i].width = iMaxWidth;\r\n";
                        sScript += "        }\r\n";
                        sScript += "      }\r\n";
                        sScript += "    }\r\n";
                    }
                    sScript += "  }\r\n";
                    sScript += "}\r\n";
                }

                return sScript;
            }
        }

        /// <summary>
        /// Not shown in the web part editor; the key is set through the drop-down postback instead.
        /// </summary>
        [Personalizable(PersonalizationScope.User)]
        [WebBrowsable(false)]
        [WebDisplayName("ReportKey to show")]
        [WebDescription("Key of the report to show")]
        public string ReportKey
        {
            get
            {
                return m_sReportKey;
            }
            set
            {
                m_sReportKey = value;
            }
        }
        #endregion
    }
}
