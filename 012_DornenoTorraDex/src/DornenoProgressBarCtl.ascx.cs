/*
 * Wraps the client-side ProgressBar script. Init registers the script files; Load works out the
 * status URL the bar polls, based on the request's TYPE parameter, the report layout and an item
 * timestamp. ClientScriptBlock then writes the script that creates the bar with that URL, or null,
 * plus the user's language and name, builds its UI, and starts polling. Load must run before the
 * page reads ClientScriptBlock, since the URL is built there. ShowReportButton reveals a disabled
 * button wired to the script's OpenResult function.
 */
using System;
using System.Diagnostics;
using Dorneno.EvdaBex;
using Dorneno.DornenoRpt;

namespace Dorneno.TorraDex
{
    /// <summary>
    /// wrapper around the javascript progressbar control
    /// </summary>
    public partial class DornenoProgressBarCtl : System.Web.UI.UserControl
    {
        /// <summary>
        /// When the key is empty, Load computes nothing and the status URL stays empty.
        /// </summary>
        string m_sKey = string.Empty;
        string m_sStatusURL = string.Empty;
        /// <summary>
        /// Polling is on by default; setting ClientSideRequest turns it off when the script is
        /// built.
        /// </summary>
        private bool m_bPollStatusURL = true;
        private bool m_bClientRequest = false;
        private DornenoRptLayout.DornenoLayoutType m_dltReportType = DornenoRptLayout.DornenoLayoutType.DORNENO_LAYOUT;


        public string ItemKey
        {
            get
            {
                return m_sKey;
            }
            set
            {
                m_sKey = value;
            }
        }

        public bool PollStatusURL
        {
            get
            {
                return m_bPollStatusURL;
            }
            set
            {
                m_bPollStatusURL = value;
            }
        }

        public string CssStyle
        {
            get
            {
                return DornenoGlobal.ConvertNullAndTrim(tblProgressImage.Attributes["style"]);
            }
            set
            {
                // Writes the style attribute of the progress image table, so the getter returns
                // the trimmed style.
                tblProgressImage.Attributes.Add("style", value);
            }
        }

