/*
 * Builds one table row of page thumbnails from the query string. When a blob key "B" is present,
 * the blob's scan pages are each added as a thumbnail; otherwise a batch name is turned into the
 * list of page files that share its base name in the user's scan source directory. Each page gets
 * a 1-based number, and the number of the page matching "k" or "page" is handed to a client
 * SelectPage script at startup. Every image first shows the loading gif and keeps its real handler
 * URL in an "imgsrc" attribute, with an onclick that passes the page's identity to
 * ThumbnailOnClick.
 */
using System;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Dorneno.DornenoApp;
using Dorneno.GaltaNia;
using Dorneno.EvdaBex;


namespace Dorneno.TorraDex
{
	public class ThumbView : System.Web.UI.UserControl
	{
        /// <summary>
        /// Sizes are in pixels; the margin is applied on both sides, so a cell is 100 + 8 + 8 =
        /// 116px wide and the row is 116px high.
        /// </summary>
        public const int ThumbnailWidth = 100;
        public const int ThumbnailHeight = 100;
        public const int ThumbnailMargin = 8;
        public const string LoadingImageUrl = "images/wait16scantree.gif";


        private string m_sItemkey;
        private string m_sBlobkey;
        private string m_sDsiFile;
        private string m_sScanFile;
        private int m_iSelectedPage;

        protected HtmlTable tableThumbs;
        protected HtmlTableRow trThumbs;

        private Dorneno.DornenoApp.App m_App;
        /// <summary>
        /// Resolves Common.DornenoApp once per control instance and reuses it afterwards.
        /// </summary>
        private Dorneno.DornenoApp.App DornenoApp
        {
            get
            {
                if (m_App == null)
                    m_App = Common.DornenoApp;
                return m_App;
            }
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            m_sItemkey = Request.QueryString["k"];
            m_sBlobkey = Request.QueryString["B"];
            m_sDsiFile = Request.QueryString["batch"];
            m_sScanFile = Request.QueryString["page"];

            this.trThumbs.Style.Add(HtmlTextWriterStyle.Height, HttpUtility.HtmlAttributeEncode(string.Concat(ThumbView.ThumbnailHeight + (ThumbView.ThumbnailMargin * 2), "px")));

            // Gives the batch name its descriptor extension so FindPages can test that the file
            // exists, e.g. "scan01" becomes "scan01.DSI".
            if (m_sDsiFile != null && m_sDsiFile.Length > 0 && !m_sDsiFile.EndsWith(".DSI"))
                m_sDsiFile = m_sDsiFile + ".DSI";

            // A blob key takes precedence, so the batch and page parameters are ignored whenever
            // "B" is non-empty.
            if (m_sBlobkey != null && m_sBlobkey.Length > 0)
            {
                IGaltaNiaBlob oBlob = Dorneno.GaltaNia.GaltaNia.GetIGaltaNiaFromKey(m_sBlobkey, DornenoApp, "BLOB") as IGaltaNiaBlob;

                if (oBlob != null)
                {
                    IGaltaNiaScan[] scans = oBlob.GetScanPages(false);
                    int count = 0;

                    if (scans != null)
                    {
                        foreach (IGaltaNiaScan sp in scans)
                        {
                            // count is the 1-based page number; the selected page is matched
                            // case-insensitively on the item key.
                            count++;
                            if (string.Compare(sp.ItemKey, m_sItemkey, true) == 0)
                            {
                                m_iSelectedPage = count;
                            }
                            AddThumbnail(sp.ItemKey, count);
                        }
                    }
                }
            }
            else if (m_sDsiFile != null && m_sDsiFile.Length > 0)
            {
                int count = 0;
                
                // FindPages returns null when the descriptor file is absent, and the empty array
                // then yields no thumbnails.
                foreach (string sFile in FindPages(m_sDsiFile) ?? new string[0])
                {
                    // The descriptor itself is skipped, so it neither adds a thumbnail nor
                    // advances the page count.
                    if (string.Compare(Path.GetExtension(sFile), ".DSI", true) != 0)
                    {
                        count++;

                        if (string.Compare(Path.GetFileName(sFile), m_sScanFile, true) == 0)
                        {
                            m_iSelectedPage = count;
                        }
                        AddThumbnailForFile(sFile);
                    }
                }
            }

            // If no page matched, m_iSelectedPage keeps its default of 0 and SelectPage(0) is
            // emitted.
            this.Page.ClientScript.RegisterStartupScript(typeof(ThumbView), "scrolltoview", "SelectPage(" + m_iSelectedPage.ToString() + ");", true);
        }

