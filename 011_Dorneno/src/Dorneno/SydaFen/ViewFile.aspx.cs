/*
 * Builds the file viewer layout during Page_Init. In PAD frameset mode it fills the markup's
 * framesets with scan tree, full image and ddc frames. In every other mode it swaps the frameset
 * for a body with a form of div-wrapped iframes. The scan tree URL carries the item, event,
 * selected nodes and window name from the query string. The static properties keep the viewer
 * preferences as user variables.
 */
using System;
using System.Web;

using System.Web.UI;
using System.Web.UI.HtmlControls;

using global::Dorneno.EvdaBex;
using global::Dorneno.TorraDex;
using global::Dorneno.GaltaNia;

namespace Dorneno.SydaFen
{
    /// <summary>
    /// Summary description for ViewFile.
    /// </summary>
    public partial class ViewFile : DornenoBasePage
    {
        private string m_sItemKey = string.Empty;

        /// <summary>
        /// Stored as "1" or "0"; with no stored value the default "0" reads as false.
        /// </summary>
        public static bool ShowNotes
        {
            get
            {
                return DornenoGlobal.ConvertNullToBool(Common.DornenoApp.User.GetUserVar("SCANVIEWER_SHOWNOTES", "0"));
            }
            set
            {
                Common.DornenoApp.User.SetUserVar("SCANVIEWER_SHOWNOTES", value ? "1" : "0");
            }
        }

        public static bool ShowMarkings
        {
            get
            {
                // Uses the same 1/0 encoding under its own user variable name.
                return DornenoGlobal.ConvertNullToBool(Common.DornenoApp.User.GetUserVar("SCANVIEWER_SHOWNMARKINGS", "0"));
            }
            set
            {
                Common.DornenoApp.User.SetUserVar("SCANVIEWER_SHOWNMARKINGS", value ? "1" : "0");
            }
        }

        /// <summary>
        /// Percentage of the sidebar height given to the scan tree in PAD mode; with the default 20
        /// the rows become "20%,80%".
        /// </summary>
        public static int ScantreeFrameSize
        {
            get
            {
                return DornenoGlobal.ConvertNullToInt32(Common.DornenoApp.User.GetUserVar("SCANTREEFRAMESIZE", "20"));
            }
            set
            {
                Common.DornenoApp.User.SetUserVar("SCANTREEFRAMESIZE", value.ToString());
            }
        }

        protected void Page_Init(object sender, EventArgs e)
        {
            Common.IncludeJSFile(this.Page, "aspx.viewfile.js");

            // Runs in Page_Init, so the generated frames and iframes exist before the later page
            // events.
            BuildFrameset();
            Common.AddWebFonts(this.Header);
        }

        private void BuildFrameset()
        {
            string sItemKey = Common.GetSafeHtmlQueryString("I");
            string sEvent = Common.GetSafeHtmlQueryString("event");
            string sSelectedNodes = Common.GetSafeHtmlQueryString("SelectedNodes");
            string sWindowName = Common.GetSafeHtmlQueryString("WindowName");
            
            string sTocUrl = "ViewFileScanTree.aspx";

            //Scantree
            if (!string.IsNullOrEmpty(sItemKey))
            {
                sTocUrl += "?I=" + sItemKey;
                if (!string.IsNullOrEmpty(sEvent))
                {
                    sTocUrl += "&event=" + sEvent;
                }

                if (!string.IsNullOrEmpty(sSelectedNodes))
                {
                    sTocUrl += "&SelectedNodes=" + sSelectedNodes;
                }

                if (!string.IsNullOrEmpty(sWindowName))
                {
                    sTocUrl += "&WindowName=" + sWindowName;
                }
            }

            if (DornenoApp.User.CurrentFramesetMode == DornenoUser.FrameSetMode.PADFRAMESET)
            {
                // The sidebar frameset takes the full width, and the ddc frame added last gets
                // zero width.
                fsScanviewer.Attributes.Add("cols", "100%,0px");
                int nFrameSize = ScantreeFrameSize;
                fsScanviewerSidebar.Attributes.Add("rows", nFrameSize.ToString() + "%," + (100 - nFrameSize).ToString() + "%");
                // The scan tree frame has no border, while the full image frame keeps the default
                // border and also gets a coloured top line.
                fsScanviewerSidebar.Controls.Add(CreateFrame("frameScanTree", sTocUrl, false));
                HtmlGenericControl fullImageFrame = CreateFrame("frameFullImageView");
                fullImageFrame.Style.Add("border-top", "1px solid #163960");
                fsScanviewerSidebar.Controls.Add(fullImageFrame);
                fsScanviewer.Controls.Add(CreateDdcFrame());
            }
            else
            {
                // The new body is inserted later at this same index, so it takes the frameset's
                // place in the output order.
                int nIndexS = this.Page.Controls.IndexOf(fsScanviewer);
                if (nIndexS >= 0)
                {
                    this.Page.Controls.RemoveAt(nIndexS);
                }
                HtmlGenericControl oBody = new HtmlGenericControl("body");
                oBody.Attributes.Add("id", "bdViewFile");
                oBody.Attributes.Add("onresize", "ResizeViewFileIFrames(false)");
                oBody.Attributes.Add("class", "page");
                oBody.Style[HtmlTextWriterStyle.Overflow] = "visible";

                HtmlForm oForm = new HtmlForm();
                HtmlGenericControl oContainer = new HtmlGenericControl("div");
                oContainer.Attributes.Add("id", "filecontainer");
                HtmlGenericControl oSidebar = new HtmlGenericControl("div");
                oSidebar.Attributes.Add("id", "sidebar");

                oSidebar.Controls.Add(CreateDivWithIFrame("scantreecontainer", "frameScanTree", sTocUrl));
                // Map view hides the sidebar and collapses it to zero width and skips the
                // thumbnail div; the scan tree iframe is still created.
                if (Request.QueryString["f"] == "Map")
                {
                    oSidebar.Style[HtmlTextWriterStyle.Visibility] = "hidden";
                    oSidebar.Style[HtmlTextWriterStyle.Width] = "0px";
                }
                else
                {
                    // The thumbnail div is always added, but its iframe only when the
                    // configuration does not hide the thumbnails frame.
                    oSidebar.Controls.Add(CreateDivWithIFrame("thumbviewcontainer", "frameThumbView", !DornenoApp.Config.FileViewerHideThumbnailsFrame));
                }

                oContainer.Controls.Add(oSidebar);

                HtmlGenericControl fullimageFrameDiv = CreateDivWithIFrame("fullimageviewcontainer", "frameFullImageView");

                // Only explorer mode applies page zoom and draws a left border beside the full
                // image view.
                if (DornenoApp.User.CurrentFramesetMode == DornenoUser.FrameSetMode.EXPLORERFRAMESET)
                {
                    Common.SetZoom(this.Page);
                    fullimageFrameDiv.Style.Add("border", "none");
                    fullimageFrameDiv.Style.Add("border-left", "1px solid black");

                }
                oContainer.Controls.Add(fullimageFrameDiv);

                // The ddc iframe is kept in the page but hidden and sized to zero.
                HtmlGenericControl oDdc = CreateIFrame("ddcframe");
                // also hide the ddcframe
                oDdc.Style[HtmlTextWriterStyle.Visibility] = "hidden";
                oDdc.Style[HtmlTextWriterStyle.Width] = "0px";
                oDdc.Style[HtmlTextWriterStyle.Height] = "0px";
                oContainer.Controls.Add(oDdc);

                oForm.Controls.Add(oContainer);
                oBody.Controls.Add(oForm);
                this.Page.Controls.AddAt(nIndexS, oBody);
                // Sizes the iframes once after load; the body's onresize handler repeats the same
                // call.
                this.Page.ClientScript.RegisterStartupScript(typeof(ViewFile), "scale", "ResizeViewFileIFrames(false);", true);
            }
        }