        public DornenoRptLayout.DornenoLayoutType ReportType
        {
            get
            {
                return m_dltReportType;
            }
            set
            {
                m_dltReportType = value;
            }
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            // Registered during Init, ahead of Load, so the files are on every page whatever
            // ItemKey holds.
            Common.IncludeJSFile(this.Page, "jquery-3.7.1.js");
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Common.js");
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Background.js");
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.Event.js");
            Common.IncludeJSFile(this.Page, "Dorneno.TorraDex.ProgressBar.js");
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                if (m_sKey.Length > 0)
                {
                    // For the PrintReport (old CAF) layout the show result cell is hidden.
                    if (ReportType == DornenoRptLayout.DornenoLayoutType.CAF_LAYOUT)
                    {
                        // The CAF layout hides the show-result cell.
                        tdShowResult.Visible = false;
                    }

                    string sType = Request.QueryString["TYPE"];
                    // The timestamp is sanitized as HTML before use; TYPE is only compared, never
                    // put into output.
                    string sItemTimeStamp = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString["ItemTimeStamp"]);

                    DornenoApp.App app = Common.DornenoApp;

                    // The first matching case decides the URL. EXTFILEGEN (case-insensitive)
                    // forwards the whole query string to the status handler. The passthrough
                    // layout polls rptcontent.axd with the plain key and type "txt". A timestamp
                    // of at least 14 characters appends "-" and the formatted timestamp to the
                    // key. Anything else uses the item's status file URL.
                    if (sType != null && string.Compare(sType, "EXTFILEGEN", true) == 0) //external file generation
                    {
                        m_sStatusURL = app.Config.AspxSite + "/DornenoProgressWindowStatus.ashx?"
                                       + Request.QueryString.ToString();
                    }
                    else if (ReportType == DornenoRptLayout.DornenoLayoutType.PASSTHROUGH_LAYOUT)
                    {
                        m_sStatusURL = string.Format("rptcontent.axd?key={0}&type={1}",
                                                DornenoGlobal.UrlEncode(m_sKey), DornenoGlobal.UrlEncode("txt"));
                    }
                    else if (sItemTimeStamp != null && sItemTimeStamp.Length >= 14)
                    {
                        m_sStatusURL = string.Format("rptcontent.axd?key={0}&type={1}",
                                                     DornenoGlobal.UrlEncode(m_sKey + "-" + app.Item.FormatTimeStamp(sItemTimeStamp)),
                                                     DornenoGlobal.UrlEncode("txt"));

                    }
                    else
                    {
                        m_sStatusURL = app.Item.GetStatusFileHTMLURL(m_sKey, string.Empty, true);
                    }
                }
            }
            catch (Exception ex)
            {
                // On error the status URL may stay empty, and the bar then receives an empty
                // quoted string.
                Trace.WriteLine(ex);
            }
        }
        /// <summary>
        /// The argument only decides whether the button appears; its caption comes from the
        /// "Progress_ShowResult" global resource. The button starts disabled.
        /// </summary>
        public void ShowReportButton(string sButtonText)
        {
            if (!string.IsNullOrEmpty(sButtonText))
            {
                this.btnShowReport.Visible = true;
                this.btnShowReport.Disabled = true;
                this.btnShowReport.Value = DornenoGlobal.ConvertNullAndTrim(this.GetGlobalResourceObject("SydaFen", "Progress_ShowResult"));
                this.btnShowReport.Attributes.Add("onclick", "OpenResult();");
            }
        }
        protected string ClientScriptBlock
        {
            get
            {
                string sScriptBlock = string.Empty;
                try
                {
                    if (this.ClientSideRequest)
                    {
                        // The getter also switches polling off for client-side requests, so the
                        // bar gets null in place of the URL.
                        this.PollStatusURL = false;
                    }
                    sScriptBlock = " var g_oProgress = null;" + System.Environment.NewLine;
                    sScriptBlock += "if (typeof ProgressBar == 'function') {" + System.Environment.NewLine;
                    // The URL, the language and the user name are each quoted for JavaScript; the
                    // language and user name are also sanitized first.
                    sScriptBlock += "\tg_oProgress = new ProgressBar("
                                    + ((PollStatusURL) ? DornenoGlobal.JSEncodeQuoted(m_sStatusURL) : "null")
                                    + "," + DornenoGlobal.JSEncodeQuoted(Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Common.DornenoApp.User.Language))
                                    + "," + DornenoGlobal.JSEncodeQuoted(Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Common.DornenoApp.User.UserName)) + ");"
                                    + System.Environment.NewLine;
                    sScriptBlock += " g_oProgress.CreateUI('tblPrgContainer');" + System.Environment.NewLine;
                    if (!this.ClientSideRequest)
                    {
                        // Only server-side requests schedule the first update, 250 ms after the
                        // script runs.
                        sScriptBlock += " window.setTimeout('g_oProgress.UpdateProgressBar()',250);" + System.Environment.NewLine;
                    }
                    sScriptBlock += "}" + System.Environment.NewLine;
                    // OpenResult shows the result and closes the window. It does nothing when the
                    // ProgressBar function was not defined, since g_oProgress then stays null.
                    sScriptBlock += "function OpenResult(){" + System.Environment.NewLine;
                    sScriptBlock += "\tif(g_oProgress != null) {" + System.Environment.NewLine;
                    sScriptBlock += "\t\tg_oProgress.showResult();" + System.Environment.NewLine;
                    sScriptBlock += "\t\twindow.close();" + System.Environment.NewLine;
                    sScriptBlock += "\t}" + System.Environment.NewLine;
                    sScriptBlock += "}" + System.Environment.NewLine;
                    sScriptBlock += "var btnShowReport = document.getElementById(" + DornenoGlobal.JSEncodeQuoted(btnShowReport.ClientID) + ");";
                }
                catch (Exception exc)
                {
                    Trace.WriteLine(exc);
                }
                // On error, whatever part of the script was built is returned.
                return sScriptBlock;
            }
        }
        protected string UserName
        {
            get
            {
                // Quoted for JavaScript so markup can put it into script.
                return DornenoGlobal.JSEncodeQuoted(Common.DornenoApp.User.UserName);
            }
        }
        protected string Language
        {
            get
            {
                return DornenoGlobal.JSEncodeQuoted(Common.DornenoApp.User.Language);
            }
        }
        public bool ClientSideRequest
        {
            get
            {
                return m_bClientRequest;
            }
            set
            {
                m_bClientRequest = value;
            }
        }
    }
}