        private string[] FindPages(string sDsiFile)
        {
            string sDsiPath = this.DornenoApp.Config.ScanSourceUserDir(this.DornenoApp.User.UserName);
            sDsiFile = DornenoGlobal.AssemblePath(sDsiPath, sDsiFile);
            if (File.Exists(sDsiFile))
            {
                // The pattern is the descriptor's base name plus ".*", e.g. "scan01.*", matched
                // only in the top directory, so it also returns the descriptor, which the caller
                // filters out.
                string sWildcard = Path.GetFileNameWithoutExtension(sDsiFile);
                sWildcard += ".*";
                    
                return Directory.GetFiles(sDsiPath, sWildcard, SearchOption.TopDirectoryOnly);
            }

            return null;
        }

        private void AddThumbnailImage(bool bIsSelected, string sImageUrl, string sOnClickEventData, int iPage)
        {
            var oCell = new HtmlTableCell("td");
            oCell.Style.Add(HtmlTextWriterStyle.Width, HttpUtility.HtmlAttributeEncode(string.Concat(ThumbView.ThumbnailWidth + ThumbView.ThumbnailMargin + ThumbView.ThumbnailMargin, "px")));
            oCell.Align = "center";

            var oDiv = new HtmlGenericControl("div");
            oDiv.Style.Add(HtmlTextWriterStyle.Width, HttpUtility.HtmlAttributeEncode(string.Concat(ThumbView.ThumbnailWidth, "px")));
            oDiv.Style.Add(HtmlTextWriterStyle.Margin, HttpUtility.HtmlAttributeEncode(string.Concat(ThumbView.ThumbnailMargin, "px")));

            // The visible source is the loading gif; the PNG handler URL is kept only in the
            // imgsrc attribute.
            var oImg = new Image
            {
                CssClass = ("thumbnailimage"),
                ToolTip = this.DornenoApp.LoadString("PAGE").Replace("%1", iPage.ToString()),   //  tooltip, pagenumber, instead of filename
                ImageUrl = LoadingImageUrl
            };
            oImg.Attributes.Add("imgsrc", sImageUrl);
            oImg.Attributes.Add("onclick", "ThumbnailOnClick(" + sOnClickEventData + ")");
            oImg.Style.Add(HtmlTextWriterStyle.BorderWidth, ("1px"));
            oImg.Style.Add(HtmlTextWriterStyle.BorderStyle, ("solid"));
            // A black border marks the selected page and silver marks all others.
            oImg.Style.Add(HtmlTextWriterStyle.BorderColor, (bIsSelected ? "black" : "silver"));

            oDiv.Controls.Add(oImg);
            oCell.Controls.Add(oDiv);

            this.trThumbs.Cells.Add(oCell);
        }

        private void AddThumbnail(string sItemKey, int iPage)
        {
            // This highlight check is case-sensitive, unlike the case-insensitive match that sets
            // m_iSelectedPage.
            bool bIsSelected = (string.Compare(sItemKey, m_sItemkey) == 0);
            string sImageUrl = string.Format("PNGHandler.ashx?scan={0}&w={1}&h={2}&dt={3}",
                sItemKey, ThumbnailWidth, ThumbnailHeight, CommonShared.ScanPageDateTimeQueryParam(DornenoApp, sItemKey, null));
            // The click data is "itemkey|blobkey", JavaScript-encoded and wrapped in single quotes
            // so it arrives as one string argument.
            string sOnClickEventData = "'" + HttpUtility.JavaScriptStringEncode(sItemKey + "|" + m_sBlobkey) + "'";

            AddThumbnailImage(bIsSelected, sImageUrl, sOnClickEventData, iPage);
        }

        private void AddThumbnailForFile(string sFile)
        {
            bool bIsSelected = (string.Compare(Path.GetFileName(sFile), m_sScanFile) == 0);

            string sImageUrl = "PNGHandler.ashx?scanpage=" + Path.GetFileName(sFile) + "&w=" + ThumbnailWidth + "&h=" + ThumbnailHeight + "&dt=" + CommonShared.ScanPageDateTimeQueryParam(DornenoApp, null, sFile);
            // Pages not linked to a blob send "unlinked|file name|descriptor name" so the click
            // handler can tell the two kinds apart.
            string sOnClickEventData = "'" + HttpUtility.JavaScriptStringEncode("unlinked|" + Path.GetFileName(sFile) + "|" + m_sDsiFile) + "'";

            // The page number comes from the numeric extension plus one, e.g. "scan01.003" gives 3
            // + 1 = page 4.
            int iPage = DornenoGlobal.ConvertNullToInt32(Path.GetExtension(sFile).Substring(1)) + 1;

            AddThumbnailImage(bIsSelected, sImageUrl, sOnClickEventData, iPage);
        }
    }
}