        private HtmlGenericControl CreateDivWithIFrame(string sDivName, string sIFrameName, bool bAddIFrame = true)
        {
            return this.CreateDivWithIFrame(sDivName, sIFrameName, "ViewFileBlank.html", bAddIFrame);
        }

        /// <summary>
        /// Without an explicit source the overloads point the iframe at ViewFileBlank.html; when
        /// bAddIFrame is false the div stays empty.
        /// </summary>
        private HtmlGenericControl CreateDivWithIFrame(string sDivName, string sIFrameName, string sSrc, bool bAddIFrame = true)
        {
            HtmlGenericControl oDiv = new HtmlGenericControl("div");
            oDiv.ID = sDivName;
            if (bAddIFrame)
            {
                HtmlGenericControl oIFrame = CreateIFrame(sIFrameName, sSrc);
                oDiv.Controls.Add(oIFrame);
            }
            return oDiv;
        }

        private HtmlGenericControl CreateIFrame(string sIFrameName)
        {
            return this.CreateIFrame(sIFrameName, "ViewFileBlank.html");
        }

        private HtmlGenericControl CreateIFrame(string sIFrameName, string sSrc)
        {
            // Each iframe gets its name as ID, no border, no scrolling and a transparent
            // background.
            HtmlGenericControl oIFrame = new HtmlGenericControl("iframe");
            oIFrame.ID = sIFrameName;
            oIFrame.Attributes.Add("src", sSrc);
            oIFrame.Attributes.Add("frameborder", "0");
            oIFrame.Attributes.Add("scrolling", "no");
            oIFrame.Attributes.Add("allowtransparency", "true");
            return oIFrame;
        }

        private HtmlGenericControl CreateFrame(string sFrameName)
        {
            return CreateFrame(sFrameName, "ViewFileBlank.html", true);
        }

        private HtmlGenericControl CreateFrame(string sFrameName, string sSource, bool bFrameBorder)
        {
            // Frames get both id and name; frameborder 0 is written only when bFrameBorder is
            // false, so the default overload keeps the browser border.
            HtmlGenericControl oFrame = new HtmlGenericControl("frame");
            oFrame.Attributes.Add("id", sFrameName);
            oFrame.Attributes.Add("name", sFrameName);
            oFrame.Attributes.Add("src", sSource);
            if (!bFrameBorder)
            {
                oFrame.Attributes.Add("frameborder", "0");
            }
            oFrame.Attributes.Add("scrolling", "no");
            return oFrame;
        }

        private Control CreateDdcFrame()
        {
            // Written as literal markup with an empty source, no resizing, no border and no
            // scrolling.
            return new LiteralControl("<frame id='ddcframe' name='ddcframe' src='' noresize noborder scrolling='no' frameborder='0' marginwidth='0' marginheight='0'><frame>\r\n");
        }
    }
}
