/*
 * Downloads an RSS feed, parses it into a DataSet with a fixed table layout, caches it, and
 * renders the channel header and a paged item list as HTML strings. The constructor only stores
 * the feed URL and day window. LoadData must run before any rendering: it takes the dataset from
 * the HttpRuntime cache or builds it through ReadXmlToDataSet, which downloads, reads and
 * date-filters the feed. HtmlFeedHeader and HtmlRssItems then read values through the GetRssString
 * overloads, which trim and strip script from every field. Static helpers write and read back the
 * query string of an iframe page that hosts the control.
 */
using System;
using System.Data;
using System.Xml;
using System.Text;
using System.IO;
using System.Globalization;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Diagnostics;
using Dorneno.EvdaBex;
using static Dorneno.TorraDex.Common;
using Dorneno.TorraDex.EditFormControls;

namespace Dorneno.TorraDex
{
    public class RssData
    {
        #region Member Variables
        /// <summary>
        /// Day window for items; ReadXmlToDataSet drops items older than now minus (value + 1)
        /// days, 0 disables the filter, and the value is part of CacheKey so different windows
        /// cache separately.
        /// </summary>
        private int m_iLastPubDate = 0;
        private string m_sRssUrl = string.Empty;
        /// <summary>
        /// Null until LoadData succeeds and reset to null when loading fails or yields no items, so
        /// every reader checks it for null first.
        /// </summary>
        private DataSet m_dsRssDataset;
        /// <summary>
        /// Set to true by DownloadData when the download returns null.
        /// </summary>
        private bool m_bHttpError = false;

        /// <summary>
        /// Title cuts FullTitle to this many characters before appending " ...".
        /// </summary>
        private const int CHANNELTITLE_MAXLENGTH = 40;
        /// <summary>
        /// SetEnclosureImage scales an enclosure image to fit inside this width and
        /// ENCLOSUREIMAGE_MAXHEIGHT while keeping its aspect ratio.
        /// </summary>
        private const int ENCLOSUREIMAGE_MAXWIDTH = 320;
        private const int ENCLOSUREIMAGE_MAXHEIGHT = 240;
        /// <summary>
        /// GetEnclosureHtml uses an enclosure's declared size for its popup only when the size lies
        /// within these maxima; otherwise it uses the STD sizes below.
        /// </summary>
        private const int ENCLOSUREPOPUP_MAXWIDTH = 1200;
        private const int ENCLOSUREPOPUP_MAXHEIGHT = 900;
        private const int ENCLOSUREPOPUP_STDWIDTH = 400;
        private const int ENCLOSUREPOPUP_STDHEIGHT = 300;
        private const int GOOGLEMAPSPOPUP_WIDTH = 600;
        private const int GOOGLEMAPSPOPUP_HEIGHT = 500;
        #endregion 

        #region Constructor
        /// <summary>
        /// Stores the values only; no data is loaded until LoadData is called.
        /// </summary>
        public RssData(string sRssUrl, int iLastPubDate)
        {
            m_sRssUrl = sRssUrl;
            m_iLastPubDate = iLastPubDate;
        }
        #endregion

        #region Public Properties
        public int LastPubDate
        {
            get
            {
                return m_iLastPubDate;
            }
        }

        public string RSSUrl
        {
            get
            {
                return m_sRssUrl;
            }
        }

        /// <summary>
        /// Example: a 50-character full title becomes its first 40 characters plus " ...", 44
        /// characters in all; titles of 40 or fewer characters are returned unchanged.
        /// </summary>
        public string Title
        {
            get
            {
                string sTitle = this.FullTitle;
                if (sTitle.Length > CHANNELTITLE_MAXLENGTH)
                {
                    sTitle = sTitle.Substring(0, CHANNELTITLE_MAXLENGTH) + " ...";
                }
                return sTitle;
            }
        }

        public string FullTitle
        {
            get
            {
                // Entities are decoded here so callers can HTML-encode the title once without
                // double escaping; the raw value is cached for two hours through GetRssString.
                return HttpUtility.HtmlDecode(this.GetRssString("channel", "title", true));
            }
        }

        public string Description
        {
            get
            {
                return HttpUtility.HtmlDecode(this.GetRssString("channel", "description", true));
            }
        }

        public string Link
        {
            get
            {
                return this.GetRssString("channel", "link", true);
            }
        }

