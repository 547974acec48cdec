using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Configuration;
using System.Text;
using System.Web.Security;
using System.Diagnostics;
using Dorneno.TorraDex;
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.WOPI.Library;
using Dorneno.WOPI.Converter;
using Dorneno.ADFS;

namespace Dorneno.SydaFen
{
    //================================================================
    public class OOSFrame : Page
    {
        protected HtmlIframe ifrOOS;
        private App m_App = null;

        protected HtmlTitle title;
        protected HtmlForm frm;
        protected DornenoScriptManager smOOSFrame;
        protected HtmlImage imgWait;
        protected Label lblConverting;

        //----------------------------------------------------------------
        App DornenoApp
        {
            get
            {
                if (m_App == null)
                    m_App = CommonShared.DornenoApp;
                return m_App;
            }
        }

        //----------------------------------------------------------------
        protected void Page_Init(Object sender, EventArgs e)
        {
            try
            {
                // If we are not running locally, replace the Content Security Policy
                // header with high security.
                if (!Request.IsLocal || !Dorneno.DornenoApp.Config.IsMicrosoftEdge)
                {
                    string sCSP = "default-src 'self' 'unsafe-eval' 'unsafe-inline' "
                        + Dorneno.ADFS.AdfsCommon.GetUrlAuthority(DornenoApp.Config.OOSUrl);

                    Response.AddHeader("Content-Security-Policy", sCSP);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }

            // The following meta tags ensure that the IE8 browser is in IE8 (STANDARDS) mode instead of Compatibility View.
            Common.WriteStandardHtmlHeaderTags();

            // The following script references ensure that the code in each of those libraries is available
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");
            Common.IncludeJSFile(Page, "Dorneno.TorraDex.Event.js");
            Common.IncludeJSFile(Page, "aspx.oosframe.js");

            try
            {
                if (!DornenoApp.User.OOSEditorInWindow && !DornenoApp.User.CanViewTabletUI)
                {
                    if (DornenoApp.User.PreferredTextSize != DornenoUser.TextSize.TextSize_100P && DornenoApp.User.PreferredTextSize != DornenoUser.TextSize.Undefined)
                    {
                        // Apply scaling in the CSS way. Note: zoom has a bug with iframes that will display everything twice,
                        // so in case of an iframe, another approach must be used.
                        // https://stackoverflow.com/questions/10212410/scaling-iframe-contents
                        double dScaleFactor = 100.0 / (int)DornenoApp.User.PreferredTextSize;

                        ifrOOS.Style["transform"] = String.Format(CultureInfo.InvariantCulture, "scale({0:0.0####})", dScaleFactor);
                        ifrOOS.Style["transform-origin"] = String.Format(CultureInfo.InvariantCulture, "top left", dScaleFactor);
                        string sRange = ((int)DornenoApp.User.PreferredTextSize).ToString() + "%";
                        ifrOOS.Style[HtmlTextWriterStyle.Width] = sRange;
                        ifrOOS.Style[HtmlTextWriterStyle.Height] = sRange;

                        // Change the width and the height of the iframe as we only want the scaled content to be visible.
                        ifrOOS.Attributes["width"] = sRange;
                        ifrOOS.Attributes["height"] = sRange;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        //----------------------------------------------------------------
        protected void Page_Load(Object sender, EventArgs e)
        {
            try
            {
                if (System.Web.HttpContext.Current.User.Identity.IsAuthenticated)
                {
                    string sBlobKey = Request.QueryString["B"];
                    string sCapability = Request.QueryString["c"];
                    string sVersion = Request.QueryString["v"];

                    if (!string.IsNullOrEmpty(sBlobKey))
                    {
                        IGaltaNiaBlob dib = GaltaNia.GaltaNia.GetIGaltaNiaFromExpiringCache(sBlobKey, DornenoApp, "BLOB") as IGaltaNiaBlob;
                        if (dib != null && dib.Rights.MayView)
                        {
                            StringBuilder sbScript = new StringBuilder();

                            // When viewing or creating a new blob, update the scanviewer control.
                            if (sVersion == "V")
                                sbScript.AppendLine("top.DornenoEventSend(null, 'fileviewer_scantree', 'NonImageLoaded', null);");

                            string sBlobFileName = dib.GetFileName();
                            if (!dib.IsScan && !dib.FileExists)
                            {
                                // Synchronous upload may cause OOS viewer to be opened before the completion
                                // of the file upload. Wait for the file to appear.
                                for (int i = 0; i < 10; i++)
                                {
                                    System.Threading.Thread.Sleep(500);

                                    if (File.Exists(dib.GetFileName()))
                                        break;
                                }
                            }

                            if (dib.FileExists)
                            {
                                // We found the blob for viewing. Prepare the Iframe and the SetCaption event.
                                SetPageTitle(dib);

                                OOSCapabilty eOOSCapabilty;
                                if (!string.IsNullOrEmpty(sCapability) && Enum.TryParse(sCapability, true, out eOOSCapabilty))
                                {
                                    ifrOOS.Attributes["onload"] = "OOSIFrameOnLoad()";
                                    sbScript.AppendLine(String.Format("var m_sWindowName={0}\r\nDornenoEventRegisterWindow(m_sWindowName, null, null);", DornenoGlobal.JSEncodeQuoted(DornenoEventWindowName(sBlobKey, sVersion))));

                                    // Find out, if we need to view or edit this OOS file. 
                                    // Incoming capability and incoming version take precedence.
                                    bool bViewOnly = (eOOSCapabilty == OOSCapabilty.View) || !string.IsNullOrEmpty(sVersion);
                                    if (! bViewOnly)
                                    {
                                        // Check, if the file is checked out.
                                        string sCheckedOutBy = dib.CheckedOutBy;
                                        if (!string.IsNullOrEmpty(sCheckedOutBy) && string.Compare(sCheckedOutBy, dib.Application.User.UserName, true) != 0)
                                        {
                                            bViewOnly = true;
                                            eOOSCapabilty = OOSCapabilty.View;
                                            sVersion = "C";
                                        }
                                    }

                                    if (!bViewOnly)
                                    {
                                        // Check, if the file is locked.
                                        string sLockedBy = dib.LockedBy;
                                        if (!string.IsNullOrEmpty(sLockedBy) && string.Compare(sLockedBy, dib.Application.User.UserName, true) != 0)
                                        {
                                            sLockedBy = dib.Application.Item.GetFullNameFromUserName(sLockedBy);
                                            string sStd = string.Format(dib.Application.LoadString("OOS_LOCK_WARNING"),
                                                                        Path.GetFileName(dib.GetFileName()),
                                                                        sLockedBy);
                                            sbScript.AppendLine(String.Format("var m_sLockWarning={0};", DornenoGlobal.JSEncodeQuoted(sStd)));

                                            bViewOnly = true;
                                            eOOSCapabilty = OOSCapabilty.View;
                                            sVersion = "L";
                                        }
                                        else
                                        {
                                            sbScript.AppendLine("var m_sLockWarning='';");
                                        }
                                    }

                                    // And finally... get the link to the Wopi application; pass read-only boolean.
                                    using (WOPILink lnkOOSLink = new WOPILink(dib.Application))
                                    {
                                        // See if we still need to convert the blob. If so, we should call the
                                        // back-end conversion to produce this PDF.
                                        if (eOOSCapabilty == OOSCapabilty.Preview
                                            || eOOSCapabilty == OOSCapabilty.PreviewThenEdit)
                                        {
                                            // If we reverted, then we're no longer 'converted'. If we're in a failed
                                            // state, the conversion is not usable either. In both cases only view.
                                            if (Dorneno.WOPI.Converter.Convert.Reverted(dib) || Dorneno.WOPI.Converter.Convert.Failed(dib))
                                            {
                                                eOOSCapabilty = OOSCapabilty.View;
                                            }
                                        }

                                        // See if we first want a 'Converting' spinner display. This is done, so that the
                                        // user doesn't see a webpage that has not yet been properly converted if regular
                                        // display of the Iframe.
                                        if (eOOSCapabilty == OOSCapabilty.PreviewThenEdit)
                                        {
                                            // We're showing a 'please wait' page. Disable the IOOS Iframe and show the
                                            // 'Converting...' label instead.
                                            lblConverting.Text = DornenoApp.LoadString("OOS_CONVERTING");
                                            ifrOOS.Style[HtmlTextWriterStyle.Display] = "none";

                                            // We still need to let the client-side know which blob we've asked
                                            // to be converted. That way, it knows when it can show the true
                                            // OOS without it being cancelled.
                                            sbScript.AppendLine(string.Format("ConvertBlob({0});", DornenoGlobal.JSEncodeQuoted(sBlobKey)));

                                            // This WOPI link creation also ensures that we request extra OOS information
                                            // from the back-end. Without this extra check-call the Converting Spinner
                                            // will never be replaced with the true OOS IFrame.
                                            lnkOOSLink.CheckOOSCapability(dib);
                                        }
                                        else
                                        {
                                            // No Converting is displayed. Setting this display style enables
                                            // the regular OOS IFrame.
                                            frm.Style[HtmlTextWriterStyle.Display] = "none";
                                            ifrOOS.Attributes.Add("src", lnkOOSLink.GetLinkUrl(dib, sVersion, (eOOSCapabilty == OOSCapabilty.View)));
                                            bViewOnly = bViewOnly || lnkOOSLink.ReadOnly;
                                        }

                                        // Add FavIcon
                                        if (!String.IsNullOrEmpty(lnkOOSLink.FavIconUrl))
                                            Common.AddLink(this, "shortcut icon", "image/x-icon", null, lnkOOSLink.FavIconUrl);
                                    }

                                    sbScript.AppendLine(string.Format("var m_bReadOnly={0};", bViewOnly ? "true" : "false"));
                                }
                            }
                            else
                            {
                                imgWait.Visible = false;
                                ifrOOS.Visible = false;
                                lblConverting.Text = dib.Application.LoadString("FILE_NOT_FOUND").Replace("%1", DornenoGlobal.HtmlEncode(Path.GetFileName(sBlobFileName)));
                                sbScript.AppendLine("var m_bReadOnly=true;OOSFrameCheckModified();");
                            }

                            if (sbScript.Length > 0)
                                Page.ClientScript.RegisterStartupScript(GetType(), "InitFrame", sbScript.ToString(), true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        //----------------------------------------------------------------
        private void SetPageTitle(IGaltaNiaBlob dib)
        {
            try
            {
                string sCaption = System.IO.Path.GetFileNameWithoutExtension(dib.GetFileName());
                string sInfo = DornenoGlobal.ConvertNullAndTrim((dib.ItemDataRow)["TEXT1"]);
                if (sInfo.Length > 0)
                    sCaption = sCaption + " (" + sInfo + ")";

                title.Text = dib.Application.Config.AppTitleShort + " - " + sCaption;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex);
            }
        }

        //----------------------------------------------------------------
        private string DornenoEventWindowName(string sBlobKey, string sVersion)
        {
            if (sVersion == "V")
                return "oosviewer_" + sBlobKey;

            string sWindowName = "oos_" + sBlobKey;
            if (!String.IsNullOrEmpty(sVersion))
                sWindowName = sWindowName + "!" + sVersion;

            return sWindowName;
        }
    }
}
