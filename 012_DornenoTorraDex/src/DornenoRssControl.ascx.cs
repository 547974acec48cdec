/*
 * Renders an RSS feed inside a user control as a header followed by a paged, scrollable list of
 * items. The feed lives in one RssData instance. LoadData builds it during Page_Load, and again
 * whenever RSSUrl is set to a new non-empty value, and also sizes the pager dpc from the item
 * count. Page_PreRender then rebuilds pnlBookContent from the HTML that RssData produces, so
 * property changes and the refresh click, which run earlier in the page cycle, show up in the
 * output. Errors while loading or rendering are written to trace instead of being thrown.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Dorneno.TorraDex
{
    public partial class DornenoRssControl : System.Web.UI.UserControl
    {
        public int LastPubDate
        {
            get { return m_iLastPubDate; }
            set { m_iLastPubDate = value; }
        }
        private int m_iLastPubDate;

        public string RSSUrl
        {
            // Reloads only when the new value is non-empty and differs from the stored one; the
            // trailing assignment stores the value in every case, so an empty string is kept
            // without a reload.
            set { if (value.Length > 0 && String.Compare(m_sRSSUrl, value) != 0) { m_sRSSUrl = value; LoadData(); } m_sRSSUrl = value; }
            // Returns the stored value after RssData.CalculateRssUrl, not the raw value.
            get { return RssData.CalculateRssUrl(m_sRSSUrl); }
        }
        private string m_sRSSUrl = string.Empty;

        private string m_sTitle = string.Empty;

        public string MideTecUrl
        {
            get { return m_sMideTecUrl; }
            set { m_sMideTecUrl = value; }
        }
        private string m_sMideTecUrl = string.Empty;

        private string m_sLink = string.Empty;

        public int NumberOfItems
        {
            get { return m_iNumberOfItems; }
            set { m_iNumberOfItems = value; }
        }

        public int MaxRows
        {
            get { return m_iMaxRows; }
            set { m_iMaxRows = value; }
        }

        public int ContentHeight
        {
            get { return m_iContentHeight; }
            // Values below 30 are raised to 30, so setting 12 stores 30. The item frame later
            // subtracts 20, so it is never shorter than 10px.
            set { m_iContentHeight = System.Math.Max(value, CONTENTHEIGHT_MIN); }
        }
        private const int CONTENTHEIGHT_MIN = 30;

        public string Title
        {
            // Empty until LoadData has created the RssData instance.
            get { if (m_rdData != null) { return m_rdData.Title; } return string.Empty; }
        }
        public string Link
        {
            get { if (m_rdData != null) { return m_rdData.Link; } return string.Empty; }
        }

        private int m_iNumberOfItems = 250;
        private int m_iMaxRows = 10;
        private int m_iContentHeight = 400;

        /// <summary>
        /// Auto is an alias of AutoDetect, which is also the field's default of 0.
        /// </summary>
        public enum RssEnclosureStyle { AutoDetect = 0, AsAttachment = 1, RssTop = 2, RssLeft = 3, RssRight = 4, Auto = AutoDetect }
        public RssEnclosureStyle EnclosureStyle
        {
            get { return m_resEnclosureStyle; }
            set { m_resEnclosureStyle = value; }
        }
        private RssEnclosureStyle m_resEnclosureStyle;

        public enum RssHeaderStyle { Default = 0, HideImage = 1, Hide = 2, Picture = Default }
        public RssHeaderStyle ChannelHeaderStyle
        {
            get { return m_rhsChannelHeaderStyle; }
            set { m_rhsChannelHeaderStyle = value; }
        }
        private RssHeaderStyle m_rhsChannelHeaderStyle;

        public bool IsIFrame
        {
            get { return m_bIsIFrame; }
            set { m_bIsIFrame = value; }
        }
        private bool m_bIsIFrame = false;

        public string ParentTitleElementId
        {
            get { return m_sParentTitleElementId; }
            set { m_sParentTitleElementId = value; }
        }
        private string m_sParentTitleElementId = string.Empty;

        protected void Page_Load(object sender, EventArgs e)
        {
            btnRefresh.ToolTip = Common.DornenoApp.LoadString("RSS_REFRESH");
            // Runs on every request, postbacks included, so the data and pager totals exist before
            // click handlers and PreRender use them.
            LoadData();
        }

        protected void Page_PreRender(object sender, EventArgs e)
        {
            ShowData();
        }

        private RssData m_rdData;
        
        /// <summary>
        /// Clearing the panel first keeps repeated calls from stacking copies of the content; an
        /// exception is traced and swallowed so the page still renders.
        /// </summary>
        private void ShowData()
        {
            try
            {
                // CLEANUP UI
                pnlBookContent.Controls.Clear();

                // HEADER PAGE
                AddFeedHeader();

                // RSS ITEMS
                AddRssItems();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        private void AddFeedHeader()
        {
            if (m_rdData != null)
            {
                // An empty result adds no control.
                string sHtml = m_rdData.HtmlFeedHeader(ChannelHeaderStyle);

                if (!String.IsNullOrEmpty(sHtml))
                {
                    pnlBookContent.Controls.Add(new LiteralControl(sHtml));
                }
            }
        }

        private void AddRssItems()
        {
            if (m_rdData != null)
            {
                // The last argument flags browsers whose type starts with "ie".
                string sHtml = m_rdData.HtmlRssItems(dpc, MaxRows, NumberOfItems, EnclosureStyle, Common.BrowserTypeStartsWith("ie"));

                if (!String.IsNullOrEmpty(sHtml))
                {
                    HtmlGenericControl divRssFrame = new HtmlGenericControl("div");
                    divRssFrame.ID = "divRssFrame";
                    divRssFrame.Attributes.Add("class", "RssFrame");
                    // The frame is 20px shorter than ContentHeight, so the default 400 gives
                    // 380px.
                    int height = m_iContentHeight - 20;
                    divRssFrame.Attributes.Add("style", "height:" + height.ToString() + "px");

                    divRssFrame.InnerHtml = sHtml;
                    pnlBookContent.Controls.Add(divRssFrame);
                }
            }
        }

        private string CacheKey
        {
            get { return LastPubDate.ToString() + "_" + RSSUrl; }
        }

        private void LoadData()
        {
            try
            {
                m_rdData = new RssData(RSSUrl, LastPubDate);
                m_rdData.LoadData(false);

                int iTotalRecords = Math.Min(m_rdData.RssItemCount, NumberOfItems);
                dpc.TotalRecords = iTotalRecords;
                // Ceiling division: 25 records with MaxRows 10 give 24/10+1 = 3 pages, and 0
                // records give 1 page because -1/10 truncates to 0. A MaxRows of 0 throws here,
                // and the catch only writes the message to the page trace.
                dpc.PageCount = (iTotalRecords - 1) / MaxRows + 1;
            }
            catch (Exception ex)
            {
                Trace.Write(ex.Message);
            }
        }

        protected void btnRefresh_Click(object sender, ImageClickEventArgs e)
        {
            // Stays null if the RssData constructor threw. The click runs after Page_Load and
            // before PreRender, so ShowData renders the refreshed instance.
            if (m_rdData != null)
            {
                m_rdData.RefreshData();
            }
        }
    }
}