        public int RssItemCount
        {
            get
            {
                // Returns 0 before LoadData has run, after a failed load, or when the feed has no
                // item table.
                if (m_dsRssDataset != null && m_dsRssDataset.Tables != null && m_dsRssDataset.Tables.Contains("item"))
                {
                    return m_dsRssDataset.Tables["item"].Rows.Count;
                }
                return 0;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Hide yields neither description nor image, Picture yields both, and any other style
        /// yields the description only. When only an image is found, the full title stands in as
        /// text. When both are empty, the result is an empty string.
        /// </summary>
        public string HtmlFeedHeader(DornenoRssControl.RssHeaderStyle rhsStyle)
        {
            StringBuilder sbHtml = new StringBuilder();
            string sText = string.Empty;
            string sImage = string.Empty;

            if (rhsStyle != DornenoRssControl.RssHeaderStyle.Hide)
            {
                sText = this.Description;
            }

            if (rhsStyle == DornenoRssControl.RssHeaderStyle.Picture)
            {
                sImage = HtmlImage();
            }

            if (sText.Length > 0 || sImage.Length > 0)
            {
                if (sText.Length == 0)
                {
                    sText = this.FullTitle;
                }

                // Padding and a white background are added only when there is an image cell next
                // to the text.
                sbHtml.Append("<table class='RssFeedTitle' width='100%' border='0' cellspacing='0'");
                if (sImage.Length > 0)
                {
                    sbHtml.Append(" cellpadding='2' bgcolor='white'>");
                }
                else
                {
                    sbHtml.Append(" cellpadding='0'>");
                }

                sbHtml.Append("<tr><td align='center' valign='middle'");
                if (sImage.Length > 0)
                {
                    sbHtml.Append(" width='90%'");
                }
                sbHtml.Append(">" + HttpUtility.HtmlEncode(sText) + "</td>");
                if(sImage.Length > 0)
                {
                    sbHtml.Append("<td align='center' valign='middle'>" + sImage + "</td>");
                }

                sbHtml.Append("</tr></table>");
            }

            return sbHtml.ToString();
        }

        /// <summary>
        /// Renders one page of items; PageNumber is 1-based. Example: page 3 with 10 items per page
        /// sets FirstRecordNumber 21 and LastRecordNumber 30, and the loop visits rows 20 to 29,
        /// capped by the row count and by iMaxItems. Exceptions are traced and swallowed, so the
        /// HTML built so far is still returned.
        /// </summary>
        public string HtmlRssItems(DornenoPaginationControl dpc, int iItemsPerPage, int iMaxItems, DornenoRssControl.RssEnclosureStyle resStyle, bool bBrowserIsIE)
        {
            StringBuilder sbHtml = new StringBuilder();

            try
            {
                // An empty URL shows the empty-feed message, and a null dataset shows the error
                // message with a link to the feed. A dataset without an item table adds nothing.
                if (this.RSSUrl.Length == 0)
                {
                    sbHtml.Append(HttpUtility.HtmlEncode(Common.DornenoApp.LoadString("RSS_FEEDEMPTY")));
                }
                else if (m_dsRssDataset == null)
                {
                    sbHtml.Append(HttpUtility.HtmlEncode(Common.DornenoApp.LoadString("RSS_FEEDERROR")) + "<br /><a href='" + GetLinkUrl(this.RSSUrl) + "' target='_blank'>" + HttpUtility.HtmlEncode(this.RSSUrl) + "</a>");
                }
                else if (m_dsRssDataset.Tables.Contains("item"))
                {
                    // Browser-dependent table width: 95% when bBrowserIsIE is set, 99% otherwise.
                    sbHtml.Append("<table class='RssTable' cellpadding='0' cellspacing='0' width='" + (bBrowserIsIE ? "95" : "99") + "%'>");

                    DataTable dtRss = m_dsRssDataset.Tables["item"];
                    dpc.FirstRecordNumber = ((dpc.PageNumber - 1) * iItemsPerPage) + 1;
                    // LastRecordNumber can exceed the real row count on the last page; the loop
                    // bounds below keep row access within range.
                    dpc.LastRecordNumber = (dpc.FirstRecordNumber - 1) + iItemsPerPage;

                    for (int iRow = (dpc.PageNumber - 1) * iItemsPerPage; iRow < dtRss.Rows.Count && iRow < dpc.PageNumber * iItemsPerPage && iRow < iMaxItems; iRow++)
                    {
                        // A false result means AddRssItem hit an exception, and rendering of
                        // further items stops.
                        if (!this.AddRssItem(ref sbHtml, resStyle, dtRss.Rows[iRow]))
                        {
                            break;
                        }
                    }

                    sbHtml.Append("</table>");
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            return DornenoGlobal.FixHtmlReferences(sbHtml.ToString());
        }
        #endregion

        #region Rss HTML Rendering
        /// <summary>
        /// Builds the channel logo from row 0 of the image table, and returns an empty string when
        /// there is no url. The tooltip uses the image description, or its title when the
        /// description is empty. Width and height are passed through HTML-encoded, and the image is
        /// wrapped in a link when the feed gives one.
        /// </summary>
        private string HtmlImage()
        {
            string sHtml = string.Empty;
            string sImageUrl = this.GetRssString("image", "url", true);
            if (sImageUrl.Length > 0)
            {
                string sHeight = this.GetRssString("image", "height", true);
                if (sHeight.Length > 0)
                {
                    sHeight = " height='" + HttpUtility.HtmlEncode(sHeight) + "'";
                }

                string sWidth = this.GetRssString("image", "width", true);
                if (sWidth.Length > 0)
                {
                    sWidth = " width='" + HttpUtility.HtmlEncode(sWidth) + "'";
                }

                string sDesc = HttpUtility.HtmlDecode(this.GetRssString("image", "description", true));
                if (sDesc.Length == 0)
                {
                    sDesc = HttpUtility.HtmlDecode(this.GetRssString("image", "title", true));
                }

                sHtml = "<img src='" + GetLinkUrl(sImageUrl) + "' alt='RSS image' title='" + HttpUtility.HtmlEncode(sDesc) + "'" + sWidth + sHeight + " border='0'>";

                string sLink = this.GetRssString("image", "link", true);
                if (sLink.Length > 0)
                {
                    sHtml = "<a href='" + GetLinkUrl(sLink) + "' target='_blank'>" + sHtml + "</a>";
                }
            }

            return sHtml;
        }

        /// <summary>
        /// Appends one table row for the item: title link, date, enclosure and map icons, an
        /// optional item image, and the sanitized description. Returns false only when an exception
        /// occurred.
        /// </summary>
        private bool AddRssItem(ref StringBuilder sbHtml, DornenoRssControl.RssEnclosureStyle resStyle, DataRow dr)
        {
            try
            {
                sbHtml.Append("<tr><td>");

                // The title is decoded and then re-encoded on output, so titles that arrive
                // entity-encoded are not shown double-escaped.
                string sTitle = HttpUtility.HtmlDecode(GetRssString(dr, "title"));
                string sUrl = GetLinkUrl(GetRssString(dr, "link"));
                sbHtml.Append("<div class='RssItemTitle'><a href='" + sUrl + "' target='_blank'>" + HttpUtility.HtmlEncode(sTitle) + "</a></div>");

                sbHtml.Append("<table class='RssItemDate' cellpadding='0' cellspacing='0' border='0' width='100%'><tr>");

                sbHtml.Append("<td align='left' valign='middle'>");
                string sDate = GetRssString(dr, "pubDate");
                if (sDate.Length > 0)
                {
                    // The date uses the "f" pattern (full date, short time) in the user's culture;
                    // an unparseable date comes back from ParseXmlDate as DateTime.MinValue.
                    sbHtml.Append("<div class='RssItemDate'>" + this.ParseXmlDate(sDate).ToString("f", DornenoGlobal.GetCultureInfoFromLanguage(Common.DornenoApp.User.Language)) + "</div>");
                }
                sbHtml.Append("</td>");

                sbHtml.Append("<td align='right' valign='middle'>");
                string sText = GetRssString(dr, "description");
                // Auto is resolved per item. A visible inline image in the description selects
                // AsAttachment, so enclosures appear only as icons. Otherwise RssRight is chosen.
                // HasVisibleImage may also rewrite sText. resStyle is a value parameter, so the
                // choice does not carry over to the next item.
                if (resStyle == DornenoRssControl.RssEnclosureStyle.Auto)
                {
                    if (this.HasVisibleImage(ref sText))
                    {
                        resStyle = DornenoRssControl.RssEnclosureStyle.AsAttachment;
                    }
                    else
                    {
                        resStyle = DornenoRssControl.RssEnclosureStyle.RssRight;
                    }
                }

                // The list starts with "|" so each URL is looked up as "|url|" without partial
                // matches; it is shared by both loops, so a URL given as both enclosure and media
                // content is shown once.
                string sEnclosureList = "|";
                string sImageHtml = null;
                // The first image enclosure becomes sImageHtml; every other enclosure is rendered
                // as an icon by GetEnclosureHtml.
                foreach (DataRow drEnclosure in dr.GetChildRows("ItemEnclosure"))
                {
                    if (!this.SetEnclosureImage(resStyle, sTitle, sUrl, drEnclosure, ref sImageHtml))
                    {
                        sbHtml.Append(this.GetEnclosureHtml(drEnclosure, ref sEnclosureList));
                    }
                }
                foreach (DataRow drEnclosure in dr.GetChildRows("ItemMedia"))
                {
                    if (!this.SetEnclosureImage(resStyle, sTitle, sUrl, drEnclosure, ref sImageHtml))
                    {
                        sbHtml.Append(this.GetEnclosureHtml(drEnclosure, ref sEnclosureList));
                    }
                }

                string sGeoLocation = GetRssGeoLocation(dr);
                if (sGeoLocation.Length > 0)
                {
                    // The language code picks the maps domain: "en" becomes "com" and "de" stays
                    // "de". Replace changes every "en" inside the code, not only a whole "en".
                    string sCountryId = Common.DornenoApp.User.Language.ToLower().Replace("en", "com");
                    // The title goes into the query inside "(...)", so its own parentheses are
                    // turned into brackets to keep that label intact.
                    sTitle = sTitle.Replace('(', '[').Replace(')', ']');
                    string sMapUrl = GetLinkUrl("http://maps.google." + sCountryId + "/maps?q=" + sGeoLocation + "+(" + DornenoGlobal.UrlEncode(sTitle) + ")&output=embed&iwloc=A&ll=" + sGeoLocation);

                    sbHtml.Append("<a href='" + sMapUrl + "' target='_blank' onclick=\"" + Common.OpenHyperlinkClientScript(sMapUrl, "_blank", "width=" + GOOGLEMAPSPOPUP_WIDTH.ToString() + ",height=" + GOOGLEMAPSPOPUP_HEIGHT.ToString() + ",toolbar=no,directories=no,status=no,menubar=no,scrollbars=no,resizable=1", false) + "\"><img src='images/gmap/gmap.png' width='16' height='16' border='0' alt='Google map' title='Google map' /></a> ");
                }

                sbHtml.Append("</td>");
                sbHtml.Append("</tr></table>");

                if (sImageHtml != null)
                {
                    // The CSS class carries the resolved style name, for example "RssItem
                    // RssRight".
                    sbHtml.Append("<div class='RssItem " + resStyle.ToString() + "'>" + sImageHtml + "</div>");
                }

                // The description is the only feed markup emitted as HTML, and it is passed
                // through the sanitizer first.
                sbHtml.Append("<div class='RssItem RssText'>" + Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(sText) + "</div></td></tr>");
                return true;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }

            return false;
        }

        /// <summary>
        /// On mobile WebKit, visible inline images wider than this, or with no usable width, are
        /// set to width 100%.
        /// </summary>
        private const int IPADSMALLIMAGEWIDTH = 240;

        /// <summary>
        /// Checks if Html that will be displayed as description contains an image
        /// If so, modify the inline image if neceesary to confirm to rss dataset settings:
        /// replace relative image URL with absolute image URL
        /// truncate the image width to a maximum width
        /// </summary>
        /// <param name="sDescription"></param>
        /// <returns>Returns true if the decription contains at least one image and it style width/height > 1</returns>
        private bool HasVisibleImage(ref string sDescription)
        {
            bool bHasImage = false;
            try
            {
                // A cheap text search avoids parsing descriptions that contain no img tag.
                if (sDescription.ToLower().IndexOf("<img") >= 0)
                {
                    Dorneno.Html.HtmlDocument htmlDocument = Dorneno.Html.HtmlDocument.Create(sDescription, true);
                    bool bModified = false;

                    foreach (Dorneno.Html.HtmlElement htmlNode in htmlDocument.Nodes.FindByName("img", true))
                    {
                        bool bVisibleImage = false;
                        int iWidth = -1;
                        Dorneno.Html.HtmlAttribute wAttr = htmlNode.Attributes["width"];
                        Dorneno.Html.HtmlAttribute hAttr = htmlNode.Attributes["height"];
                        // An image with neither attribute counts as visible; otherwise each
                        // attribute that is present must convert to more than 1. A 1x1 image is
                        // treated as not visible.
                        if (wAttr == null && hAttr == null)
                        {
                            bVisibleImage = true;
                        }

                        if (wAttr == null || DornenoGlobal.ConvertStrToNum(wAttr.Value) > 1)
                        {
                            if (hAttr == null || DornenoGlobal.ConvertStrToNum(hAttr.Value) > 1)
                            {
                                bVisibleImage = true;
                            }
                        }

                        // iWidth stays -1 when there is no width attribute, and the width check
                        // below then treats the image as unsized.
                        if (wAttr != null)
                        {
                            iWidth = (int)DornenoGlobal.ConvertStrToNum(wAttr.Value);
                        }

                        bHasImage |= bVisibleImage;

                        if (bVisibleImage)
                        {
                            Dorneno.Html.HtmlAttribute sAttr = htmlNode.Attributes["src"];
                            // A src without "://" is made absolute. A src starting with "//" takes
                            // the feed URL's scheme. A src starting with "/" gets the scheme and
                            // host of the feed URL. Any other src is appended to the feed URL cut
                            // after its last slash.
                            if (sAttr != null && sAttr.Value.IndexOf("://") < 0)
                            {
                                string sSrc = sAttr.Value;
                                if (sSrc.StartsWith("//"))
                                {
                                    sAttr.Value = new Uri(m_sRssUrl).Scheme + ":" + sSrc;
                                    bModified = true;
                                }
                                else if (sSrc.StartsWith("/"))
                                {
                                    Uri rssUri = new Uri(m_sRssUrl);
                                    sAttr.Value = rssUri.Scheme + "://" + rssUri.Host + sSrc;
                                    bModified = true;
                                }
                                else
                                {
                                    int iLastPos = m_sRssUrl.LastIndexOf("/");
                                    if (iLastPos > 0)
                                    {
                                        sAttr.Value = m_sRssUrl.Substring(0, iLastPos + 1) + sSrc;
                                        bModified = true;
                                    }
                                }
                            }

                            // An iWidth of -1 or 1 also matches here, so unsized images are
                            // stretched too.
                            if (iWidth > IPADSMALLIMAGEWIDTH || iWidth <= 1)
                            {
                                if (DornenoApp.Config.IsMobileWebKit)
                                {
                                    if (wAttr == null)
                                    {
                                        wAttr = new Dorneno.Html.HtmlAttribute("width", "100%");
                                        htmlNode.Attributes.Add(wAttr);
                                    }
                                    else
                                    {
                                        wAttr.Value = "100%";
                                    }
                                    bModified = true;
                                }
                            }
                        }
                    }

                    // The document is serialized again only when something changed, so untouched
                    // descriptions keep their exact markup.
                    if (bModified)
                    {
                        sDescription = htmlDocument.HTML;
                    }
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }

            // On an exception, the visibility found so far is returned, and the description is
            // left as it was given.
            return bHasImage;
        }

        /// <summary>
        /// A colon that appears before any '/', '?' or '#' marks a scheme, and only http and https
        /// pass. For example, "javascript:..." and "mailto:..." return empty, while relative paths
        /// pass unchanged. Quotes and angle brackets are then percent-encoded so the result can sit
        /// inside a quoted HTML attribute.
        /// </summary>
        private static string GetLinkUrl(string sUrl)
        {
            if (string.IsNullOrEmpty(sUrl))
            {
                return string.Empty;
            }

            int iColon = sUrl.IndexOf(':');
            int iDelim = sUrl.IndexOfAny(new char[] { '/', '?', '#' });
            if (iColon >= 0 && (iDelim < 0 || iColon < iDelim))
            {
                if (!sUrl.StartsWith("http:", StringComparison.OrdinalIgnoreCase) && !sUrl.StartsWith("https:", StringComparison.OrdinalIgnoreCase))
                {
                    return string.Empty;
                }
            }

            return sUrl.Replace("\"", "%22").Replace("'", "%27").Replace("<", "%3C").Replace(">", "%3E");
        }

        /// <summary>
        /// Reduces a URL to its file name for the icon tooltip. Example: ".../files/song.mp3?x=1"
        /// drops the query and the path and gives "song.mp3".
        /// </summary>
        private string GetEnclosureTitle(string sUrl)
        {
            string sTitle = sUrl;
            try
            {
                int iLastPos = sTitle.LastIndexOf('?');
                if (iLastPos >= 0)
                {
                    sTitle = sTitle.Substring(0, iLastPos); // Strip all parameters
                }

                iLastPos = sTitle.LastIndexOf('/');
                if (iLastPos >= 0)
                {
                    sTitle = sTitle.Substring(iLastPos + 1); // Strip the path
                }
            }
            catch
            {
            }
            return sTitle;
        }

        /// <summary>
        /// Returns an icon link for an enclosure, or an empty string when the URL is empty,
        /// rejected by GetLinkUrl or already listed. The popup uses the declared width and height
        /// only when both are in 1..1200 and 1..900, with scrollbars off. Otherwise it uses 400x300
        /// with scrollbars on. Example: 1920x1080 falls back to 400x300.
        /// </summary>
        private string GetEnclosureHtml(DataRow drEnclosure, ref string sEnclosureList)
        {
            string sUrl = GetLinkUrl(GetRssString(drEnclosure, "url"));
            if (sUrl.Length > 0 && sEnclosureList.IndexOf("|" + sUrl + "|") < 0) // never show duplicate enclosures
            {
                // Appending "url|" keeps the "|url|" search format for the next lookups.
                sEnclosureList += sUrl + "|"; // remember enclosure

                string sIconUrl = Common.GetIconUrl(this.GetRssEnclosureType(drEnclosure));
                string sTitle = GetEnclosureTitle(sUrl);

                string sHtml = "<a href='" + sUrl + "' target='_blank'";

                int iWidth = DornenoGlobal.ConvertNullToInt32(GetRssString(drEnclosure, "width"));
                int iHeight = DornenoGlobal.ConvertNullToInt32(GetRssString(drEnclosure, "height"));
                bool bResizable = (iWidth > 0 && iWidth <= ENCLOSUREPOPUP_MAXWIDTH && iHeight > 0 && iHeight <= ENCLOSUREPOPUP_MAXHEIGHT);
                if (!bResizable)
                {
                    iWidth = ENCLOSUREPOPUP_STDWIDTH;
                    iHeight = ENCLOSUREPOPUP_STDHEIGHT;
                }
                sHtml += " onclick=\"" + Common.OpenHyperlinkClientScript(sUrl, "_blank", "width=" + iWidth.ToString() + ",height=" + iHeight.ToString() + ",toolbar=no,directories=no,status=no,menubar=no,scrollbars=" + (bResizable ? "no" : "yes") + ",resizable=1", false) + "\"";                
                
                sHtml += "><img src='" + sIconUrl + "' width='16' height='16' border='0' alt='Enclosure' title='" + HttpUtility.HtmlEncode(sTitle) + "' /></a> ";

                return sHtml;
            }

            return string.Empty;
        }

        /// <summary>
        /// Consumes only the first image enclosure of an item, and does nothing for AsAttachment.
        /// It returns true when it produced sImageHtml, so the caller skips the icon. The image
        /// links to the item's own URL.
        /// </summary>
        private bool SetEnclosureImage(DornenoRssControl.RssEnclosureStyle resStyle, string sItemTitle, string sItemUrl, DataRow drEnclosure, ref string sImageHtml)
        {
            if (sImageHtml == null && resStyle != DornenoRssControl.RssEnclosureStyle.AsAttachment)
            {
                string sUrl = GetLinkUrl(GetRssString(drEnclosure, "url"));
                if (sUrl.Length > 0)
                {
                    string sType = this.GetRssEnclosureType(drEnclosure);
                    if (this.RssEnclosureIsImage(sType, sUrl))
                    {
                        sImageHtml = "<a href='" + sItemUrl + "' target='_blank'><img src='" + sUrl + "' alt='Enclosure' title='" + HttpUtility.HtmlEncode(sItemTitle) + "'";

                        string sWidth = GetRssString(drEnclosure, "width");
                        string sHeight = GetRssString(drEnclosure, "height");
                        double iFactor = 1;

                        int iWidth = DornenoGlobal.ConvertNullToInt32(sWidth);
                        int iHeight = DornenoGlobal.ConvertNullToInt32(sHeight);

                        // Scaling example: 640x480 gives factor 0.5, so 320x240. 400x600 first
                        // gives 0.8, then 0.8*600=480 exceeds 240, so the factor becomes 0.4 and
                        // the result is 160x240.
                        if (iWidth > ENCLOSUREIMAGE_MAXWIDTH) { iFactor = ENCLOSUREIMAGE_MAXWIDTH / (double)iWidth; }
                        if (iFactor * iHeight > ENCLOSUREIMAGE_MAXHEIGHT) { iFactor = ENCLOSUREIMAGE_MAXHEIGHT / (double)iHeight; }

                        iWidth = (int)(iFactor * iWidth);
                        iHeight = (int)(iFactor * iHeight);

                        // Missing or non-positive sizes leave out the attribute, so the browser
                        // uses the image's natural size.
                        if (iWidth > 0) { sImageHtml += " width='" + iWidth.ToString() + "'"; }
                        if (iHeight > 0) { sImageHtml += " height='" + iHeight.ToString() + "'"; }                          

                        sImageHtml += " /></a>";
                        return true;
                    }
                }
            }

            return false;
        }
        #endregion 

        #region Pubic Helper Functions
        /// <summary>
        /// For security reasons the official whitelist can't be used as the control converts any RssUrl
        /// into a relative URL.
        /// </summary>
        /// <param name="sUrl">The feed url, according to the webpart description</param>
        /// <returns>True when the passed url is whitelisted according to the webpart description</returns>
        public static bool IsURLWhitelisted(string sUrl)
        {
            // With no whitelist configured, any non-empty URL is accepted. Otherwise the URL must
            // appear, case-insensitively, anywhere as a substring of the configured text.
            if (!string.IsNullOrEmpty(sUrl))
            {
                string sWhitelistedUrls = Common.DornenoApp.Config.WebPart_RssWhitelistedUrls;
                if (string.IsNullOrEmpty(sWhitelistedUrls) || sWhitelistedUrls.ToLower().Contains(sUrl.ToLower()))
                {
                    return true;
                }
            }
            return false;
        }

        public static string CalculateRssUrl(string sRssUrl)
        {
            // Anything not starting with "http" is treated as relative and joined to
            // Common.BaseUrl; an empty string is returned unchanged.
            if (sRssUrl.Length > 0 && !sRssUrl.StartsWith("http")) // Relative Url
            {
                sRssUrl = DornenoGlobal.AssembleURL(Common.BaseUrl, sRssUrl);
            }
            return sRssUrl;
        }

        public static string HtmlRssIFrame(string sIFrameAspxPage, string sRSSUrl, int iNumberOfItems, int iMaxRows, int iLastPubDate, int iContentHeight, DornenoRssControl.RssEnclosureStyle resEnclosureStyle, DornenoRssControl.RssHeaderStyle rhsChannelHeaderStyle, string sParentTitleElementId)
        {
            // The one-letter parameter names must match those read in SetIFrameControlProperties.
            // The enums travel as their integer values, and the URL and element id are
            // URL-encoded.
            return sIFrameAspxPage + "?N=" + iNumberOfItems.ToString() + "&M=" + iMaxRows.ToString() + "&L=" + iLastPubDate.ToString() + "&C=" + iContentHeight.ToString() + "&E=" + (((int)resEnclosureStyle).ToString()) + "&H=" + (((int)rhsChannelHeaderStyle).ToString()) + "&T=" + HttpUtility.UrlEncode(sParentTitleElementId) + "&U=" + HttpUtility.UrlEncode(sRSSUrl);
        }

        public static void SetIFrameControlProperties(DornenoRssControl drc)
        {
            // Defaults apply when a parameter is missing or empty. ContentHeight falls back to the
            // value of ENCLOSUREPOPUP_STDWIDTH.
            drc.NumberOfItems = GetQueryInt("N", 250);
            drc.MaxRows = GetQueryInt("M", 10);
            drc.LastPubDate = GetQueryInt("L", 0);
            drc.ContentHeight = GetQueryInt("C", ENCLOSUREPOPUP_STDWIDTH);
            drc.EnclosureStyle = (DornenoRssControl.RssEnclosureStyle)GetQueryInt("E", 0);
            drc.ChannelHeaderStyle = (DornenoRssControl.RssHeaderStyle)GetQueryInt("H", 0);
            drc.RSSUrl = GetQueryString("U", string.Empty);
            drc.ParentTitleElementId = GetQueryString("T", string.Empty);
        }

        private static string GetQueryString(string sParam, string sDefault)
        {
            try
            {
                // Query values pass through the sanitizer; an empty result or any exception yields
                // sDefault.
                string sValue = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(HttpContext.Current.Request.QueryString[sParam]);
                if (!string.IsNullOrEmpty(sValue))
                {
                    return sValue;
                }
            }
            catch (Exception e)
            {
                Trace.Write(e);
            }
            return sDefault;
        }

        private static int GetQueryInt(string sParam, int iDefault)
        {
            // The default is passed as text, so a missing parameter converts back to iDefault.
            return DornenoGlobal.ConvertNullToInt32(GetQueryString(sParam, iDefault.ToString()));
        }
        #endregion

        #region Helper Functions
        /// <summary>
        /// Cached values use the key "CacheKey-table-field" with a two-hour sliding expiration.
        /// Nothing is cached while the dataset is null, so a value read before loading is not
        /// stored. RefreshData removes only the dataset entry, so these field entries are kept.
        /// </summary>
        private string GetRssString(string sTable, string sField, bool bCache)
        {
            string sValue = null;
            string sCacheKey = null;
            if (bCache)
            {
                sCacheKey = this.CacheKey + "-" + sTable + "-" + sField;
                sValue = (string)System.Web.HttpRuntime.Cache.Get(sCacheKey);
            }
            if (sValue == null)
            {
                sValue = this.GetRssString(sTable, sField, 0, string.Empty);
                if (bCache && m_dsRssDataset != null)
                {
                    System.Web.HttpRuntime.Cache.Insert(sCacheKey, sValue, null, System.Web.Caching.Cache.NoAbsoluteExpiration, new TimeSpan(2, 0, 0));
                }
            }
            return sValue;
        }

        private string GetRssString(string sTable, string sField, string sDefault)
        {
            return this.GetRssString(sTable, sField, 0, sDefault);
        }

        /// <summary>
        /// Returns sDefault when the dataset is null, the table is missing, or the table has no row
        /// at iRow.
        /// </summary>
        private string GetRssString(string sTable, string sField, int iRow, string sDefault)
        {
            string sValue = sDefault;
            if (m_dsRssDataset != null)
            {
                int iTableIndex = m_dsRssDataset.Tables.IndexOf(sTable);
                if (iTableIndex >= 0)
                {
                    DataTable dt = m_dsRssDataset.Tables[iTableIndex];
                    if (dt.Rows != null && dt.Rows.Count > iRow)
                    {
                        sValue = this.GetRssString(dt.Rows[iRow], sField, sDefault);
                    }
                }
            }
            return sValue;
        }

        private string GetRssString(DataRow dr, string sField)
        {
            return this.GetRssString(dr, sField, string.Empty);
        }

        /// <summary>
        /// Returns sDefault when the column is missing, or when the value is empty after trimming
        /// and script removal.
        /// </summary>
        private string GetRssString(DataRow dr, string sField, string sDefault)
        {
            string sValue = sDefault;
            if (dr.Table.Columns.Contains(sField))
            {
                string sData = DornenoGlobal.ConvertNullAndTrim(dr[sField]);
                sData = DornenoGlobal.RemoveScript(sData, false);
                if (sData.Length > 0)
                {
                    sValue = sData;
                }
            }
            return sValue;
        }

        private string GetRssEnclosureType(DataRow drEnclosure)
        {
            // Falls back to the media "medium" attribute when an enclosure has no type.
            string sType = this.GetRssString(drEnclosure, "type");
            if (sType.Length == 0)
            {
                sType = this.GetRssString(drEnclosure, "medium");
            }

            return sType;
        }

        /// <summary>
        /// An enclosure counts as an image when its type contains "image", or when its URL ends in
        /// .jpg, .gif or .png.
        /// </summary>
        private bool RssEnclosureIsImage(string sEnclosureType, string sEnclosureUrl)
        {
            if (sEnclosureType.ToLower().IndexOf("image") >= 0)
            {
                return true;
            }

            int iLastPos = sEnclosureUrl.LastIndexOf('?');
            // The query is stripped only when '?' is not the first character.
            if (iLastPos > 0)
            {
                sEnclosureUrl = sEnclosureUrl.Substring(0, iLastPos); // Strip all parameters
            }

            string sExt = Path.GetExtension(sEnclosureUrl).ToLower();
            // The length check makes the substring test an exact match: ".jp" or ".jpeg" are
            // rejected even though they overlap the list.
            return (sExt.Length == 4 && (".jpg|.gif|.png").IndexOf(sExt) >= 0);
        }

        /// <summary>
        /// For supported formats, check out: http://www.georss.org/simple.html
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        private string GetRssGeoLocation(DataRow dr)
        {
            // The geolocation column is tried first, then lat plus long, then the point value.
            // Example: a point "45.1 7.6" becomes "45.1,7.6".
            string sGeoLocation = this.GetRssString(dr, "geolocation");
            if (sGeoLocation.Length == 0)
            {
                string sLat = this.GetRssString(dr, "lat");
                string sLong = this.GetRssString(dr, "long");
                if (sLat.Length > 0 && sLong.Length > 0)
                {
                    sGeoLocation = sLat + "," + sLong;
                }
            }
            if (sGeoLocation.Length == 0)
            {
                sGeoLocation = this.GetRssString(dr, "point").Replace(" ", ",");
            }

            return sGeoLocation;
        }

        /// <summary>
        /// Parses with the invariant culture. If that fails and the text is longer than 25
        /// characters, the first 25 characters are tried again. Any remaining failure returns
        /// DateTime.MinValue.
        /// </summary>
        private DateTime ParseXmlDate(string sDateString)
        {
            DateTime dtParsed = DateTime.MinValue;

            try
            {
                try
                {
                    dtParsed = DateTime.Parse(sDateString, CultureInfo.InvariantCulture, DateTimeStyles.None);
                }
                catch
                {
                    if (sDateString.Length > 25) // This is the maximum length of XML dates
                    {
                        dtParsed = DateTime.Parse(sDateString.Substring(0, 25), CultureInfo.InvariantCulture, DateTimeStyles.None);
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }

            return dtParsed;
        }
        #endregion 
        
        #region Private Methods
        private string CacheKey
        {
            get
            {
                // Example: LastPubDate 7 gives "7_" followed by the feed URL.
                return LastPubDate.ToString() + "_" + this.RSSUrl;
            }
        }

        /// <summary>
        /// Drops the cached dataset and loads again with bFromCacheOnly false, so the feed is
        /// downloaded.
        /// </summary>
        public void RefreshData()
        {
            System.Web.HttpContext.Current.Cache.Remove(this.CacheKey);
            LoadData(false);
        }

        /// <summary>
        /// bFromCacheOnly true never downloads and returns false on a cache miss. A downloaded
        /// dataset is cached for one hour absolute. A dataset without items is set to null and
        /// returns false. Because it is cached before that check, later calls within the hour also
        /// return false without downloading.
        /// </summary>
        public bool LoadData(bool bFromCacheOnly)
        {
            try
            {
                m_dsRssDataset = null;

                if (this.RSSUrl.Length > 0)
                {
                    // Try to use the cache first
                    m_dsRssDataset = (DataSet)System.Web.HttpRuntime.Cache.Get(this.CacheKey);
                    if (m_dsRssDataset == null && !bFromCacheOnly)
                    {
                        this.ReadXmlToDataSet();

                        if (m_dsRssDataset != null)
                        {
                            System.Web.HttpRuntime.Cache.Insert(this.CacheKey, m_dsRssDataset, null, System.DateTime.Now.AddHours(1), System.Web.Caching.Cache.NoSlidingExpiration);                            
                        }
                    }

                    if (m_dsRssDataset != null && (m_dsRssDataset.Tables == null || m_dsRssDataset.Tables.Count == 0 || m_dsRssDataset.Tables["item"] == null || m_dsRssDataset.Tables["item"].Rows.Count == 0))
                    {
                        m_dsRssDataset = null; // Empty tables returned when the RSS items are too old (dirty date cast), skip data in this case
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex.Message);
            }

            return m_dsRssDataset != null;
        }

        /// <summary>
        /// The schema is created before reading because ReadXml runs with IgnoreSchema: only these
        /// tables and columns are filled, and other elements are dropped. The hidden auto-increment
        /// item_Id links enclosure and media rows to their item through the relations that
        /// AddRssItem walks. BeginLoadData suspends notifications, indexes and constraints until
        /// EndLoadData.
        /// </summary>
        private void CreateRssDatasetAndBeginLoadData()
        {
            m_dsRssDataset = new DataSet();

            DataTable dt0 = m_dsRssDataset.Tables.Add("channel");

            dt0.Columns.Add("title");
            dt0.Columns.Add("link");
            dt0.Columns.Add("pubDate");
            dt0.Columns.Add("lastBuildDate");
            dt0.Columns.Add("description");
            dt0.Columns.Add("copyright");
            dt0.Columns.Add("language");
            dt0.BeginLoadData();

            DataTable dt0b = m_dsRssDataset.Tables.Add("image");

            dt0b.Columns.Add("url");
            dt0b.Columns.Add("title");
            dt0b.Columns.Add("link");
            dt0b.Columns.Add("width");
            dt0b.Columns.Add("height");
            dt0b.Columns.Add("description");
            dt0b.BeginLoadData();

            DataTable dt1 = m_dsRssDataset.Tables.Add("item");

            dt1.Columns.Add("title");
            dt1.Columns.Add("link");
            dt1.Columns.Add("description");
            dt1.Columns.Add("author");
            dt1.Columns.Add("category");
            dt1.Columns.Add("comments");
            dt1.Columns.Add("guid");
            dt1.Columns.Add("pubDate");
            dt1.Columns.Add("geolocation");

            // Namespaced columns let prefixed point, lat and long elements map into the item
            // table.
            DataColumn dc = dt1.Columns.Add("point");
            dc.Namespace = "http://www.georss.org/georss";
            dc.Prefix = "georss";

            dc = dt1.Columns.Add("lat");
            dc.Namespace = "http://www.w3.org/2003/01/geo/wgs84_pos#";
            dc.Prefix = "geo";

            dc = dt1.Columns.Add("long");
            dc.Namespace = "http://www.w3.org/2003/01/geo/wgs84_pos#";
            dc.Prefix = "geo";

            dc = dt1.Columns.Add("item_Id");
            dc.DataType = typeof(int);
            dc.AutoIncrement = true;
            dc.ColumnMapping = MappingType.Hidden;

            dt1.BeginLoadData();

            DataTable dt2 = m_dsRssDataset.Tables.Add("enclosure");

            dc = dt2.Columns.Add("url");
            dc.ColumnMapping = MappingType.Attribute;

            dc = dt2.Columns.Add("length");
            dc.ColumnMapping = MappingType.Attribute;

            dc = dt2.Columns.Add("type");
            dc.ColumnMapping = MappingType.Attribute;

            dc = dt2.Columns.Add("item_Id");
            dc.DataType = typeof(int);
            dc.ColumnMapping = MappingType.Hidden;

            dt2.BeginLoadData();

            // The nested relation lets ReadXml fill each enclosure's item_Id from the item element
            // that contains it.
            DataRelation drl = m_dsRssDataset.Relations.Add("ItemEnclosure", dt1.Columns["item_Id"], dt2.Columns["item_Id"], true); // Create parent relation
            drl.Nested = true; // retain parent relations when writing xml

            DataTable dt3 = m_dsRssDataset.Tables.Add("content");

            // See http://search.yahoo.com/mrss
            dt3.Namespace = "http://search.yahoo.com/mrss/";
            dt3.Prefix = "media";

            dc = dt3.Columns.Add("url");
            dc.ColumnMapping = MappingType.Attribute;

            dc = dt3.Columns.Add("medium");
            dc.ColumnMapping = MappingType.Attribute;

            dc = dt3.Columns.Add("type");
            dc.ColumnMapping = MappingType.Attribute;

            dc = dt3.Columns.Add("height");
            dc.ColumnMapping = MappingType.Attribute;

            dc = dt3.Columns.Add("width");
            dc.ColumnMapping = MappingType.Attribute;

            dc = dt3.Columns.Add("text");
            dc = dt3.Columns.Add("credit");

            dc = dt3.Columns.Add("item_Id");
            dc.DataType = typeof(int);
            dc.ColumnMapping = MappingType.Hidden;

            dt3.BeginLoadData();

            drl = m_dsRssDataset.Relations.Add("ItemMedia", dt1.Columns["item_Id"], dt3.Columns["item_Id"], true); // Create parent relation
            drl.Nested = true; // retain parent relations when writing xml
        }

        /// <summary>
        /// Failures are ignored per table, so one table's error does not stop the others from
        /// finishing their load.
        /// </summary>
        private void EndLoadData()
        {
            foreach (DataTable dt in m_dsRssDataset.Tables)
            {
                try
                {
                    dt.EndLoadData();
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Builds and fills the dataset. On an XmlException, CR/LF are removed, CorrectXML repairs
        /// the text, and a fresh dataset replaces any rows from the failed read before the retry.
        /// Any other failure sets the dataset to null. Items are then filtered by date.
        /// </summary>
        private void ReadXmlToDataSet()
        {
            try
            {
                try
                {
                    this.CreateRssDatasetAndBeginLoadData();

                    // Load XML
                    string xmlString = this.DownloadData(this.RSSUrl);
                    // An empty download leaves a schema-only dataset without rows, which LoadData
                    // then treats as no data.
                    if (xmlString.Length > 0)
                    {
                        try
                        {
                            m_dsRssDataset.ReadXml(new StringReader(xmlString), XmlReadMode.IgnoreSchema);
                        }
                        catch (XmlException)
                        {
                            // Retry with assumed valid xml
                            xmlString = xmlString.Replace("\r", string.Empty).Replace("\n", string.Empty);
                            if (xmlString.Length > 0)
                            {
                                xmlString = DornenoGlobal.CorrectXML(xmlString, true);
                            }
                            if (xmlString.Length > 0)
                            {
                                this.CreateRssDatasetAndBeginLoadData();
                                m_dsRssDataset.ReadXml(new StringReader(xmlString), XmlReadMode.IgnoreSchema);
                            }
                        }
                    }

                    this.EndLoadData();
                }
                catch (Exception e)
                {
                    // We may get parsing errors when the rss feed contains characters that are not prohibited in xml but interfere with the dataset relations, ignore the whole rss feed in this case
                    Trace.WriteLine("ReadXml failed for " + this.RSSUrl);
                    Trace.Write(e);
                    m_dsRssDataset = null;
                }

                if (m_dsRssDataset != null && m_dsRssDataset.Tables.Count > 0 && m_dsRssDataset.Tables["item"] != null && m_dsRssDataset.Tables["item"].Rows.Count > 0)
                {
                    // Example: LastPubDate 7 sets the cutoff at now minus 8 days. With 0, the
                    // cutoff is MinValue and nothing is removed. With a cutoff set, an unparseable
                    // date (MinValue) is removed.
                    DateTime dtInterval = DateTime.MinValue;
                    if (this.LastPubDate > 0)
                    {
                        dtInterval = DateTime.Now.AddDays(-1 * (this.LastPubDate + 1));
                    }

                    // The loop runs backwards so RemoveAt does not shift rows that are still to be
                    // visited.
                    for (int i = m_dsRssDataset.Tables["item"].Rows.Count - 1; i >= 0; i--)
                    {
                        if (m_dsRssDataset.Tables["item"].Columns.Contains("pubDate") && !m_dsRssDataset.Tables["item"].Rows[i].IsNull("pubDate"))
                        {
                            string sDate = DornenoGlobal.ConvertNullAndTrim(m_dsRssDataset.Tables["item"].Rows[i]["pubDate"]);
                            if (this.ParseXmlDate(sDate) < dtInterval)
                            {
                                m_dsRssDataset.Tables["item"].Rows.RemoveAt(i);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// A null result from GetWebText is turned into an empty string and sets m_bHttpError.
        /// </summary>
        private string DownloadData(string sSourcePath)
        {
            string sWebText = CommonWeb.GetWebText(sSourcePath);
            if (sWebText == null)
            {
                m_bHttpError = true;
                return string.Empty;
            }
            return sWebText;
        }
        #endregion
    }        
}
