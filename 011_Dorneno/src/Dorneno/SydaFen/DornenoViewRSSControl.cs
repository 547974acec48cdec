/*
 * Shows an RSS feed inside a web part, either through an iframe page in SydaFen mode or through a
 * hosted DornenoRssControl otherwise. Page_Init picks the rendering path, and Page_Load runs
 * LoadControl, which points the book tree at the user and then refreshes the content. The feed URL
 * is kept per user as a user variable. A tree selection or a URL edit stores the new URL, drops
 * the cached RssData and reloads. Two nested converters map the enclosure and header enum
 * properties to and from localised, pipe-separated display lists.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Dorneno.TorraDex;
using Dorneno.EvdaBex;
using System.Diagnostics;
using System.ComponentModel;
using Dorneno.GaltaNia;
using static Dorneno.DornenoApp.Config;

namespace Dorneno.SydaFen
{
    public class DornenoViewRSSControl : Dorneno.SydaFen.MideTecPartBase
    {
        // Private declarations
        private bool m_bLimitedEntry;
        /// <summary>
        /// Passed unchanged to RssData, the iframe URL builder and the user control.
        /// </summary>
        private int m_iLastPubDate;
        private DornenoRssControl.RssEnclosureStyle m_resEnclosureStyle;
        private DornenoRssControl.RssHeaderStyle m_rhsChannelHeaderStyle;
        private RssData m_rdRssData;
        /// <summary>
        /// Fallback URL for the URL getter, used when no URL is stored as a user variable.
        /// </summary>
        private string m_sURL = string.Empty;
        /// <summary>
        /// True until the URL getter or setter sees an external feed; while true, the URL setter
        /// stores nothing.
        /// </summary>
        private bool m_bDornenoMode = true;
        /// <summary>
        /// Default is 5 rows; zero is replaced by MaxRowsGlobal in the MaxRows getter.
        /// </summary>
        private int m_iMaxRows = 5;
        /// <summary>
        /// Default number of feed items requested.
        /// </summary>
        private int m_iTotalItems = 250;
        private string m_sDefaultTitle = string.Empty;
        /// <summary>
        /// Default iframe and content height, in pixels.
        /// </summary>
        private int m_iContentHeight = 400;
        /// <summary>
        /// Stays null in SydaFen mode, so UpdateContent and DefaultTitle use a null check to pick
        /// the iframe path or the user control path.
        /// </summary>
        private DornenoRssControl m_drcBookContent;
        protected System.Web.UI.WebControls.Panel pnlBookContent;
        protected System.Web.UI.WebControls.Label lblNoFeedSelected;
        protected System.Web.UI.WebControls.Label lblMessage;
        protected System.Web.UI.HtmlControls.HtmlIframe ifrBookContent;
        protected System.Web.UI.HtmlControls.HtmlGenericControl wpSettings_left;
        protected Dorneno.TorraDex.DornenoTreeControl dtBooks;

        public DornenoViewRSSControl()
        {
        }

        /// <summary>
        /// Lets the enclosure style be edited as a localised string, where the position in the list
        /// is the enum value.
        /// </summary>
        internal class RssEnclosureStyleConverter : DornenoStringPropertyConverter
        {
            const string STANDARDVALUES = "AutoDetect|AsAttachment|RssTop|RssLeft|RssRight";

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // The built-in English list is the fallback when the resource is empty or
                // LoadString throws.
                string sStandardValues = STANDARDVALUES;
                try
                {
                    string sValues = Common.DornenoApp.LoadString("RSS_ENCLOSURE");
                    if (!String.IsNullOrEmpty(sValues))
                    {
                        sStandardValues = sValues;
                    }
                }
                catch { }
                // The display list is split on '|', so an entry must not contain that character.
                return new StandardValuesCollection(sStandardValues.Split('|'));
            }

            public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
            {
                // Only strings are mapped here; any other input goes to the base converter.
                if (value.GetType() == typeof(string))
                {
                    string sStandardValues = STANDARDVALUES;
                    try
                    {
                        string sLanguage = Common.DornenoApp.User.Language;
                        if (culture != null)
                        {
                            // An explicit culture wins over the user language, for example culture
                            // "de" loads the "DE" list.
                            sLanguage = culture.TwoLetterISOLanguageName.ToUpper();
                        }
                        string sValues = Common.DornenoApp.LoadString("RSS_ENCLOSURE", sLanguage);
                        if (!String.IsNullOrEmpty(sValues))
                        {
                            sStandardValues = sValues;
                        }
                    }
                    catch { }
                    object[] oValues = sStandardValues.Split('|');
                    // The lookup compares strings exactly, so the case must match. With the
                    // default list, "RssLeft" gives index 3, which is cast to enum value 3. A
                    // missing entry gives -1 and falls through to AutoDetect.
                    int iIndex = Array.IndexOf(oValues, value);
                    // Index 0 and not found both return AutoDetect, which is also the first entry
                    // of the default list.
                    if (iIndex > 0)
                    {
                        return (DornenoRssControl.RssEnclosureStyle)iIndex;
                    }
                    return DornenoRssControl.RssEnclosureStyle.AutoDetect;
                }
                return base.ConvertFrom(context, culture, value);
            }

            public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
            {
                if (destinationType == typeof(string))
                {
                    if (value.GetType() == typeof(string))
                    {
                        // A value that is already a string is returned as is.
                        return value;
                    }
                    try
                    {
                        int valueIndex = (int)value;
                        // The enum value is used as an index into the display list: 2 gives
                        // "RssTop" with the default list. A bad cast or an index out of range is
                        // caught and traced, and AutoDetect's name is returned instead.
                        object oValue = GetStandardValues(context)[valueIndex];
                        if (oValue != null)
                        {
                            return oValue;
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Trace.Write(ex);
                    }
                    return DornenoRssControl.RssEnclosureStyle.AutoDetect.ToString();
                }
                return base.ConvertTo(context, culture, value, destinationType);
            }
        }

        /// <summary>
        /// Same mapping as the enclosure converter, for the channel header style, using the
        /// RSS_HEADER resource and Default as the fallback.
        /// </summary>
        internal class RssHeaderStyleConverter : DornenoStringPropertyConverter
        {
            const string STANDARDVALUES = "Default|HideImage|Hide";

            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                string sStandardValues = STANDARDVALUES;
                try
                {
                    string sValues = Common.DornenoApp.LoadString("RSS_HEADER");
                    if (!String.IsNullOrEmpty(sValues))
                    {
                        sStandardValues = sValues;
                    }
                }
                catch { }
                return new StandardValuesCollection(sStandardValues.Split('|'));
            }

            public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
            {
                if (value.GetType() == typeof(string))
                {
                    string sStandardValues = STANDARDVALUES;
                    try
                    {
                        string sLanguage = Common.DornenoApp.User.Language;
                        if (culture != null)
                        {
                            sLanguage = culture.TwoLetterISOLanguageName.ToUpper();
                        }
                        string sValues = Common.DornenoApp.LoadString("RSS_HEADER", sLanguage);
                        if (!String.IsNullOrEmpty(sValues))
                        {
                            sStandardValues = sValues;
                        }
                    }
                    catch { }
                    object[] oValues = sStandardValues.Split('|');
                    // For example, "HideImage" gives index 1; an exact match is required, and no
                    // match returns Default.
                    int iIndex = Array.IndexOf(oValues, value);
                    if (iIndex > 0)
                    {
                        return (DornenoRssControl.RssHeaderStyle)iIndex;
                    }
                    return DornenoRssControl.RssHeaderStyle.Default;
                }
                return base.ConvertFrom(context, culture, value);
            }

            public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
            {
                if (destinationType == typeof(string))
                {
                    if (value.GetType() == typeof(string))
                    {
                        return value;
                    }
                    try
                    {
                        int valueIndex = (int)value;
                        // The value is an index into the display list: 2 gives "Hide" with the
                        // default list. Failures are traced and fall back to "Default".
                        object oValue = GetStandardValues(context)[valueIndex];
                        if (oValue != null)
                        {
                            return oValue;
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Trace.Write(ex);
                    }
                    return DornenoRssControl.RssHeaderStyle.Default.ToString();
                }
                return base.ConvertTo(context, culture, value, destinationType);
            }
        }

        protected void Page_Init(object sender, System.EventArgs e)
        {
            // In SydaFen the feed is shown through an iframe page; otherwise an RSS user control
            // is built and hosted in the panel.
            if (Common.IsSydaFen)
            {
                Common.IncludeJSFile(Page, "Dorneno.TorraDex.Common.js");
            }
            else
            {
                this.m_drcBookContent = CommonShared.InitWaplUserControl<DornenoRssControl>(this.Page);
                pnlBookContent.Controls.Add(this.m_drcBookContent);
            }
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Runs on every request, so the content reflects the URL stored for the user.
            LoadControl();
        }

        protected void Page_PreRender(object sender, System.EventArgs e)
        {
            if (this.lblNoFeedSelected.Visible)
            {
                // The text is HTML-encoded before the edit-verb link is resolved into it.
                this.lblNoFeedSelected.Text = this.ResolveWebPartEditVerbLink(DornenoGlobal.HtmlEncode(this.lblNoFeedSelected.Text));
            }
        }

        protected void dtBooks_OnSelectedDornenoBookChanged(object sender, string sItemKey)
        {
            // The link depends on LimitedEntry, so the same book can give a different feed URL
            // when that setting changes.
            string sUrl = Common.GenerateRssLinkFromItemKey(sItemKey, this.LimitedEntry);
            if (sUrl.Length > 0)
            {
                // Selecting a book whose link only differs in case from the current URL does not
                // save or reload anything.
                if (string.Compare(sUrl, this.URL, true) != 0)
                {
                    SaveCurrentUrl(sUrl);
                }
            }
        }

        /// <summary>
        /// Stores the URL for Common.DornenoUser and reloads in the same request, so the new feed
        /// shows right away. Any failure is only traced.
        /// </summary>
        private void SaveCurrentUrl(string sUrl)
        {
            try
            {
                // Replaces the application user when it is missing or is not Common.DornenoUser,
                // so the user variable is written for that account.
                if (Common.DornenoApp.User == null || Common.DornenoApp.User.UserName != Common.DornenoUser)
                {
                    Common.DornenoApp.User = new DornenoUser(Common.DornenoApp, Common.DornenoUser);
                }

                if (Common.DornenoApp.User != null)
                {
                    Common.DornenoApp.User.SetUserVar(this.UserVarKey, sUrl);
                    // Clearing the cached feed forces UpdateContent to build a new RssData for the
                    // new URL.
                    m_rdRssData = null;
                    LoadControl();
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
        }

        /// <summary>
        /// Reads the stored URL for Common.DornenoUser, after the same user swap as SaveCurrentUrl.
        /// It returns an empty string when nothing is stored or reading throws.
        /// </summary>
        private string GetCurrentUrl()
        {
            string sUrl = string.Empty;
            try
            {
                if (Common.DornenoApp.User == null || Common.DornenoApp.User.UserName != Common.DornenoUser)
                {
                    Common.DornenoApp.User = new DornenoUser(Common.DornenoApp, Common.DornenoUser);
                }

                if (Common.DornenoApp.User != null)
                {
                    sUrl = Common.DornenoApp.User.GetUserVar(this.UserVarKey, string.Empty);
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc);
            }
            return sUrl;
        }

        #region Control members

        /// <summary>
        /// The settings area is shown only outside the tablet UI and outside browse mode. The books
        /// are refreshed before the content.
        /// </summary>
        private void LoadControl()
        {
            this.wpSettings_left.Visible = !Common.DornenoApp.User.CanViewTabletUI && (Manager.DisplayMode != System.Web.UI.WebControls.WebParts.WebPartManager.BrowseDisplayMode);

            this.UpdateSelectBooks();
            this.UpdateContent();
        }

        /// <summary>
        /// Three outcomes: a whitelisted URL shows the feed and hides both labels; a URL that is
        /// not whitelisted shows both labels; an empty URL hides the user control, shows the
        /// no-feed label and hides the message.
        /// </summary>
        private void UpdateContent()
        {
            if (URL.Length > 0)
            {
                if (RssData.IsURLWhitelisted(URL))
                {
                    if (this.m_drcBookContent == null)
                    {
                        // add RSS parameters to RSS iframe url
                        if (m_rdRssData == null && Common.IsSydaFen)
                        {
                            // Feed data is fetched once per instance and only in SydaFen mode.
                            m_rdRssData = new RssData(RssData.CalculateRssUrl(this.URL), LastPubDate);

                            bool bLoadFromCache = true;
                            if (this.Page is Dashboard)
                            {
                                // On a dashboard, the cache is bypassed only for the part that was
                                // changed last, using a case-insensitive ID match. For example,
                                // Parent.ID "wp3" against LastChangedWebPart "WP3" loads fresh
                                // data.
                                bLoadFromCache = string.Compare(this.Parent.ID, ((Dashboard)this.Page).LastChangedWebPart, true) != 0;
                            }
                            m_rdRssData.LoadData(bLoadFromCache);
                        }
                        if (this.ifrBookContent != null)
                        {
                            // The iframe page gets all display settings through its URL. With a
                            // customised title it gets an empty element ID; otherwise it gets
                            // "WebPartTitle_" plus the parent ID, for example "WebPartTitle_wp3".
                            this.ifrBookContent.Attributes.Add("src",
                                RssData.HtmlRssIFrame("~/DornenoRssIFrame.aspx",
                                    m_rdRssData.RSSUrl,
                                    this.TotalItems,
                                    this.MaxRows,
                                    this.LastPubDate,
                                    this.RssContentHeight,
                                    this.RssEnclosureStyle,
                                    this.RssChannelHeaderStyle,
                                    TitleIsCustomized ? string.Empty : "WebPartTitle_" + this.Parent.ID));
                        }

                        if (m_rdRssData != null)
                        {
                            // Outside DornenoMode the title links to the feed's own link, or to
                            // "#" when the feed has none.
                            if (!this.DornenoMode)
                            {
                                string sLink = m_rdRssData.Link;
                                if (sLink.Length == 0)
                                {
                                    sLink = "#";
                                }
                                this.TitleUrl = sLink;
                            }
                            // For example, the default height of 400 gives "400px".
                            this.ifrBookContent.Style.Add("height", RssContentHeight.ToString() + "px");
                            this.ifrBookContent.Visible = true;
                        }
                    }
                    else
                    {
                        // Every setting is copied onto the hosted control on each load, so
                        // settings changed since the last request take effect.
                        this.m_drcBookContent.Visible = true;
                        m_drcBookContent.MideTecUrl = Common.MideTecURL;
                        m_drcBookContent.LastPubDate = this.LastPubDate;
                        m_drcBookContent.MaxRows = this.MaxRows;
                        m_drcBookContent.NumberOfItems = this.TotalItems;
                        m_drcBookContent.RSSUrl = this.URL;
                        m_drcBookContent.ContentHeight = this.RssContentHeight;
                        m_drcBookContent.EnclosureStyle = RssEnclosureStyle;
                        m_drcBookContent.ChannelHeaderStyle = RssChannelHeaderStyle;
                        if (!this.DornenoMode)
                        {
                            this.TitleUrl = this.m_drcBookContent.Link;
                        }
                    }
                    this.lblNoFeedSelected.Visible = false;
                    this.lblMessage.Visible = false;
                }
                else
                {
                    this.lblNoFeedSelected.Visible = true;
                    this.lblMessage.Visible = true;
                }
            }
            else
            {
                if (this.m_drcBookContent != null)
                {
                    this.m_drcBookContent.Visible = false;
                }

                this.lblNoFeedSelected.Visible = true;
                this.lblMessage.Visible = false;
            }
        }

        private void UpdateSelectBooks()
        {
            this.dtBooks.UserName = Common.DornenoUser;
        }

        /// <summary>
        /// Prefers the title of the hosted control, then the title of the fetched feed, then the
        /// base title. Each result is added once to DefaultTitleCollection. Exceptions are
        /// swallowed and the last cached title is returned.
        /// </summary>
        public override string DefaultTitle
        {
            get
            {
                try
                {
                    if (this.m_drcBookContent != null)
                    {
                        this.m_sDefaultTitle = this.m_drcBookContent.Title;
                    }
                    else if (m_rdRssData != null)
                    {
                        this.m_sDefaultTitle = this.m_rdRssData.Title;
                    }

                    if (string.IsNullOrEmpty(this.m_sDefaultTitle))
                    {
                        this.m_sDefaultTitle = base.DefaultTitle;
                    }

                    if (!base.DefaultTitleCollection.Contains(this.m_sDefaultTitle))
                    {
                        base.DefaultTitleCollection.Add(this.m_sDefaultTitle);
                    }
                }
                catch
                {
                }
                return this.m_sDefaultTitle;
            }
        }

        /// <summary>
        /// True only for an absolute http or https URL that has no "/aspx/" segment and does not
        /// start with Common.BaseUrl. The comparison ignores case.
        /// </summary>
        private bool IsNonDornenoRssFeed(string sUrl)
        {
            if (!string.IsNullOrEmpty(sUrl))
            {
                sUrl = sUrl.ToLower();
                if (sUrl.StartsWith("http") && (sUrl.IndexOf("/aspx/") < 0))
                {
                    return !sUrl.StartsWith(Common.BaseUrl.ToLower());
                }
            }
            return false;
        }

        [Personalizable(PersonalizationScope.User)]
        [WebBrowsable]
        [MideTecDisplayName("DornenoViewRSSControl_DornenoMode_Name")]
        [MideTecDescription("DornenoViewRSSControl_DornenoMode_Description")]
        public bool DornenoMode
        {
            get { return m_bDornenoMode; }
            set
            {
                m_bDornenoMode = value;
                // The book tree is refreshed whenever the mode changes.
                UpdateSelectBooks();
            }
        }

        [Personalizable(PersonalizationScope.User)]
        [WebBrowsable]
        [MideTecDisplayName("DornenoViewRSSControl_URL_Name")]
        [MideTecDescription("DornenoViewRSSControl_URL_Description")]
        public string URL
        {
            get
            {
                // A stored URL takes precedence over m_sURL, and reading an external feed switches
                // DornenoMode off.
                string sUrl = GetCurrentUrl();
                if (sUrl.Length != 0)
                {
                    m_sURL = sUrl;
                    if (this.DornenoMode && IsNonDornenoRssFeed(m_sURL))
                    {
                        this.DornenoMode = false;
                    }
                }
                return m_sURL;
            }
            set
            {
                // An external URL turns DornenoMode off first, so the block below then saves it.
                if (this.DornenoMode && IsNonDornenoRssFeed(value))
                {
                    this.DornenoMode = false;
                }
                if (!this.DornenoMode)
                {
                    // Empty values are not saved, but they still replace m_sURL below.
                    if (!string.IsNullOrEmpty(value))
                    {
                        SaveCurrentUrl(value);
                    }
                    // A change that only differs in case keeps the old URL and the cached title. A
                    // real change clears the title so it is read again from the feed.
                    if (value == null || m_sURL == null || string.Compare(m_sURL, value, true) != 0)
                    {
                        this.m_sURL = value;
                        this.m_sDefaultTitle = string.Empty;
                    }
                }
            }
        }

        [Personalizable(PersonalizationScope.User)]
        [WebBrowsable]
        [MideTecDisplayName("DornenoViewRSSControl_MaxRows_Name")]
        [MideTecDescription("DornenoViewRSSControl_MaxRows_Description")]
        public int MaxRows
        {
            get
            {
                // Zero means not set, so the global maximum is used.
                if (m_iMaxRows == 0) { m_iMaxRows = MaxRowsGlobal; }
                return m_iMaxRows;
            }
            set
            {
                // Values above MaxRowsGlobal are clamped: with a global value of 20, setting 50
                // stores 20.
                if (value > MaxRowsGlobal) { value = MaxRowsGlobal; }
                m_iMaxRows = value;
            }
        }

        [Personalizable(PersonalizationScope.User)]
        [WebBrowsable]
        [MideTecDisplayName("DornenoViewRSSControl_TotalItems_Name")]
        [MideTecDescription("DornenoViewRSSControl_TotalItems_Description")]
        public int TotalItems
        {
            get { return m_iTotalItems; }
            set { m_iTotalItems = value; }
        }

        [Personalizable(PersonalizationScope.User)]
        [WebBrowsable]
        [MideTecDisplayName("DornenoViewRSSControl_ContentHeight_Name")]
        [MideTecDescription("DornenoViewRSSControl_ContentHeight_Description")]
        public int RssContentHeight
        {
            get { return m_iContentHeight; }
            set { m_iContentHeight = value; }
        }

        [Personalizable(PersonalizationScope.User)]
        [WebBrowsable]
        [MideTecDisplayName("DornenoViewRSSControl_EnclosureStyle_Name")]
        [MideTecDescription("DornenoViewRSSControl_EnclosureStyle_Description")]
        [TypeConverter(typeof(RssEnclosureStyleConverter))]
        public DornenoRssControl.RssEnclosureStyle RssEnclosureStyle
        {
            get { return m_resEnclosureStyle; }
            set { m_resEnclosureStyle = value; }
        }

        [Personalizable(PersonalizationScope.User)]
        [WebBrowsable]
        [MideTecDisplayName("DornenoViewRSSControl_ChannelHeaderStyle_Name")]
        [MideTecDescription("DornenoViewRSSControl_ChannelHeaderStyle_Description")]
        [TypeConverter(typeof(RssHeaderStyleConverter))]
        public DornenoRssControl.RssHeaderStyle RssChannelHeaderStyle
        {
            get { return m_rhsChannelHeaderStyle; }
            set { m_rhsChannelHeaderStyle = value; }
        }

        [Personalizable(PersonalizationScope.User)]
        [WebBrowsable]
        [MideTecDisplayName("DornenoViewRSSControl_LastPubDate_Name")]
        [MideTecDescription("DornenoViewRSSControl_LastPubDate_Description")]
        public int LastPubDate
        {
            get { return m_iLastPubDate; }
            set { m_iLastPubDate = value; }
        }

        [Personalizable(PersonalizationScope.User)]
        [WebBrowsable]
        [MideTecDisplayName("DornenoViewRSSControl_LimitedEntry_Name")]
        [MideTecDescription("DornenoViewRSSControl_LimitedEntry_Description")]
        public bool LimitedEntry
        {
            get { return m_bLimitedEntry; }
            set 
            {
                m_bLimitedEntry = value;
                // Changing the setting reloads right away, because the generated book links depend
                // on it.
                LoadControl();
            }
        }
        #endregion
    }
}
